/*
 * Static C# front end to provisioning settings held outside managed code, where each method passes
 * its arguments unchanged to the method of the same name on MtcProvDbPINVOKE and returns that
 * call's result as is. The class keeps no state and performs no checks, conversions or caching, so
 * every value and error code comes straight from the underlying call. Named getters and setters
 * cover fixed settings, while the ExtnParm family reads, writes, adds and removes entries by name.
 */
namespace Zenvato.Mtc {
public class MtcProvDb {
  /// <summary>
  /// The int returned here is the raw value from the call; this layer gives it no boolean or enum
  /// meaning.
  /// </summary>
  public static int Mtc_ProvDbGetLoginOnPC() {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbGetLoginOnPC();
    return ret;
  }

  public static int Mtc_ProvDbGetManualIp() {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbGetManualIp();
    return ret;
  }

  public static int Mtc_ProvDbGetGuiShowDbg() {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbGetGuiShowDbg();
    return ret;
  }

  public static int Mtc_ProvDbGetMmeDumpDbg() {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbGetMmeDumpDbg();
    return ret;
  }

  /// <summary>
  /// Unlike its neighbours this getter returns a byte, matching the byte taken by
  /// Mtc_ProvDbSetMmeLogLevel, so values stay within 0–255.
  /// </summary>
  public static byte Mtc_ProvDbGetMmeLogLevel() {
    byte ret = MtcProvDbPINVOKE.Mtc_ProvDbGetMmeLogLevel();
    return ret;
  }

  public static int Mtc_ProvDbGetMvdSyncAudio() {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbGetMvdSyncAudio();
    return ret;
  }

  /// <summary>
  /// The string is returned exactly as marshalled back, with no trimming, defaulting or null
  /// replacement in this class.
  /// </summary>
  public static string Mtc_ProvDbGetCurProfUser() {
    string ret = MtcProvDbPINVOKE.Mtc_ProvDbGetCurProfUser();
    return ret;
  }

  public static string Mtc_ProvDbGetEmgRealm() {
    string ret = MtcProvDbPINVOKE.Mtc_ProvDbGetEmgRealm();
    return ret;
  }

  public static string Mtc_ProvDbGetEmgAddr() {
    string ret = MtcProvDbPINVOKE.Mtc_ProvDbGetEmgAddr();
    return ret;
  }

  public static string Mtc_ProvDbGetDftRegRealm() {
    string ret = MtcProvDbPINVOKE.Mtc_ProvDbGetDftRegRealm();
    return ret;
  }

  public static string Mtc_ProvDbGetDftProxyAddr() {
    string ret = MtcProvDbPINVOKE.Mtc_ProvDbGetDftProxyAddr();
    return ret;
  }

  public static int Mtc_ProvDbGetDftAuthNameInRealm() {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbGetDftAuthNameInRealm();
    return ret;
  }

  public static int Mtc_ProvDbGetDftSubRegEvnt() {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbGetDftSubRegEvnt();
    return ret;
  }

  public static string Mtc_ProvDbGetDftRingDir() {
    string ret = MtcProvDbPINVOKE.Mtc_ProvDbGetDftRingDir();
    return ret;
  }

  public static int Mtc_ProvDbGetArcTcpMode() {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbGetArcTcpMode();
    return ret;
  }

  public static int Mtc_ProvDbGetCommitSessSts() {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbGetCommitSessSts();
    return ret;
  }

  public static string Mtc_ProvDbGetTempDir() {
    string ret = MtcProvDbPINVOKE.Mtc_ProvDbGetTempDir();
    return ret;
  }

  /// <summary>
  /// Setters take int and return the call's int status; no value range is enforced here, so any
  /// int, not just 0 or 1, reaches the call.
  /// </summary>
  public static int Mtc_ProvDbSetLoginOnPC(int bEnable) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbSetLoginOnPC(bEnable);
    return ret;
  }

