/*
 * Registers callbacks through MtcCliCbPINVOKE: delegate arguments are passed directly, while
 * SWIGTYPE_* arguments pass only the handle their getCPtr returns. No callback is stored here, and
 * only Mtc_CliCbSetEvent and Mtc_CliCbSetAbort return a result.
 */
namespace Zenvato.Mtc {
public class MtcCliCb {
  public static void Mtc_CliCbSetPrint(SWIGTYPE_p_f_p_char__int pfnCb) {
    MtcCliCbPINVOKE.Mtc_CliCbSetPrint(SWIGTYPE_p_f_p_char__int.getCPtr(pfnCb));
  }

  public static void Mtc_CliCbSetPrintX(SWIGTYPE_p_f_p_char_p_char_p_char_p_char__int pfnCb) {
    MtcCliCbPINVOKE.Mtc_CliCbSetPrintX(SWIGTYPE_p_f_p_char_p_char_p_char_p_char__int.getCPtr(pfnCb));
  }

  /// <summary>
  /// MtcCliCb keeps no reference to pfnCb, so if the delegate must outlive this call, the caller
  /// has to hold it.
  /// </summary>
  public static void Mtc_CliCbSetNotify(DgMtcCliNotify pfnCb) {
    MtcCliCbPINVOKE.Mtc_CliCbSetNotify(pfnCb);
  }

  public static int Mtc_CliCbSetEvent(DgMtcProcEvnt pfnCb) {
    int ret = MtcCliCbPINVOKE.Mtc_CliCbSetEvent(pfnCb);
    return ret;
  }

  public static void Mtc_CliCbSetSubNetChanged(SWIGTYPE_p_f_int__void pfnCb) {
    MtcCliCbPINVOKE.Mtc_CliCbSetSubNetChanged(SWIGTYPE_p_f_int__void.getCPtr(pfnCb));
  }

  public static int Mtc_CliCbSetAbort(SWIGTYPE_p_f_size_t_p_q_const__char__int pfnCallback, uint zCookie) {
    int ret = MtcCliCbPINVOKE.Mtc_CliCbSetAbort(SWIGTYPE_p_f_size_t_p_q_const__char__int.getCPtr(pfnCallback), zCookie);
    return ret;
  }

}

}
