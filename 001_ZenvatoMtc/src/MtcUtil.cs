/*
 * Exposes native utility functions to managed code as static members of MtcUtil, each forwarding
 * to a matching MtcUtilPINVOKE entry point. The error-code strings are fetched from native code
 * once, when the class's static fields are initialized, and then stay fixed. The methods pass
 * their arguments straight through and return native results unchanged, adding no checks,
 * conversions or state of their own.
 */
namespace Zenvato.Mtc
{
public class MtcUtil {
  /// <summary>
  /// Each field is filled by a native getter during static initialization, which runs before
  /// MtcUtil's first use, so later native changes to these strings are not reflected here; a getter
  /// that throws makes that initialization fail with TypeInitializationException.
  /// </summary>
  public static readonly string MTC_ERROR_NO_ENV = MtcUtilPINVOKE.MTC_ERROR_NO_ENV_get();
  public static readonly string MTC_ERROR_INV_STATE = MtcUtilPINVOKE.MTC_ERROR_INV_STATE_get();
  public static readonly string MTC_ERROR_IN_AUTH = MtcUtilPINVOKE.MTC_ERROR_IN_AUTH_get();
  public static readonly string MTC_ERROR_INV_PARM = MtcUtilPINVOKE.MTC_ERROR_INV_PARM_get();
  public static readonly string MTC_ERROR_ALLOC_MEM = MtcUtilPINVOKE.MTC_ERROR_ALLOC_MEM_get();
  public static readonly string MTC_ERROR_NEW_OBJ = MtcUtilPINVOKE.MTC_ERROR_NEW_OBJ_get();
  public static readonly string MTC_ERROR_NO_AGENT = MtcUtilPINVOKE.MTC_ERROR_NO_AGENT_get();
  public static readonly string MTC_ERROR_INV_ID = MtcUtilPINVOKE.MTC_ERROR_INV_ID_get();
  public static readonly string MTC_ERROR_INV_URI = MtcUtilPINVOKE.MTC_ERROR_INV_URI_get();
  public static readonly string MTC_ERROR_NO_PWD = MtcUtilPINVOKE.MTC_ERROR_NO_PWD_get();
  public static readonly string MTC_ERROR_INV_PWD = MtcUtilPINVOKE.MTC_ERROR_INV_PWD_get();
  public static readonly string MTC_ERROR_SUB_EVNT = MtcUtilPINVOKE.MTC_ERROR_SUB_EVNT_get();
  public static readonly string MTC_ERROR_PROVISION = MtcUtilPINVOKE.MTC_ERROR_PROVISION_get();
  public static readonly string MTC_ERROR_AUTH_FAIL = MtcUtilPINVOKE.MTC_ERROR_AUTH_FAIL_get();
  public static readonly string MTC_ERROR_NO_ACCOUNT = MtcUtilPINVOKE.MTC_ERROR_NO_ACCOUNT_get();
  public static readonly string MTC_ERROR_EXPIRED = MtcUtilPINVOKE.MTC_ERROR_EXPIRED_get();
  public static readonly string MTC_ERROR_NO_AUTH = MtcUtilPINVOKE.MTC_ERROR_NO_AUTH_get();
  public static readonly string MTC_ERROR_INTERNAL = MtcUtilPINVOKE.MTC_ERROR_INTERNAL_get();
  public static readonly string MTC_ERROR_CALL_INIT_CONN = MtcUtilPINVOKE.MTC_ERROR_CALL_INIT_CONN_get();
  public static readonly string MTC_ERROR_CALL_INIT_SESS = MtcUtilPINVOKE.MTC_ERROR_CALL_INIT_SESS_get();
  public static readonly string MTC_ERROR_CALL_ADD_AUDIO_STRM = MtcUtilPINVOKE.MTC_ERROR_CALL_ADD_AUDIO_STRM_get();
  public static readonly string MTC_ERROR_CALL_ADD_VIDEO_STRM = MtcUtilPINVOKE.MTC_ERROR_CALL_ADD_VIDEO_STRM_get();
  public static readonly string MTC_ERROR_CALL_NO_SIP_REG = MtcUtilPINVOKE.MTC_ERROR_CALL_NO_SIP_REG_get();
  public static readonly string MTC_ERROR_CALL_EXIST = MtcUtilPINVOKE.MTC_ERROR_CALL_EXIST_get();
  public static readonly string MTC_ERROR_CALL_READ_SDP = MtcUtilPINVOKE.MTC_ERROR_CALL_READ_SDP_get();
  public static readonly string MTC_ERROR_CALL_FILL_SDP = MtcUtilPINVOKE.MTC_ERROR_CALL_FILL_SDP_get();
  public static readonly string MTC_ERROR_CALL_ACTION = MtcUtilPINVOKE.MTC_ERROR_CALL_ACTION_get();
  public static readonly string MTC_ERROR_CALL_NEGOTIATION = MtcUtilPINVOKE.MTC_ERROR_CALL_NEGOTIATION_get();
  public static readonly string MTC_ERROR_CALL_TIMEOUT = MtcUtilPINVOKE.MTC_ERROR_CALL_TIMEOUT_get();