  public static int Mtc_ProvDbSetManualIp(int bEnable) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbSetManualIp(bEnable);
    return ret;
  }

  public static int Mtc_ProvDbSetMmeDumpDbg(int bEnable) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbSetMmeDumpDbg(bEnable);
    return ret;
  }

  public static int Mtc_ProvDbSetMmeLogLevel(byte ucLevel) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbSetMmeLogLevel(ucLevel);
    return ret;
  }

  /// <summary>
  /// The string is forwarded as given; null or empty input is not screened here, so its handling
  /// depends entirely on the underlying call.
  /// </summary>
  public static int Mtc_ProvDbSetCurProfUser(string pcUser) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbSetCurProfUser(pcUser);
    return ret;
  }

  public static int Mtc_ProvDbSetDftRingDir(string pcDir) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbSetDftRingDir(pcDir);
    return ret;
  }

  public static int Mtc_ProvDbSetArcTcpMode(int bEnable) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbSetArcTcpMode(bEnable);
    return ret;
  }

  public static int Mtc_ProvDbSetCommitSessSts(int bEnable) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbSetCommitSessSts(bEnable);
    return ret;
  }

  public static int Mtc_ProvDbSetTempDir(string pcDir) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbSetTempDir(pcDir);
    return ret;
  }

  /// <summary>
  /// The out parameter needs no initial value from the caller and receives the string produced by
  /// the call, while the int return carries the status.
  /// </summary>
  public static int Mtc_ProvDbGetExtnParm(string pcName, out string ppcParm) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbGetExtnParm(pcName, out ppcParm);
    return ret;
  }

  /// <summary>
  /// Because this is ref, the caller's current value goes into the call and is replaced only if the
  /// call writes to it, so an initial value can act as a fallback.
  /// </summary>
  public static int Mtc_ProvDbGetExtnParmBool(string pcName, ref int pbParm) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbGetExtnParmBool(pcName, ref pbParm);
    return ret;
  }

  public static int Mtc_ProvDbGetExtnParmInt(string pcName, ref int piParm) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbGetExtnParmInt(pcName, ref piParm);
    return ret;
  }

  /// <summary>
  /// Same ref pattern as the Int version, but with uint so values above int.MaxValue can be
  /// carried.
  /// </summary>
  public static int Mtc_ProvDbGetExtnParmUint(string pcName, ref uint piParm) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbGetExtnParmUint(pcName, ref piParm);
    return ret;
  }

  /// <summary>
  /// The index is passed through as an int with no bounds check at this level.
  /// </summary>
  public static string Mtc_ProvDbGetExtnParmX(string pcName, int iIndex) {
    string ret = MtcProvDbPINVOKE.Mtc_ProvDbGetExtnParmX(pcName, iIndex);
    return ret;
  }

  /// <summary>
  /// Returns the count as uint straight from the call for the given name.
  /// </summary>
  public static uint Mtc_ProvDbGetExtnParmCount(string pcName) {
    uint ret = MtcProvDbPINVOKE.Mtc_ProvDbGetExtnParmCount(pcName);
    return ret;
  }

  public static int Mtc_ProvDbSetExtnParm(string pcName, string pcVal) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbSetExtnParm(pcName, pcVal);
    return ret;
  }

  public static int Mtc_ProvDbSetExtnParmBool(string pcName, int bVal) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbSetExtnParmBool(pcName, bVal);
    return ret;
  }

  public static int Mtc_ProvDbSetExtnParmInt(string pcName, int iVal) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbSetExtnParmInt(pcName, iVal);
    return ret;
  }

  public static int Mtc_ProvDbSetExtnParmUint(string pcName, uint iVal) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbSetExtnParmUint(pcName, iVal);
    return ret;
  }

  /// <summary>
  /// Add and Set are separate calls; this wrapper does not decide whether an existing name is
  /// replaced or extended.
  /// </summary>
  public static int Mtc_ProvDbAddExtnParm(string pcName, string pcVal) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbAddExtnParm(pcName, pcVal);
    return ret;
  }

  /// <summary>
  /// The two lengths are forwarded as given alongside the strings; as ushort each is limited to
  /// 0–65535.
  /// </summary>
  public static int Mtc_ProvDbAddExtnParmN(string pcName, ushort wNameLen, string pcVal, ushort wValLen) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbAddExtnParmN(pcName, wNameLen, pcVal, wValLen);
    return ret;
  }

  public static int Mtc_ProvDbRmvExtnParm(string pcName) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbRmvExtnParm(pcName);
    return ret;
  }

  /// <summary>
  /// Like Mtc_ProvDbAddExtnParmN, the name length travels separately from the string and is passed
  /// through unchanged.
  /// </summary>
  public static int Mtc_ProvDbRmvExtnParmN(string pcName, ushort wNameLen) {
    int ret = MtcProvDbPINVOKE.Mtc_ProvDbRmvExtnParmN(pcName, wNameLen);
    return ret;
  }
}

}
