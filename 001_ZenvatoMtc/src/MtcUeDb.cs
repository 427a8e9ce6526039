/*
 * Exposes a flat set of static accessors over a native profile store, each one a single call into
 * MtcUeDbPINVOKE whose result is handed back to the caller unchanged. Most fields come as a setter
 * that takes a string and returns an int from the native side, paired with a getter that takes no
 * arguments and returns a string. The wrappers add no checks, conversion, caching or locking.
 * Behaviour on null, empty or repeated input, and any required call order, is therefore whatever
 * the native layer applies. A few members break the pairing pattern and are noted where they
 * appear.
 */
namespace Zenvato.Mtc {
/// <summary>
/// Declares no fields, so a value passed to a setter is not kept in this class; a matching getter
/// can only return it by asking MtcUeDbPINVOKE again.
/// </summary>
public class MtcUeDb {
  /// <summary>
  /// Integer form of the identifier type. The code returned by the native call is not examined
  /// here, so the caller must check it to learn whether the value was accepted.
  /// </summary>
  public static int Mtc_UeDbSetIdType(int iIdType) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetIdType(iIdType);
    return ret;
  }

  /// <summary>
  /// String form of the same setting as Mtc_UeDbSetIdType. The two forward to separate native entry
  /// points, and nothing in this class keeps the two forms in step.
  /// </summary>
  public static int Mtc_UeDbSetIdTypeX(string pcIdType) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetIdTypeX(pcIdType);
    return ret;
  }

  /// <summary>
  /// Returns the native integer directly; use Mtc_UeDbGetIdTypeX when the string form is wanted.
  /// </summary>
  public static int Mtc_UeDbGetIdType() {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbGetIdType();
    return ret;
  }

  public static string Mtc_UeDbGetIdTypeX() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetIdTypeX();
    return ret;
  }

  /// <summary>
  /// Getter with no setter in this class, so callers cannot assign this value through these
  /// wrappers.
  /// </summary>
  public static string Mtc_UeDbGetId() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetId();
    return ret;
  }

  /// <summary>
  /// Like every string setter below, the argument is passed straight through without a null or
  /// empty check, and the int result comes from the native call.
  /// </summary>
  public static int Mtc_UeDbSetUserName(string pcName) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetUserName(pcName);
    return ret;
  }

  public static string Mtc_UeDbGetUserName() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetUserName();
    return ret;
  }

  public static int Mtc_UeDbSetPhone(string pcPhone) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetPhone(pcPhone);
    return ret;
  }

  public static string Mtc_UeDbGetPhone() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetPhone();
    return ret;
  }

  public static int Mtc_UeDbSetEmail(string pcEmail) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetEmail(pcEmail);
    return ret;
  }

  public static string Mtc_UeDbGetEmail() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetEmail();
    return ret;
  }

  public static int Mtc_UeDbSetFacebook(string pcFacebook) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetFacebook(pcFacebook);
    return ret;
  }

  public static string Mtc_UeDbGetFacebook() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetFacebook();
    return ret;
  }

  public static int Mtc_UeDbSetTwitter(string pcTwitter) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetTwitter(pcTwitter);
    return ret;
  }

  public static string Mtc_UeDbGetTwitter() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetTwitter();
    return ret;
  }

  public static int Mtc_UeDbSetSnapchat(string pcSnapchat) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetSnapchat(pcSnapchat);
    return ret;
  }

  public static string Mtc_UeDbGetSnapchat() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetSnapchat();
    return ret;
  }

  public static int Mtc_UeDbSetInstagram(string pcInstagram) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetInstagram(pcInstagram);
    return ret;
  }

  public static string Mtc_UeDbGetInstagram() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetInstagram();
    return ret;
  }

  public static int Mtc_UeDbSetWeibo(string pcWeibo) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetWeibo(pcWeibo);
    return ret;
  }

  public static string Mtc_UeDbGetWeibo() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetWeibo();
    return ret;
  }

  public static int Mtc_UeDbSetWechat(string pcWechat) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetWechat(pcWechat);
    return ret;
  }

  public static string Mtc_UeDbGetWechat() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetWechat();
    return ret;
  }

  public static int Mtc_UeDbSetQq(string pcQq) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetQq(pcQq);
    return ret;
  }

  public static string Mtc_UeDbGetQq() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetQq();
    return ret;
  }

  public static int Mtc_UeDbSetApp(string pcApp) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetApp(pcApp);
    return ret;
  }

  public static string Mtc_UeDbGetApp() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetApp();
    return ret;
  }

  public static int Mtc_UeDbSetGoogle(string pcGoogle) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetGoogle(pcGoogle);
    return ret;
  }

  public static string Mtc_UeDbGetGoogle() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetGoogle();
    return ret;
  }

  public static int Mtc_UeDbSetHuawei(string pcHuawei) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetHuawei(pcHuawei);
    return ret;
  }

  public static string Mtc_UeDbGetHuawei() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetHuawei();
    return ret;
  }

  public static int Mtc_UeDbSetAlipay(string pcAlipay) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetAlipay(pcAlipay);
    return ret;
  }

  public static string Mtc_UeDbGetAlipay() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetAlipay();
    return ret;
  }

  public static int Mtc_UeDbSetEphone(string pcEphone) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetEphone(pcEphone);
    return ret;
  }

  public static string Mtc_UeDbGetEphone() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetEphone();
    return ret;
  }

  public static int Mtc_UeDbSetUdid(string pcUdid) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetUdid(pcUdid);
    return ret;
  }

  /// <summary>
  /// Unlike the other getters, this one takes an argument and forwards it to the native call, so
  /// the result depends on the string given rather than on a single stored value.
  /// </summary>
  public static string Mtc_UeDbGetUdid(string pcUdid) {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetUdid(pcUdid);
    return ret;
  }

  /// <summary>
  /// Has no matching getter here; reading back has to go through Mtc_UeDbGetUdid with a specific
  /// argument.
  /// </summary>
  public static int Mtc_UeDbSetUdids(string pcUdids) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetUdids(pcUdids);
    return ret;
  }

  public static int Mtc_UeDbSetUid(string pcUid) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetUid(pcUid);
    return ret;
  }

  public static string Mtc_UeDbGetUid() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetUid();
    return ret;
  }

  public static int Mtc_UeDbSetRealm(string pcRealm) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetRealm(pcRealm);
    return ret;
  }

  public static string Mtc_UeDbGetRealm() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetRealm();
    return ret;
  }

  public static int Mtc_UeDbSetPublicHost(string pcPublicHost) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetPublicHost(pcPublicHost);
    return ret;
  }

  public static string Mtc_UeDbGetPublicHost() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetPublicHost();
    return ret;
  }

  public static int Mtc_UeDbSetPassword(string pcPassword) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetPassword(pcPassword);
    return ret;
  }

  public static string Mtc_UeDbGetPassword() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetPassword();
    return ret;
  }

  public static int Mtc_UeDbSetAppKey(string pcAppKey) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetAppKey(pcAppKey);
    return ret;
  }

  public static string Mtc_UeDbGetAppKey() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetAppKey();
    return ret;
  }

  public static int Mtc_UeDbSetNetwork(string pcNetwork) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetNetwork(pcNetwork);
    return ret;
  }

  public static string Mtc_UeDbGetNetwork() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetNetwork();
    return ret;
  }

  public static int Mtc_UeDbSetEntry(string pcEntry) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetEntry(pcEntry);
    return ret;
  }

  public static string Mtc_UeDbGetEntry() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetEntry();
    return ret;
  }

  /// <summary>
  /// The configuration is forwarded as one string, and this wrapper does no parsing of it, so any
  /// format rules are applied only on the native side.
  /// </summary>
  public static int Mtc_UeDbSetConfig(string pcConfig) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetConfig(pcConfig);
    return ret;
  }

  public static string Mtc_UeDbGetConfig() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetConfig();
    return ret;
  }

  public static int Mtc_UeDbSetAuthLanguage(string pcLang) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetAuthLanguage(pcLang);
    return ret;
  }

  public static string Mtc_UeDbGetAuthLanguage() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetAuthLanguage();
    return ret;
  }

  public static int Mtc_UeDbSetAuthCountryCode(string pcCountryCode) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetAuthCountryCode(pcCountryCode);
    return ret;
  }

  public static string Mtc_UeDbGetAuthCountryCode() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetAuthCountryCode();
    return ret;
  }

  /// <summary>
  /// The flag is a plain int rather than a bool, so any integer value reaches the native side
  /// unchanged, and the native side decides how values other than 0 and 1 are read.
  /// </summary>
  public static int Mtc_UeDbSetRsaMode(int bEnable) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetRsaMode(bEnable);
    return ret;
  }

  /// <summary>
  /// Returns the flag as the native int, with no conversion to bool in this wrapper.
  /// </summary>
  public static int Mtc_UeDbGetRsaMode() {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbGetRsaMode();
    return ret;
  }

  /// <summary>
  /// Getter with no setter in this class, like Mtc_UeDbGetId.
  /// </summary>
  public static string Mtc_UeDbGetAccountId() {
    string ret = MtcUeDbPINVOKE.Mtc_UeDbGetAccountId();
    return ret;
  }

  /// <summary>
  /// Follows the same int-flag convention as Mtc_UeDbSetRsaMode and is forwarded without a range
  /// check.
  /// </summary>
  public static int Mtc_UeDbSetStrangerForbid(int bEnable) {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbSetStrangerForbid(bEnable);
    return ret;
  }

  public static int Mtc_UeDbGetStrangerForbid() {
    int ret = MtcUeDbPINVOKE.Mtc_UeDbGetStrangerForbid();
    return ret;
  }

}

}
