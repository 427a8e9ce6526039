/*
 * Exposes client lifecycle, login, device-identity and push-parameter operations as static
 * methods. Each method forwards its arguments to the same-named method on MtcCliPINVOKE and
 * returns that result unchanged. The class keeps no state of its own and checks nothing, so
 * argument validation and any required call order rest with MtcCliPINVOKE. Static readonly fields
 * supply registration states, error codes, access-network types, account statuses, info keys and
 * notification names. Each is fetched once from its MtcCliPINVOKE getter when the type's static
 * fields are initialized, and the cached value is served afterward.
 */
namespace Zenvato.Mtc {
using System;

public class MtcCli {
  /// <summary>
  /// pCtx is an IntPtr handed straight through: MtcCli neither reads nor frees it, so whatever it
  /// points to stays owned by the caller. The int result is returned exactly as received, and no
  /// result value raises an exception here, so callers have to inspect it themselves.
  /// </summary>
  public static int Mtc_CliInit(string pcProfDir, global::System.IntPtr pCtx) {
    int ret = MtcCliPINVOKE.Mtc_CliInit(pcProfDir, pCtx);
    return ret;
  }

  /// <summary>
  /// Returns nothing, so an outcome inside MtcCliPINVOKE.Mtc_CliDestroy cannot be seen from here
  /// unless it throws.
  /// </summary>
  public static void Mtc_CliDestroy() {
    MtcCliPINVOKE.Mtc_CliDestroy();
  }

  /// <summary>
  /// pcUserName, null included, reaches MtcCliPINVOKE unchanged; how such a value is treated is
  /// decided there, not in this wrapper.
  /// </summary>
  public static int Mtc_CliOpen(string pcUserName) {
    int ret = MtcCliPINVOKE.Mtc_CliOpen(pcUserName);
    return ret;
  }

  /// <summary>
  /// Like the other void methods, this gives the caller no status to check.
  /// </summary>
  public static void Mtc_CliClose() {
    MtcCliPINVOKE.Mtc_CliClose();
  }

  public static int Mtc_CliStart() {
    int ret = MtcCliPINVOKE.Mtc_CliStart();
    return ret;
  }

  public static void Mtc_CliStop() {
    MtcCliPINVOKE.Mtc_CliStop();
  }

  /// <summary>
  /// iOption is uint, but the MTC_LOGIN_OPTION_* fields are int readonly fields, not constants, so
  /// passing one needs an explicit cast, as in Mtc_CliLogin((uint)MtcCli.MTC_LOGIN_OPTION_NONE,
  /// ip). Under an unchecked cast a negative int wraps, so -1 arrives as 4294967295; in a checked
  /// context the same cast throws OverflowException instead.
  /// </summary>
  public static int Mtc_CliLogin(uint iOption, string pcAccNetIp) {
    int ret = MtcCliPINVOKE.Mtc_CliLogin(iOption, pcAccNetIp);
    return ret;
  }

  /// <summary>
  /// No result is returned, so whether the call took effect cannot be read from this method.
  /// </summary>
  public static void Mtc_CliRefresh() {
    MtcCliPINVOKE.Mtc_CliRefresh();
  }

  public static int Mtc_CliLogout() {
    int ret = MtcCliPINVOKE.Mtc_CliLogout();
    return ret;
  }

  /// <summary>
  /// The int comes back as produced; it is not turned into a bool here, so callers compare it
  /// themselves.
  /// </summary>
  public static int Mtc_CliIsReconning() {
    int ret = MtcCliPINVOKE.Mtc_CliIsReconning();
    return ret;
  }

  /// <summary>
  /// The state is returned as a raw int and is not mapped onto any of the fields below by this
  /// method.
  /// </summary>
  public static int Mtc_CliGetState() {
    int ret = MtcCliPINVOKE.Mtc_CliGetState();
    return ret;
  }

