/*
 * Public pass-through to the native provision-save call that returns its int result unchanged.
 */
namespace Zenvato.Mtc {
public class MtcProf {
  public static int Mtc_ProfSaveProvision() {
    int ret = MtcProfPINVOKE.Mtc_ProfSaveProvision();
    return ret;
  }

}

}
