/*
 * Declares the managed signatures for native getters and setters of individual settings, plus a
 * family that gets, sets, adds and removes entries identified by a string name. Flags travel as
 * int, the log level as byte, and paths and names as string. Every setter here has a matching
 * getter, but several getters have no setter. The named-entry functions take the name first and
 * return an int, except the indexed getter, which returns a string, and the count getter, which
 * returns a uint. Nothing here holds state; each call goes directly to the native library.
 */
namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcProvDbPINVOKE {
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetLoginOnPC")]
  public static extern int Mtc_ProvDbGetLoginOnPC();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetManualIp")]
  public static extern int Mtc_ProvDbGetManualIp();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetGuiShowDbg")]
  public static extern int Mtc_ProvDbGetGuiShowDbg();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetMmeDumpDbg")]
  public static extern int Mtc_ProvDbGetMmeDumpDbg();

  /// <summary>
  /// The log level is a byte, so only 0–255 fits. The matching setter also takes a byte, so a value
  /// read here can be written back without conversion.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetMmeLogLevel")]
  public static extern byte Mtc_ProvDbGetMmeLogLevel();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetMvdSyncAudio")]
  public static extern int Mtc_ProvDbGetMvdSyncAudio();

  /// <summary>
  /// String getters return a new managed string built by the marshaller from the native pointer. A
  /// null native pointer comes back as null, so callers can see null as well as an empty string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetCurProfUser")]
  public static extern string Mtc_ProvDbGetCurProfUser();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetEmgRealm")]
  public static extern string Mtc_ProvDbGetEmgRealm();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetEmgAddr")]
  public static extern string Mtc_ProvDbGetEmgAddr();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetDftRegRealm")]
  public static extern string Mtc_ProvDbGetDftRegRealm();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetDftProxyAddr")]
  public static extern string Mtc_ProvDbGetDftProxyAddr();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetDftAuthNameInRealm")]
  public static extern int Mtc_ProvDbGetDftAuthNameInRealm();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetDftSubRegEvnt")]
  public static extern int Mtc_ProvDbGetDftSubRegEvnt();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetDftRingDir")]
  public static extern string Mtc_ProvDbGetDftRingDir();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetArcTcpMode")]
  public static extern int Mtc_ProvDbGetArcTcpMode();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetCommitSessSts")]
  public static extern int Mtc_ProvDbGetCommitSessSts();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetTempDir")]
  public static extern string Mtc_ProvDbGetTempDir();

  /// <summary>
  /// Flags are int, not bool, so a C# bool must be converted before the call, for example enable ?
  /// 1 : 0.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbSetLoginOnPC")]
  public static extern int Mtc_ProvDbSetLoginOnPC(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbSetManualIp")]
  public static extern int Mtc_ProvDbSetManualIp(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbSetMmeDumpDbg")]
  public static extern int Mtc_ProvDbSetMmeDumpDbg(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbSetMmeLogLevel")]
  public static extern int Mtc_ProvDbSetMmeLogLevel(byte ucLevel);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbSetCurProfUser")]
  public static extern int Mtc_ProvDbSetCurProfUser(string pcUser);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbSetDftRingDir")]
  public static extern int Mtc_ProvDbSetDftRingDir(string pcDir);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbSetArcTcpMode")]
  public static extern int Mtc_ProvDbSetArcTcpMode(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbSetCommitSessSts")]
  public static extern int Mtc_ProvDbSetCommitSessSts(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbSetTempDir")]
  public static extern int Mtc_ProvDbSetTempDir(string pcDir);

  /// <summary>
  /// The int return and the out string are separate results. The native function writes a char
  /// pointer through the second argument, and the marshaller turns it into ppcParm. Because it is
  /// out, the C# variable needs no initial value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetExtnParm")]
  public static extern int Mtc_ProvDbGetExtnParm(string pcName, out string ppcParm);

  /// <summary>
  /// With ref, the current value of pbParm is passed in by address and the native side may
  /// overwrite it. Initialise it before the call, because if nothing is written, the old value is
  /// what comes back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetExtnParmBool")]
  public static extern int Mtc_ProvDbGetExtnParmBool(string pcName, ref int pbParm);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetExtnParmInt")]
  public static extern int Mtc_ProvDbGetExtnParmInt(string pcName, ref int piParm);

  /// <summary>
  /// Same ref pattern as the bool and int variants, but the variable is uint, so it can only hold 0
  /// to 4294967295.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetExtnParmUint")]
  public static extern int Mtc_ProvDbGetExtnParmUint(string pcName, ref uint piParm);

  /// <summary>
  /// iIndex is int while the count entry point below returns uint. A loop bounded by that count
  /// therefore needs a cast, for example for (int i = 0; i &lt; (int)count; i++).
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetExtnParmX")]
  public static extern string Mtc_ProvDbGetExtnParmX(string pcName, int iIndex);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbGetExtnParmCount")]
  public static extern uint Mtc_ProvDbGetExtnParmCount(string pcName);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbSetExtnParm")]
  public static extern int Mtc_ProvDbSetExtnParm(string pcName, string pcVal);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbSetExtnParmBool")]
  public static extern int Mtc_ProvDbSetExtnParmBool(string pcName, int bVal);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbSetExtnParmInt")]
  public static extern int Mtc_ProvDbSetExtnParmInt(string pcName, int iVal);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbSetExtnParmUint")]
  public static extern int Mtc_ProvDbSetExtnParmUint(string pcName, uint iVal);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbAddExtnParm")]
  public static extern int Mtc_ProvDbAddExtnParm(string pcName, string pcVal);

  /// <summary>
  /// Both lengths are ushort, so each must lie in 0–65535. An int cast down in an unchecked context
  /// wraps, for example (ushort)70000 is 4464. The strings themselves are still marshalled whole
  /// and null-terminated, whatever length is passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbAddExtnParmN")]
  public static extern int Mtc_ProvDbAddExtnParmN(string pcName, ushort wNameLen, string pcVal, ushort wValLen);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbRmvExtnParm")]
  public static extern int Mtc_ProvDbRmvExtnParm(string pcName);

  /// <summary>
  /// wNameLen has the same ushort range and wraparound as in the add-by-length entry point.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ProvDbRmvExtnParmN")]
  public static extern int Mtc_ProvDbRmvExtnParmN(string pcName, ushort wNameLen);

}

}