  /// <summary>
  /// zEvntId passes through untouched; the wrapper neither dereferences nor releases the pointer.
  /// </summary>
  public static int Mtc_CliDrive(global::System.IntPtr zEvntId) {
    int ret = MtcCliPINVOKE.Mtc_CliDrive(zEvntId);
    return ret;
  }

  /// <summary>
  /// The address comes back as the raw uint from MtcCliPINVOKE; no conversion to an address object
  /// or dotted text happens here.
  /// </summary>
  public static uint Mtc_CliDetLclIp() {
    uint ret = MtcCliPINVOKE.Mtc_CliDetLclIp();
    return ret;
  }

  /// <summary>
  /// The string is returned exactly as MtcCliPINVOKE.Mtc_CliGetDevId produces it; this class
  /// neither caches it nor relates it to Mtc_CliGetDevIdX.
  /// </summary>
  public static string Mtc_CliGetDevId() {
    string ret = MtcCliPINVOKE.Mtc_CliGetDevId();
    return ret;
  }

  public static string Mtc_CliGetDevIdX() {
    string ret = MtcCliPINVOKE.Mtc_CliGetDevIdX();
    return ret;
  }

  /// <summary>
  /// Like Mtc_CliApplyDevId and Mtc_CliApplySessId, this passes the string on unchecked and returns
  /// the int result unchanged.
  /// </summary>
  public static int Mtc_CliApplyAppId(string pcAppId) {
    int ret = MtcCliPINVOKE.Mtc_CliApplyAppId(pcAppId);
    return ret;
  }

  public static int Mtc_CliApplyDevId(string pcDevId) {
    int ret = MtcCliPINVOKE.Mtc_CliApplyDevId(pcDevId);
    return ret;
  }

  public static int Mtc_CliApplySessId(string pcSessId) {
    int ret = MtcCliPINVOKE.Mtc_CliApplySessId(pcSessId);
    return ret;
  }

  /// <summary>
  /// Setting takes a parameter string while Mtc_CliClrPushParm takes an app id, so clearing is
  /// keyed differently from setting.
  /// </summary>
  public static int Mtc_CliSetPushParm(string pcParm) {
    int ret = MtcCliPINVOKE.Mtc_CliSetPushParm(pcParm);
    return ret;
  }

  public static int Mtc_CliClrPushParm(string pcAppId) {
    int ret = MtcCliPINVOKE.Mtc_CliClrPushParm(pcAppId);
    return ret;
  }

  /// <summary>
  /// Takes an int, so MTC_ANET_* field values can be passed directly without the cast that
  /// Mtc_CliLogin's uint option needs.
  /// </summary>
  public static void Mtc_CliNetworkChanged(int iAccessNetworkType) {
    MtcCliPINVOKE.Mtc_CliNetworkChanged(iAccessNetworkType);
  }

  /// <summary>
  /// Both strings pass through unchanged; pcKey is not checked against the MTC_INFO_*_KEY fields or
  /// any other list.
  /// </summary>
  public static int Mtc_CliSetDevInfo(string pcKey, string pcValue) {
    int ret = MtcCliPINVOKE.Mtc_CliSetDevInfo(pcKey, pcValue);
    return ret;
  }

  /// <summary>
  /// The flag is an int, not a bool, and is forwarded without being normalized, so any int value
  /// reaches MtcCliPINVOKE as given.
  /// </summary>
  public static void Mtc_CliWakeup(int bAwake) {
    MtcCliPINVOKE.Mtc_CliWakeup(bAwake);
  }

  /// <summary>
  /// zCookie is forwarded and not recorded anywhere in this class, so any later pairing with it is
  /// outside MtcCli.
  /// </summary>
  public static int Mtc_CliQueryStatus(string pcUserName, uint zCookie) {
    int ret = MtcCliPINVOKE.Mtc_CliQueryStatus(pcUserName, zCookie);
    return ret;
  }

