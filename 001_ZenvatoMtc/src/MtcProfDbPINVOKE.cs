namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcProfDbPINVOKE {
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProfDbGetExtParm")]
  public static extern string Mtc_ProfDbGetExtParm(string pcName);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProfDbSetExtParm")]
  public static extern int Mtc_ProfDbSetExtParm(string pcName, string pcValue);

}

}
