/*
 * Declares the other native utilities of the mtc library: the MTC_ERROR_* constants, read as
 * strings through their _get functions; string-based logging and a log flush; the access net type;
 * the last error text; and the Mtc_Sh* functions for init, command add, run and option parsing.
 * The command callback for Mtc_ShCmdAdd is passed as a HandleRef, which is the form returned by
 * the getCPtr helpers of the pointer wrapper classes.
 */
namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcUtilPINVOKE {
  /// <summary>
  /// Each _get call crosses into native code and builds a new managed string. Because these codes
  /// are strings, matching against them takes a string comparison, not an int one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_NO_ENV_get")]
  public static extern string MTC_ERROR_NO_ENV_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_INV_STATE_get")]
  public static extern string MTC_ERROR_INV_STATE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_IN_AUTH_get")]
  public static extern string MTC_ERROR_IN_AUTH_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_INV_PARM_get")]
  public static extern string MTC_ERROR_INV_PARM_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_ALLOC_MEM_get")]
  public static extern string MTC_ERROR_ALLOC_MEM_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_NEW_OBJ_get")]
  public static extern string MTC_ERROR_NEW_OBJ_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_NO_AGENT_get")]
  public static extern string MTC_ERROR_NO_AGENT_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_INV_ID_get")]
  public static extern string MTC_ERROR_INV_ID_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_INV_URI_get")]
  public static extern string MTC_ERROR_INV_URI_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_NO_PWD_get")]
  public static extern string MTC_ERROR_NO_PWD_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_INV_PWD_get")]
  public static extern string MTC_ERROR_INV_PWD_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_SUB_EVNT_get")]
  public static extern string MTC_ERROR_SUB_EVNT_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_PROVISION_get")]
  public static extern string MTC_ERROR_PROVISION_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_AUTH_FAIL_get")]
  public static extern string MTC_ERROR_AUTH_FAIL_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_NO_ACCOUNT_get")]
  public static extern string MTC_ERROR_NO_ACCOUNT_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_EXPIRED_get")]
  public static extern string MTC_ERROR_EXPIRED_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_NO_AUTH_get")]
  public static extern string MTC_ERROR_NO_AUTH_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_INTERNAL_get")]
  public static extern string MTC_ERROR_INTERNAL_get();

  /// <summary>
  /// The MTC_ERROR_CALL_* constants are read the same way as the general ones above, with one
  /// native call per read.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_CALL_INIT_CONN_get")]
  public static extern string MTC_ERROR_CALL_INIT_CONN_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_CALL_INIT_SESS_get")]
  public static extern string MTC_ERROR_CALL_INIT_SESS_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_CALL_ADD_AUDIO_STRM_get")]
  public static extern string MTC_ERROR_CALL_ADD_AUDIO_STRM_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_CALL_ADD_VIDEO_STRM_get")]
  public static extern string MTC_ERROR_CALL_ADD_VIDEO_STRM_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_CALL_NO_SIP_REG_get")]
  public static extern string MTC_ERROR_CALL_NO_SIP_REG_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_CALL_EXIST_get")]
  public static extern string MTC_ERROR_CALL_EXIST_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_CALL_READ_SDP_get")]
  public static extern string MTC_ERROR_CALL_READ_SDP_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_CALL_FILL_SDP_get")]
  public static extern string MTC_ERROR_CALL_FILL_SDP_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_CALL_ACTION_get")]
  public static extern string MTC_ERROR_CALL_ACTION_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_CALL_NEGOTIATION_get")]
  public static extern string MTC_ERROR_CALL_NEGOTIATION_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ERROR_CALL_TIMEOUT_get")]
  public static extern string MTC_ERROR_CALL_TIMEOUT_get();

  /// <summary>
  /// Each log call takes a log name and the message text. No variadic arguments are declared, so
  /// pcFormat reaches native code as one finished string, and any formatting has to happen in C#
  /// before the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_AnyLogErrStr")]
  public static extern void Mtc_AnyLogErrStr(string pcLogName, string pcFormat);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_AnyLogInfoStr")]
  public static extern void Mtc_AnyLogInfoStr(string pcLogName, string pcFormat);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_AnyLogDbgStr")]
  public static extern void Mtc_AnyLogDbgStr(string pcLogName, string pcFormat);

  /// <summary>
  /// Mtc_AnyLogFlush is the only log entry point that returns a value, an int status.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_AnyLogFlush")]
  public static extern int Mtc_AnyLogFlush();

  /// <summary>
  /// The access net type comes back as a raw int code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GetAccessNetType")]
  public static extern int Mtc_GetAccessNetType();

  /// <summary>
  /// Returns text with the same string-return marshaling as the getters in MtcUeDbPINVOKE.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GetLastError")]
  public static extern string Mtc_GetLastError();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ShInit")]
  public static extern int Mtc_ShInit();

  /// <summary>
  /// pfnCmd is a HandleRef: its pointer goes to native code, and its wrapper object stays reachable
  /// until this call returns but no longer. A getCPtr(null) result passes a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ShCmdAdd")]
  public static extern int Mtc_ShCmdAdd(string pcCmd, string pcDesc, string pcSynop, global::System.Runtime.InteropServices.HandleRef pfnCmd);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ShRun")]
  public static extern int Mtc_ShRun();

  /// <summary>
  /// iArgc and pcOptStr go in. apcArgv and ppcArg are out parameters: the native side fills each
  /// one, and after the call each is read back as a managed string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ShGetOpt")]
  public static extern int Mtc_ShGetOpt(int iArgc, out string apcArgv, string pcOptStr, out string ppcArg);

}

}
