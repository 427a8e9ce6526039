/*
 * Declares the native setters and getters for the values kept under Mtc_UeDb in the mtc library:
 * id type, user name, phone, email, a set of per-service handles, udid, uid, realm, public host,
 * password, app key, network, entry, config, auth language and country code, plus the RSA mode and
 * stranger-forbid flags. Setters return an int status and getters return a string or int. Nothing
 * is cached on the managed side, so each getter reads the native value at call time. The library
 * loads on the first call, so a missing library or entry point surfaces as DllNotFoundException or
 * EntryPointNotFoundException at that call, not at startup.
 */
namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcUeDbPINVOKE {
  /// <summary>
  /// The id type can be set as an int here or, through the X variant, as a string; the two reach
  /// separate native entry points.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetIdType")]
  public static extern int Mtc_UeDbSetIdType(int iIdType);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetIdTypeX")]
  public static extern int Mtc_UeDbSetIdTypeX(string pcIdType);

  /// <summary>
  /// Reading back mirrors the setters: the int getter returns a code and the X getter returns text.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetIdType")]
  public static extern int Mtc_UeDbGetIdType();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetIdTypeX")]
  public static extern string Mtc_UeDbGetIdTypeX();

  /// <summary>
  /// Mtc_UeDbGetId has no matching setter in this class, so the id can only be read through these
  /// bindings.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetId")]
  public static extern string Mtc_UeDbGetId();

  /// <summary>
  /// String arguments use default DllImport marshaling. Each is copied into a temporary
  /// null-terminated native buffer for the duration of the call, as ANSI on Windows and UTF-8
  /// elsewhere, and a null string is passed as a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetUserName")]
  public static extern int Mtc_UeDbSetUserName(string pcName);

  /// <summary>
  /// A string return is copied into a new managed string after the call, and a null native pointer
  /// comes back as null. By default the marshaler then releases the native buffer with
  /// CoTaskMemFree.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetUserName")]
  public static extern string Mtc_UeDbGetUserName();

  /// <summary>
  /// Phone and email follow the same set/get pattern as the user name; a setter's int result is the
  /// native status.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetPhone")]
  public static extern int Mtc_UeDbSetPhone(string pcPhone);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetPhone")]
  public static extern string Mtc_UeDbGetPhone();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetEmail")]
  public static extern int Mtc_UeDbSetEmail(string pcEmail);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetEmail")]
  public static extern string Mtc_UeDbGetEmail();

  /// <summary>
  /// The handles from here through Ephone are independent string slots, each with its own set/get
  /// pair and no validation on the managed side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetFacebook")]
  public static extern int Mtc_UeDbSetFacebook(string pcFacebook);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetFacebook")]
  public static extern string Mtc_UeDbGetFacebook();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetTwitter")]
  public static extern int Mtc_UeDbSetTwitter(string pcTwitter);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetTwitter")]
  public static extern string Mtc_UeDbGetTwitter();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetSnapchat")]
  public static extern int Mtc_UeDbSetSnapchat(string pcSnapchat);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetSnapchat")]
  public static extern string Mtc_UeDbGetSnapchat();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetInstagram")]
  public static extern int Mtc_UeDbSetInstagram(string pcInstagram);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetInstagram")]
  public static extern string Mtc_UeDbGetInstagram();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetWeibo")]
  public static extern int Mtc_UeDbSetWeibo(string pcWeibo);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetWeibo")]
  public static extern string Mtc_UeDbGetWeibo();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetWechat")]
  public static extern int Mtc_UeDbSetWechat(string pcWechat);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetWechat")]
  public static extern string Mtc_UeDbGetWechat();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetQq")]
  public static extern int Mtc_UeDbSetQq(string pcQq);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetQq")]
  public static extern string Mtc_UeDbGetQq();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetApp")]
  public static extern int Mtc_UeDbSetApp(string pcApp);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetApp")]
  public static extern string Mtc_UeDbGetApp();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetGoogle")]
  public static extern int Mtc_UeDbSetGoogle(string pcGoogle);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetGoogle")]
  public static extern string Mtc_UeDbGetGoogle();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetHuawei")]
  public static extern int Mtc_UeDbSetHuawei(string pcHuawei);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetHuawei")]
  public static extern string Mtc_UeDbGetHuawei();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetAlipay")]
  public static extern int Mtc_UeDbSetAlipay(string pcAlipay);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetAlipay")]
  public static extern string Mtc_UeDbGetAlipay();

  /// <summary>
  /// Ephone is a separate slot from Phone above; the managed side ties the two together in no way.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetEphone")]
  public static extern int Mtc_UeDbSetEphone(string pcEphone);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetEphone")]
  public static extern string Mtc_UeDbGetEphone();

  /// <summary>
  /// Two setters write udid data: a single pcUdid here and a pcUdids string through
  /// Mtc_UeDbSetUdids.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetUdid")]
  public static extern int Mtc_UeDbSetUdid(string pcUdid);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetUdid")]
  public static extern string Mtc_UeDbGetUdid(string pcUdid);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetUdids")]
  public static extern int Mtc_UeDbSetUdids(string pcUdids);

  /// <summary>
  /// Mtc_UeDbSetUid and Mtc_UeDbGetUid are separate entry points from Mtc_UeGetUid in MtcUePINVOKE,
  /// and no managed code here links them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetUid")]
  public static extern int Mtc_UeDbSetUid(string pcUid);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetUid")]
  public static extern string Mtc_UeDbGetUid();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetRealm")]
  public static extern int Mtc_UeDbSetRealm(string pcRealm);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetRealm")]
  public static extern string Mtc_UeDbGetRealm();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetPublicHost")]
  public static extern int Mtc_UeDbSetPublicHost(string pcPublicHost);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetPublicHost")]
  public static extern string Mtc_UeDbGetPublicHost();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetPassword")]
  public static extern int Mtc_UeDbSetPassword(string pcPassword);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetPassword")]
  public static extern string Mtc_UeDbGetPassword();

  /// <summary>
  /// App key, network, entry and config follow the same pattern; config is passed as one opaque
  /// string, and the managed side does not inspect its format.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetAppKey")]
  public static extern int Mtc_UeDbSetAppKey(string pcAppKey);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetAppKey")]
  public static extern string Mtc_UeDbGetAppKey();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetNetwork")]
  public static extern int Mtc_UeDbSetNetwork(string pcNetwork);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetNetwork")]
  public static extern string Mtc_UeDbGetNetwork();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetEntry")]
  public static extern int Mtc_UeDbSetEntry(string pcEntry);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetEntry")]
  public static extern string Mtc_UeDbGetEntry();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetConfig")]
  public static extern int Mtc_UeDbSetConfig(string pcConfig);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetConfig")]
  public static extern string Mtc_UeDbGetConfig();

  /// <summary>
  /// Auth language and country code are plain strings, and nothing here checks their format.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetAuthLanguage")]
  public static extern int Mtc_UeDbSetAuthLanguage(string pcLang);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetAuthLanguage")]
  public static extern string Mtc_UeDbGetAuthLanguage();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetAuthCountryCode")]
  public static extern int Mtc_UeDbSetAuthCountryCode(string pcCountryCode);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetAuthCountryCode")]
  public static extern string Mtc_UeDbGetAuthCountryCode();

  /// <summary>
  /// bEnable is declared int, not bool, so no bool marshaling takes place: the exact int value
  /// reaches the native function, and the getter returns the native int unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetRsaMode")]
  public static extern int Mtc_UeDbSetRsaMode(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetRsaMode")]
  public static extern int Mtc_UeDbGetRsaMode();

  /// <summary>
  /// The account id is exposed only as a getter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetAccountId")]
  public static extern string Mtc_UeDbGetAccountId();

  /// <summary>
  /// Uses the same int-flag convention as the RSA mode above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbSetStrangerForbid")]
  public static extern int Mtc_UeDbSetStrangerForbid(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_UeDbGetStrangerForbid")]
  public static extern int Mtc_UeDbGetStrangerForbid();

}

}
