/*
 * Static pass-throughs to the native ring functions, returning their int results unchanged.
 */
namespace Zenvato.Mtc {
public class MtcRing {
  public static int Mtc_RingPlayX(string pcFileName, int iVolume) {
    int ret = MtcRingPINVOKE.Mtc_RingPlayX(pcFileName, iVolume);
    return ret;
  }

  public static int Mtc_RingStopX() {
    int ret = MtcRingPINVOKE.Mtc_RingStopX();
    return ret;
  }

}

}