  /// <summary>
  /// Both ints pass unvalidated: a zero or negative iIntervalSec reaches MtcCliPINVOKE as is,
  /// whatever bEnable holds.
  /// </summary>
  public static int Mtc_CliSetKeepAlive(int bEnable, int iIntervalSec) {
    int ret = MtcCliPINVOKE.Mtc_CliSetKeepAlive(bEnable, iIntervalSec);
    return ret;
  }

  /// <summary>
  /// Returned unchanged from MtcCliPINVOKE; the string is not parsed here.
  /// </summary>
  public static string Mtc_CliGetRouterInfo() {
    string ret = MtcCliPINVOKE.Mtc_CliGetRouterInfo();
    return ret;
  }

  /// <summary>
  /// The int is returned untouched, with no mapping onto the error-code fields.
  /// </summary>
  public static int Mtc_CliGetClientLoadResult() {
    int ret = MtcCliPINVOKE.Mtc_CliGetClientLoadResult();
    return ret;
  }

  /// <summary>
  /// Each readonly field is filled by calling its MtcCliPINVOKE getter when MtcCli's static fields
  /// are initialized, in the order they are written, and it is never refreshed afterward. Being
  /// readonly rather than const, these fields cannot serve as switch case labels, so compare them
  /// with == or if/else. If any getter throws, the first access to these fields fails with a
  /// TypeInitializationException.
  /// </summary>
  public static readonly int MTC_REG_STATE_IDLE = MtcCliPINVOKE.MTC_REG_STATE_IDLE_get();
  public static readonly int MTC_REG_STATE_REGING = MtcCliPINVOKE.MTC_REG_STATE_REGING_get();
  public static readonly int MTC_REG_STATE_REGED = MtcCliPINVOKE.MTC_REG_STATE_REGED_get();
  public static readonly int MTC_REG_STATE_REREGING = MtcCliPINVOKE.MTC_REG_STATE_REREGING_get();
  public static readonly int MTC_REG_STATE_UNREGING = MtcCliPINVOKE.MTC_REG_STATE_UNREGING_get();
  /// <summary>
  /// The MTC_EBASE_* values are stored as fetched; this class performs no arithmetic with them.
  /// </summary>
  public static readonly int MTC_EBASE_CP = MtcCliPINVOKE.MTC_EBASE_CP_get();
  public static readonly int MTC_EBASE_REG = MtcCliPINVOKE.MTC_EBASE_REG_get();
  public static readonly int MTC_EBASE_CALL = MtcCliPINVOKE.MTC_EBASE_CALL_get();
  public static readonly int MTC_EBASE_VSHARE = MtcCliPINVOKE.MTC_EBASE_VSHARE_get();
  public static readonly int MTC_EBASE_CAP = MtcCliPINVOKE.MTC_EBASE_CAP_get();
  public static readonly int MTC_EBASE_BUDDY = MtcCliPINVOKE.MTC_EBASE_BUDDY_get();
  public static readonly int MTC_EBASE_GRP = MtcCliPINVOKE.MTC_EBASE_GRP_get();
  public static readonly int MTC_EBASE_CONF = MtcCliPINVOKE.MTC_EBASE_CONF_get();
  public static readonly int MTC_EBASE_GS = MtcCliPINVOKE.MTC_EBASE_GS_get();
  public static readonly int MTC_EBASE_PRES = MtcCliPINVOKE.MTC_EBASE_PRES_get();
  public static readonly int MTC_EBASE_IM = MtcCliPINVOKE.MTC_EBASE_IM_get();
  public static readonly int MTC_EBASE_CONTACT = MtcCliPINVOKE.MTC_EBASE_CONTACT_get();
  public static readonly int MTC_EBASE_LOG = MtcCliPINVOKE.MTC_EBASE_LOG_get();
  /// <summary>
  /// The numeric values are obtained from MtcCliPINVOKE only at run time and are not fixed in this
  /// file, so code that tests results should compare against these fields rather than against
  /// copied literals.
  /// </summary>
  public static readonly int MTC_CLI_ERR_NO = MtcCliPINVOKE.MTC_CLI_ERR_NO_get();
  public static readonly int MTC_CLI_ERR_LCL_FAILED = MtcCliPINVOKE.MTC_CLI_ERR_LCL_FAILED_get();
  public static readonly int MTC_CLI_REG_ERR_SEND_MSG = MtcCliPINVOKE.MTC_CLI_REG_ERR_SEND_MSG_get();
  public static readonly int MTC_CLI_REG_ERR_AUTH_FAILED = MtcCliPINVOKE.MTC_CLI_REG_ERR_AUTH_FAILED_get();
  public static readonly int MTC_CLI_REG_ERR_INVALID_USER = MtcCliPINVOKE.MTC_CLI_REG_ERR_INVALID_USER_get();
  public static readonly int MTC_CLI_REG_ERR_TIMEOUT = MtcCliPINVOKE.MTC_CLI_REG_ERR_TIMEOUT_get();
  public static readonly int MTC_CLI_REG_ERR_SERV_BUSY = MtcCliPINVOKE.MTC_CLI_REG_ERR_SERV_BUSY_get();
  public static readonly int MTC_CLI_REG_ERR_SERV_NOT_REACH = MtcCliPINVOKE.MTC_CLI_REG_ERR_SERV_NOT_REACH_get();
  public static readonly int MTC_CLI_REG_ERR_SRV_FORBIDDEN = MtcCliPINVOKE.MTC_CLI_REG_ERR_SRV_FORBIDDEN_get();
  public static readonly int MTC_CLI_REG_ERR_SRV_UNAVAIL = MtcCliPINVOKE.MTC_CLI_REG_ERR_SRV_UNAVAIL_get();
  public static readonly int MTC_CLI_REG_ERR_DNS_QRY = MtcCliPINVOKE.MTC_CLI_REG_ERR_DNS_QRY_get();
  public static readonly int MTC_CLI_REG_ERR_NETWORK = MtcCliPINVOKE.MTC_CLI_REG_ERR_NETWORK_get();
  public static readonly int MTC_CLI_REG_ERR_DEACTED = MtcCliPINVOKE.MTC_CLI_REG_ERR_DEACTED_get();
  public static readonly int MTC_CLI_REG_ERR_PROBATION = MtcCliPINVOKE.MTC_CLI_REG_ERR_PROBATION_get();
  public static readonly int MTC_CLI_REG_ERR_INTERNAL = MtcCliPINVOKE.MTC_CLI_REG_ERR_INTERNAL_get();
  public static readonly int MTC_CLI_REG_ERR_NO_RESOURCE = MtcCliPINVOKE.MTC_CLI_REG_ERR_NO_RESOURCE_get();
  public static readonly int MTC_CLI_REG_ERR_OTHER = MtcCliPINVOKE.MTC_CLI_REG_ERR_OTHER_get();
  public static readonly int MTC_CLI_REG_ERR_NO_NONCE = MtcCliPINVOKE.MTC_CLI_REG_ERR_NO_NONCE_get();
  public static readonly int MTC_CLI_REG_ERR_INV_AUTH_CODE = MtcCliPINVOKE.MTC_CLI_REG_ERR_INV_AUTH_CODE_get();
  public static readonly int MTC_CLI_REG_ERR_APP_KEY = MtcCliPINVOKE.MTC_CLI_REG_ERR_APP_KEY_get();
  public static readonly int MTC_CLI_REG_ERR_DOMAIN = MtcCliPINVOKE.MTC_CLI_REG_ERR_DOMAIN_get();
  public static readonly int MTC_CLI_REG_ERR_TOKEN_MISMATCH = MtcCliPINVOKE.MTC_CLI_REG_ERR_TOKEN_MISMATCH_get();
  public static readonly int MTC_CLI_REG_ERR_BANNED = MtcCliPINVOKE.MTC_CLI_REG_ERR_BANNED_get();
  public static readonly int MTC_CLI_REG_ERR_DELETED = MtcCliPINVOKE.MTC_CLI_REG_ERR_DELETED_get();
  /// <summary>
  /// The MTC_ANET_* values have the same int type as Mtc_CliNetworkChanged's parameter, so they can
  /// be passed to it unconverted.
  /// </summary>
  public static readonly int MTC_ANET_UNAVAILABLE = MtcCliPINVOKE.MTC_ANET_UNAVAILABLE_get();
  public static readonly int MTC_ANET_UNKNOWN = MtcCliPINVOKE.MTC_ANET_UNKNOWN_get();
  public static readonly int MTC_ANET_MOBILE = MtcCliPINVOKE.MTC_ANET_MOBILE_get();
  public static readonly int MTC_ANET_MOBILE_GPRS = MtcCliPINVOKE.MTC_ANET_MOBILE_GPRS_get();
  public static readonly int MTC_ANET_MOBILE_EDGE = MtcCliPINVOKE.MTC_ANET_MOBILE_EDGE_get();
  public static readonly int MTC_ANET_MOBILE_UMTS = MtcCliPINVOKE.MTC_ANET_MOBILE_UMTS_get();
  public static readonly int MTC_ANET_MOBILE_CDMA = MtcCliPINVOKE.MTC_ANET_MOBILE_CDMA_get();
  public static readonly int MTC_ANET_MOBILE_EVDO_0 = MtcCliPINVOKE.MTC_ANET_MOBILE_EVDO_0_get();
  public static readonly int MTC_ANET_MOBILE_EVDO_A = MtcCliPINVOKE.MTC_ANET_MOBILE_EVDO_A_get();
  public static readonly int MTC_ANET_MOBILE_1XRTT = MtcCliPINVOKE.MTC_ANET_MOBILE_1XRTT_get();
  public static readonly int MTC_ANET_MOBILE_HSDPA = MtcCliPINVOKE.MTC_ANET_MOBILE_HSDPA_get();
  public static readonly int MTC_ANET_MOBILE_HSUPA = MtcCliPINVOKE.MTC_ANET_MOBILE_HSUPA_get();
  public static readonly int MTC_ANET_MOBILE_HSPA = MtcCliPINVOKE.MTC_ANET_MOBILE_HSPA_get();
  public static readonly int MTC_ANET_MOBILE_IDEN = MtcCliPINVOKE.MTC_ANET_MOBILE_IDEN_get();
  public static readonly int MTC_ANET_MOBILE_EVDO_B = MtcCliPINVOKE.MTC_ANET_MOBILE_EVDO_B_get();
  public static readonly int MTC_ANET_MOBILE_LTE = MtcCliPINVOKE.MTC_ANET_MOBILE_LTE_get();
  public static readonly int MTC_ANET_MOBILE_EHRPD = MtcCliPINVOKE.MTC_ANET_MOBILE_EHRPD_get();
  public static readonly int MTC_ANET_MOBILE_HSPAP = MtcCliPINVOKE.MTC_ANET_MOBILE_HSPAP_get();
  public static readonly int MTC_ANET_WIFI = MtcCliPINVOKE.MTC_ANET_WIFI_get();
  public static readonly int MTC_ANET_WIMAX = MtcCliPINVOKE.MTC_ANET_WIMAX_get();
  public static readonly int MTC_ANET_BLUETOOTH = MtcCliPINVOKE.MTC_ANET_BLUETOOTH_get();
  public static readonly int MTC_ANET_ETHERNET = MtcCliPINVOKE.MTC_ANET_ETHERNET_get();
  /// <summary>
  /// Fetched like the others; nothing in this class applies it to the other MTC_ANET_* values.
  /// </summary>
  public static readonly int MTC_ANET_MASK_CATEGORY = MtcCliPINVOKE.MTC_ANET_MASK_CATEGORY_get();
  public static readonly int MTC_ACCOUNT_STATUS_ERR = MtcCliPINVOKE.MTC_ACCOUNT_STATUS_ERR_get();
  public static readonly int MTC_ACCOUNT_STATUS_NOT_FOUND = MtcCliPINVOKE.MTC_ACCOUNT_STATUS_NOT_FOUND_get();
  public static readonly int MTC_ACCOUNT_STATUS_OFFLINE = MtcCliPINVOKE.MTC_ACCOUNT_STATUS_OFFLINE_get();
  public static readonly int MTC_ACCOUNT_STATUS_PUSH = MtcCliPINVOKE.MTC_ACCOUNT_STATUS_PUSH_get();
  public static readonly int MTC_ACCOUNT_STATUS_ONLINE = MtcCliPINVOKE.MTC_ACCOUNT_STATUS_ONLINE_get();
  /// <summary>
  /// The string fields are fetched the same way; C# string == compares contents, so matching a
  /// received key against one of them does not depend on reference identity.
  /// </summary>
  public static readonly string MTC_INFO_TERMINAL_VERSION_KEY = MtcCliPINVOKE.MTC_INFO_TERMINAL_VERSION_KEY_get();
  public static readonly string MTC_INFO_TERMINAL_MODEL_KEY = MtcCliPINVOKE.MTC_INFO_TERMINAL_MODEL_KEY_get();
  public static readonly string MTC_INFO_TERMINAL_VENDOR_KEY = MtcCliPINVOKE.MTC_INFO_TERMINAL_VENDOR_KEY_get();
  public static readonly string MTC_INFO_TERMINAL_LANGUAGE_KEY = MtcCliPINVOKE.MTC_INFO_TERMINAL_LANGUAGE_KEY_get();
  public static readonly string MTC_INFO_SOFTWARE_VERSION_KEY = MtcCliPINVOKE.MTC_INFO_SOFTWARE_VERSION_KEY_get();
  public static readonly string MTC_INFO_SOFTWARE_VENDOR_KEY = MtcCliPINVOKE.MTC_INFO_SOFTWARE_VENDOR_KEY_get();
  public static readonly string MTC_PUBLIC_PARAM_NOTIFY_KEY = MtcCliPINVOKE.MTC_PUBLIC_PARAM_NOTIFY_KEY_get();
  /// <summary>
  /// These are int while Mtc_CliLogin takes uint; see the cast described on that method.
  /// </summary>
  public static readonly int MTC_LOGIN_OPTION_NONE = MtcCliPINVOKE.MTC_LOGIN_OPTION_NONE_get();
  public static readonly int MTC_LOGIN_OPTION_PREEMPTIVE = MtcCliPINVOKE.MTC_LOGIN_OPTION_PREEMPTIVE_get();
  /// <summary>
  /// The MtcCli*Key strings come only from MtcCliPINVOKE; this class never reads or writes any data
  /// by these keys.
  /// </summary>
  public static readonly string MtcCliStatusCodeKey = MtcCliPINVOKE.MtcCliStatusCodeKey_get();
  public static readonly string MtcCliReasonKey = MtcCliPINVOKE.MtcCliReasonKey_get();
  public static readonly string MtcCliExpiresKey = MtcCliPINVOKE.MtcCliExpiresKey_get();
  public static readonly string MtcCliChangedKey = MtcCliPINVOKE.MtcCliChangedKey_get();
  public static readonly string MtcCliCookieKey = MtcCliPINVOKE.MtcCliCookieKey_get();
  public static readonly string MtcCliRandKey = MtcCliPINVOKE.MtcCliRandKey_get();
  public static readonly string MtcCliAutnKey = MtcCliPINVOKE.MtcCliAutnKey_get();
  public static readonly string MtcCliUserNameKey = MtcCliPINVOKE.MtcCliUserNameKey_get();
  public static readonly string MtcCliStatusKey = MtcCliPINVOKE.MtcCliStatusKey_get();
  public static readonly string MtcCliActiveEventKey = MtcCliPINVOKE.MtcCliActiveEventKey_get();
  public static readonly string MtcCliActiveIdKey = MtcCliPINVOKE.MtcCliActiveIdKey_get();
  public static readonly string MtcCliBusinessIdKey = MtcCliPINVOKE.MtcCliBusinessIdKey_get();
  public static readonly string MtcCliBuinessTargetKey = MtcCliPINVOKE.MtcCliBuinessTargetKey_get();
  /// <summary>
  /// The notification names are likewise cached once; nothing in MtcCli posts or observes them.
  /// </summary>
  public static readonly string MtcCliProvisionOkNotification = MtcCliPINVOKE.MtcCliProvisionOkNotification_get();
  public static readonly string MtcCliProvisionDidFailNotification = MtcCliPINVOKE.MtcCliProvisionDidFailNotification_get();
  public static readonly string MtcCliLocalLoginOkNotification = MtcCliPINVOKE.MtcCliLocalLoginOkNotification_get();
  public static readonly string MtcCliLocalDidLogoutNotification = MtcCliPINVOKE.MtcCliLocalDidLogoutNotification_get();
  public static readonly string MtcCliServerLoginOkNotification = MtcCliPINVOKE.MtcCliServerLoginOkNotification_get();
  public static readonly string MtcCliServerLoginDidFailNotification = MtcCliPINVOKE.MtcCliServerLoginDidFailNotification_get();
  public static readonly string MtcCliServerDidLogoutNotification = MtcCliPINVOKE.MtcCliServerDidLogoutNotification_get();
  public static readonly string MtcCliServerLogoutedNotification = MtcCliPINVOKE.MtcCliServerLogoutedNotification_get();
  public static readonly string MtcCliReconnectingNotification = MtcCliPINVOKE.MtcCliReconnectingNotification_get();
  public static readonly string MtcCliReconnectOkNotification = MtcCliPINVOKE.MtcCliReconnectOkNotification_get();
  public static readonly string MtcCliRefreshOkNotification = MtcCliPINVOKE.MtcCliRefreshOkNotification_get();
  public static readonly string MtcCliRefreshedNotification = MtcCliPINVOKE.MtcCliRefreshedNotification_get();
  public static readonly string MtcCliRefreshDidFailNotification = MtcCliPINVOKE.MtcCliRefreshDidFailNotification_get();
  public static readonly string MtcCliRefreshFailedNotification = MtcCliPINVOKE.MtcCliRefreshFailedNotification_get();
  public static readonly string MtcCliRegisterOkNotification = MtcCliPINVOKE.MtcCliRegisterOkNotification_get();
  public static readonly string MtcCliRegisterDidFailNotification = MtcCliPINVOKE.MtcCliRegisterDidFailNotification_get();
  public static readonly string MtcCliUnRegisterOkNotification = MtcCliPINVOKE.MtcCliUnRegisterOkNotification_get();
  public static readonly string MtcCliDigestChallengeNotification = MtcCliPINVOKE.MtcCliDigestChallengeNotification_get();
  public static readonly string MtcCliAkaChallengeNotification = MtcCliPINVOKE.MtcCliAkaChallengeNotification_get();
  public static readonly string MtcCliInfoSendOkNotification = MtcCliPINVOKE.MtcCliInfoSendOkNotification_get();
  public static readonly string MtcCliInfoSendDidFailNotification = MtcCliPINVOKE.MtcCliInfoSendDidFailNotification_get();
  public static readonly string MtcCliAccountQueryOkNotification = MtcCliPINVOKE.MtcCliAccountQueryOkNotification_get();
  public static readonly string MtcCliAccountQueryDidFailNotification = MtcCliPINVOKE.MtcCliAccountQueryDidFailNotification_get();
  /// <summary>
  /// Being the last two initializers, their getters run only after all the earlier ones have
  /// succeeded.
  /// </summary>
  public static readonly string MtcCliAbortNotification = MtcCliPINVOKE.MtcCliAbortNotification_get();
  public static readonly string MtcCliActiveNotification = MtcCliPINVOKE.MtcCliActiveNotification_get();
}

}
