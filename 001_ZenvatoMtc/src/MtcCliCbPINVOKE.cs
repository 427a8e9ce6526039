namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcCliCbPINVOKE {
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliCbSetPrint")]
  public static extern void Mtc_CliCbSetPrint(global::System.Runtime.InteropServices.HandleRef pfnCb);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliCbSetPrintX")]
  public static extern void Mtc_CliCbSetPrintX(global::System.Runtime.InteropServices.HandleRef pfnCb);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliCbSetNotify")]
  public static extern void Mtc_CliCbSetNotify(DgMtcCliNotify pfnCb);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliCbSetEvent")]
  public static extern int Mtc_CliCbSetEvent(DgMtcProcEvnt pfnCb);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliCbSetSubNetChanged")]
  public static extern void Mtc_CliCbSetSubNetChanged(global::System.Runtime.InteropServices.HandleRef pfnCb);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliCbSetAbort")]
  public static extern int Mtc_CliCbSetAbort(global::System.Runtime.InteropServices.HandleRef pfnCallback, uint zCookie);

}

}