  /// <summary>
  /// Both strings go unchanged to the native call, and nothing is formatted or validated on the
  /// managed side; the Info and Dbg variants below follow the same pattern.
  /// </summary>
  public static void Mtc_AnyLogErrStr(string pcLogName, string pcFormat) {
    MtcUtilPINVOKE.Mtc_AnyLogErrStr(pcLogName, pcFormat);
  }

  public static void Mtc_AnyLogInfoStr(string pcLogName, string pcFormat) {
    MtcUtilPINVOKE.Mtc_AnyLogInfoStr(pcLogName, pcFormat);
  }

  public static void Mtc_AnyLogDbgStr(string pcLogName, string pcFormat) {
    MtcUtilPINVOKE.Mtc_AnyLogDbgStr(pcLogName, pcFormat);
  }

  /// <summary>
  /// The native status code is returned as-is, so its meaning comes entirely from the native side.
  /// </summary>
  public static int Mtc_AnyLogFlush() {
    int ret = MtcUtilPINVOKE.Mtc_AnyLogFlush();
    return ret;
  }

  public static int Mtc_GetAccessNetType() {
    int ret = MtcUtilPINVOKE.Mtc_GetAccessNetType();
    return ret;
  }

  /// <summary>
  /// The string is whatever native code currently reports, and this method adds no caching or
  /// clearing of its own.
  /// </summary>
  public static string Mtc_GetLastError() {
    string ret = MtcUtilPINVOKE.Mtc_GetLastError();
    return ret;
  }

  public static int Mtc_ShInit() {
    int ret = MtcUtilPINVOKE.Mtc_ShInit();
    return ret;
  }

  /// <summary>
  /// Native code receives the raw pointer taken from pfnCmd by getCPtr, not the managed wrapper
  /// object itself, so that pointer must still be valid when native code uses it.
  /// </summary>
  public static int Mtc_ShCmdAdd(string pcCmd, string pcDesc, string pcSynop, SWIGTYPE_p_f_int_a___p_char__int pfnCmd) {
    int ret = MtcUtilPINVOKE.Mtc_ShCmdAdd(pcCmd, pcDesc, pcSynop, SWIGTYPE_p_f_int_a___p_char__int.getCPtr(pfnCmd));
    return ret;
  }

  public static int Mtc_ShRun() {
    int ret = MtcUtilPINVOKE.Mtc_ShRun();
    return ret;
  }

  /// <summary>
  /// Native code writes both out values, and the integer result comes back unchanged for callers to
  /// interpret.
  /// </summary>
  public static int Mtc_ShGetOpt(int iArgc, out string apcArgv, string pcOptStr, out string ppcArg) {
    int ret = MtcUtilPINVOKE.Mtc_ShGetOpt(iArgc, out apcArgv, pcOptStr, out ppcArg);
    return ret;
  }

}

}
