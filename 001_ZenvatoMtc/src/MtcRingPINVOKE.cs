namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcRingPINVOKE {
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_RingPlayX")]
  public static extern int Mtc_RingPlayX(string pcFileName, int iVolume);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_RingStopX")]
  public static extern int Mtc_RingStopX();

}

}
