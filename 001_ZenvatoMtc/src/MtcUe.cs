/*
 * Passes the call to the native Mtc_UeGetUid and returns its string unchanged.
 */
namespace Zenvato.Mtc {
public class MtcUe {
  public static string Mtc_UeGetUid() {
    string ret = MtcUePINVOKE.Mtc_UeGetUid();
    return ret;
  }

}

}
