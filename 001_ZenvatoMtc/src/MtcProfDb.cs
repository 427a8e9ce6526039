/*
 * Publicly exposes the two internal native ext-parm entry points, forwarding the arguments and
 * returning each native result untouched.
 */
namespace Zenvato.Mtc {
public class MtcProfDb {
  public static string Mtc_ProfDbGetExtParm(string pcName) {
    string ret = MtcProfDbPINVOKE.Mtc_ProfDbGetExtParm(pcName);
    return ret;
  }

  public static int Mtc_ProfDbSetExtParm(string pcName, string pcValue) {
    int ret = MtcProfDbPINVOKE.Mtc_ProfDbSetExtParm(pcName, pcValue);
    return ret;
  }

}

}
