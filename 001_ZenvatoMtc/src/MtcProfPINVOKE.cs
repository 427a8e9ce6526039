namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcProfPINVOKE {
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProfSaveProvision")]
  public static extern int Mtc_ProfSaveProvision();

}

}
