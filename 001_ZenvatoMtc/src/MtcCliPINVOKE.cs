/*
 * Declares the managed bindings to the native mtc library's client functions and exported
 * constants, covering lifecycle, login and logout, state and identifier queries, push and device
 * settings, and network and keep-alive calls. Nothing here holds managed state. Every member is a
 * static extern that forwards its arguments straight to native code and returns the native result
 * without conversion. Integer and string constants in the MTC_REG_STATE, MTC_CLI_REG_ERR,
 * MTC_ANET, MTC_ACCOUNT_STATUS and notification-name families are fetched by a native call on each
 * read rather than stored. Nothing in the class enforces an order of calls between the functions.
 */
namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcCliPINVOKE {
  /// <summary>
  /// The first call to any member loads the native library. If it cannot be found, the runtime
  /// throws DllNotFoundException, and a missing export throws EntryPointNotFoundException on that
  /// member's first call. pcProfDir is marshaled as a null-terminated string in the default ANSI
  /// character set, which is UTF-8 on non-Windows .NET Core runtimes, and a null reference arrives
  /// as a null pointer. pCtx crosses as a raw pointer that the managed side neither pins nor frees.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliInit")]
  public static extern int Mtc_CliInit(string pcProfDir, global::System.IntPtr pCtx);

  /// <summary>
  /// No CallingConvention is set, so Winapi applies: stdcall on 32-bit Windows and the platform's
  /// default C convention elsewhere. The void return means no outcome can be observed through this
  /// binding.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliDestroy")]
  public static extern void Mtc_CliDestroy();

  /// <summary>
  /// The int result comes back exactly as the native function produced it. This binding does not
  /// compare it with MTC_CLI_ERR_NO_get or any other code, so interpreting it is left to the
  /// caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliOpen")]
  public static extern int Mtc_CliOpen(string pcUserName);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliClose")]
  public static extern void Mtc_CliClose();

  /// <summary>
  /// The int result is returned unchanged, like the other int-returning calls here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliStart")]
  public static extern int Mtc_CliStart();

  /// <summary>
  /// This has a void signature, so nothing reports whether the stop took effect.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliStop")]
  public static extern void Mtc_CliStop();

  /// <summary>
  /// iOption is declared uint, while the MTC_LOGIN_OPTION getters below return int, so passing one
  /// of those values needs an explicit cast. pcAccNetIp follows the same string marshaling as
  /// pcProfDir.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliLogin")]
  public static extern int Mtc_CliLogin(uint iOption, string pcAccNetIp);

  /// <summary>
  /// This call has no parameters and no return value, so its effect is visible only through later
  /// queries or callbacks.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliRefresh")]
  public static extern void Mtc_CliRefresh();

  /// <summary>
  /// SetLastError is left at its default of false, so Marshal.GetLastWin32Error says nothing about
  /// this or any other call in the class. Only the int result carries the outcome.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliLogout")]
  public static extern int Mtc_CliLogout();

  /// <summary>
  /// The result stays a raw int and is not turned into a bool, so the caller decides which values
  /// count as true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliIsReconning")]
  public static extern int Mtc_CliIsReconning();

  /// <summary>
  /// The state is returned as a raw int, and no mapping to named values happens in this class.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliGetState")]
  public static extern int Mtc_CliGetState();

  /// <summary>
  /// The IntPtr is four bytes in a 32-bit process and eight in a 64-bit one. The native parameter
  /// must match that pointer width for the argument to cross intact.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliDrive")]
  public static extern int Mtc_CliDrive(global::System.IntPtr zEvntId);

  /// <summary>
  /// The value is returned as a 32-bit unsigned integer, bit for bit, with no byte-order change or
  /// formatting applied.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliDetLclIp")]
  public static extern uint Mtc_CliDetLclIp();

  /// <summary>
  /// For a string return, default marshaling copies the native characters into a new managed
  /// string. It then frees the returned pointer as memory from the CoTaskMem allocator. A null
  /// native pointer yields a null managed string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliGetDevId")]
  public static extern string Mtc_CliGetDevId();

  /// <summary>
  /// The result is marshaled the same way as Mtc_CliGetDevId, so each call produces a fresh managed
  /// string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliGetDevIdX")]
  public static extern string Mtc_CliGetDevIdX();

  /// <summary>
  /// pcAppId is passed as an ANSI-marshaled string, and the native int result is returned as is.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliApplyAppId")]
  public static extern int Mtc_CliApplyAppId(string pcAppId);

  /// <summary>
  /// This has the same shape as Mtc_CliApplyAppId: one marshaled string in, one raw int out.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliApplyDevId")]
  public static extern int Mtc_CliApplyDevId(string pcDevId);

  /// <summary>
  /// This also follows the single-string, int-result pattern. Passing null sends a null pointer to
  /// native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliApplySessId")]
  public static extern int Mtc_CliApplySessId(string pcSessId);

  /// <summary>
  /// pcParm is marshaled once per call, and the managed string is not kept by this binding.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliSetPushParm")]
  public static extern int Mtc_CliSetPushParm(string pcParm);

  /// <summary>
  /// The parameter is named pcAppId here even though the setter's parameter is pcParm. Only
  /// position and type matter to the marshaler, so the name has no effect on the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliClrPushParm")]
  public static extern int Mtc_CliClrPushParm(string pcAppId);

  /// <summary>
  /// The parameter is an int, the same type the MTC_ANET getters return, so their values pass
  /// without a cast.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliNetworkChanged")]
  public static extern void Mtc_CliNetworkChanged(int iAccessNetworkType);

  /// <summary>
  /// Both strings are marshaled independently; a null in either position becomes a null pointer.
  /// The MTC_INFO key getters below return string, so their results fit pcKey directly.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliSetDevInfo")]
  public static extern int Mtc_CliSetDevInfo(string pcKey, string pcValue);

  /// <summary>
  /// bAwake is a plain int rather than a marshaled bool. Whatever integer the caller supplies
  /// reaches native code unchanged, with no normalisation to 0 or 1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliWakeup")]
  public static extern void Mtc_CliWakeup(int bAwake);

  /// <summary>
  /// zCookie is a uint, the same type as the cookie argument of Mtc_CliCbSetAbort in
  /// MtcCliCbPINVOKE, so a value held for one fits the other without conversion.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliQueryStatus")]
  public static extern int Mtc_CliQueryStatus(string pcUserName, uint zCookie);

  /// <summary>
  /// Both arguments are plain ints with no range check on the managed side. A negative
  /// iIntervalSec, for example -5, reaches native code as -5.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliSetKeepAlive")]
  public static extern int Mtc_CliSetKeepAlive(int bEnable, int iIntervalSec);

  /// <summary>
  /// Return marshaling is the same as Mtc_CliGetDevId: a copy into a new managed string, then the
  /// native buffer is released.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliGetRouterInfo")]
  public static extern string Mtc_CliGetRouterInfo();

  /// <summary>
  /// The raw int result is passed through without interpretation.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CliGetClientLoadResult")]
  public static extern int Mtc_CliGetClientLoadResult();

  /// <summary>
  /// Each constant getter makes a native call on every read. Their results are not compile-time
  /// constants, so they cannot be used as case labels or attribute arguments, and a caller that
  /// needs them repeatedly has to store them itself.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_REG_STATE_IDLE_get")]
  public static extern int MTC_REG_STATE_IDLE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_REG_STATE_REGING_get")]
  public static extern int MTC_REG_STATE_REGING_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_REG_STATE_REGED_get")]
  public static extern int MTC_REG_STATE_REGED_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_REG_STATE_REREGING_get")]
  public static extern int MTC_REG_STATE_REREGING_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_REG_STATE_UNREGING_get")]
  public static extern int MTC_REG_STATE_UNREGING_get();

  /// <summary>
  /// These MTC_EBASE values are ints, like the state getters above. Nothing in this class combines
  /// them with the error getters that follow.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_EBASE_CP_get")]
  public static extern int MTC_EBASE_CP_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_EBASE_REG_get")]
  public static extern int MTC_EBASE_REG_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_EBASE_CALL_get")]
  public static extern int MTC_EBASE_CALL_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_EBASE_VSHARE_get")]
  public static extern int MTC_EBASE_VSHARE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_EBASE_CAP_get")]
  public static extern int MTC_EBASE_CAP_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_EBASE_BUDDY_get")]
  public static extern int MTC_EBASE_BUDDY_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_EBASE_GRP_get")]
  public static extern int MTC_EBASE_GRP_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_EBASE_CONF_get")]
  public static extern int MTC_EBASE_CONF_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_EBASE_GS_get")]
  public static extern int MTC_EBASE_GS_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_EBASE_PRES_get")]
  public static extern int MTC_EBASE_PRES_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_EBASE_IM_get")]
  public static extern int MTC_EBASE_IM_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_EBASE_CONTACT_get")]
  public static extern int MTC_EBASE_CONTACT_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_EBASE_LOG_get")]
  public static extern int MTC_EBASE_LOG_get();

  /// <summary>
  /// These two getters carry the MTC_CLI_ERR prefix, not MTC_CLI_REG_ERR. They are read the same
  /// way as the other int constants.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_ERR_NO_get")]
  public static extern int MTC_CLI_ERR_NO_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_ERR_LCL_FAILED_get")]
  public static extern int MTC_CLI_ERR_LCL_FAILED_get();

  /// <summary>
  /// The MTC_CLI_REG_ERR getters run through MTC_CLI_REG_ERR_DELETED_get. Each one is an
  /// independent native read, and this class makes no assumption about their order or spacing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_SEND_MSG_get")]
  public static extern int MTC_CLI_REG_ERR_SEND_MSG_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_AUTH_FAILED_get")]
  public static extern int MTC_CLI_REG_ERR_AUTH_FAILED_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_INVALID_USER_get")]
  public static extern int MTC_CLI_REG_ERR_INVALID_USER_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_TIMEOUT_get")]
  public static extern int MTC_CLI_REG_ERR_TIMEOUT_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_SERV_BUSY_get")]
  public static extern int MTC_CLI_REG_ERR_SERV_BUSY_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_SERV_NOT_REACH_get")]
  public static extern int MTC_CLI_REG_ERR_SERV_NOT_REACH_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_SRV_FORBIDDEN_get")]
  public static extern int MTC_CLI_REG_ERR_SRV_FORBIDDEN_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_SRV_UNAVAIL_get")]
  public static extern int MTC_CLI_REG_ERR_SRV_UNAVAIL_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_DNS_QRY_get")]
  public static extern int MTC_CLI_REG_ERR_DNS_QRY_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_NETWORK_get")]
  public static extern int MTC_CLI_REG_ERR_NETWORK_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_DEACTED_get")]
  public static extern int MTC_CLI_REG_ERR_DEACTED_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_PROBATION_get")]
  public static extern int MTC_CLI_REG_ERR_PROBATION_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_INTERNAL_get")]
  public static extern int MTC_CLI_REG_ERR_INTERNAL_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_NO_RESOURCE_get")]
  public static extern int MTC_CLI_REG_ERR_NO_RESOURCE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_OTHER_get")]
  public static extern int MTC_CLI_REG_ERR_OTHER_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_NO_NONCE_get")]
  public static extern int MTC_CLI_REG_ERR_NO_NONCE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_INV_AUTH_CODE_get")]
  public static extern int MTC_CLI_REG_ERR_INV_AUTH_CODE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_APP_KEY_get")]
  public static extern int MTC_CLI_REG_ERR_APP_KEY_get();

  /// <summary>
  /// Each EntryPoint is written out in full, so renaming the C# method leaves the binding intact.
  /// The EntryPoint text itself must match the native export character for character.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_DOMAIN_get")]
  public static extern int MTC_CLI_REG_ERR_DOMAIN_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_TOKEN_MISMATCH_get")]
  public static extern int MTC_CLI_REG_ERR_TOKEN_MISMATCH_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_BANNED_get")]
  public static extern int MTC_CLI_REG_ERR_BANNED_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CLI_REG_ERR_DELETED_get")]
  public static extern int MTC_CLI_REG_ERR_DELETED_get();

  /// <summary>
  /// The MTC_ANET getters return int, matching the iAccessNetworkType parameter of
  /// Mtc_CliNetworkChanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_UNAVAILABLE_get")]
  public static extern int MTC_ANET_UNAVAILABLE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_UNKNOWN_get")]
  public static extern int MTC_ANET_UNKNOWN_get();

  /// <summary>
  /// The MTC_ANET_MOBILE getters follow, each a separate int read with no grouping logic on the
  /// managed side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_get")]
  public static extern int MTC_ANET_MOBILE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_GPRS_get")]
  public static extern int MTC_ANET_MOBILE_GPRS_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_EDGE_get")]
  public static extern int MTC_ANET_MOBILE_EDGE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_UMTS_get")]
  public static extern int MTC_ANET_MOBILE_UMTS_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_CDMA_get")]
  public static extern int MTC_ANET_MOBILE_CDMA_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_EVDO_0_get")]
  public static extern int MTC_ANET_MOBILE_EVDO_0_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_EVDO_A_get")]
  public static extern int MTC_ANET_MOBILE_EVDO_A_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_1XRTT_get")]
  public static extern int MTC_ANET_MOBILE_1XRTT_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_HSDPA_get")]
  public static extern int MTC_ANET_MOBILE_HSDPA_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_HSUPA_get")]
  public static extern int MTC_ANET_MOBILE_HSUPA_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_HSPA_get")]
  public static extern int MTC_ANET_MOBILE_HSPA_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_IDEN_get")]
  public static extern int MTC_ANET_MOBILE_IDEN_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_EVDO_B_get")]
  public static extern int MTC_ANET_MOBILE_EVDO_B_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_LTE_get")]
  public static extern int MTC_ANET_MOBILE_LTE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_EHRPD_get")]
  public static extern int MTC_ANET_MOBILE_EHRPD_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MOBILE_HSPAP_get")]
  public static extern int MTC_ANET_MOBILE_HSPAP_get();

  /// <summary>
  /// The remaining MTC_ANET values are read the same way as the mobile ones above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_WIFI_get")]
  public static extern int MTC_ANET_WIFI_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_WIMAX_get")]
  public static extern int MTC_ANET_WIMAX_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_BLUETOOTH_get")]
  public static extern int MTC_ANET_BLUETOOTH_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_ETHERNET_get")]
  public static extern int MTC_ANET_ETHERNET_get();

  /// <summary>
  /// This is one more int from native code. Nothing in this class combines it with the other
  /// MTC_ANET values.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ANET_MASK_CATEGORY_get")]
  public static extern int MTC_ANET_MASK_CATEGORY_get();

  /// <summary>
  /// The MTC_ACCOUNT_STATUS getters are int constants read on each call. This class does not relate
  /// them to any function's result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ACCOUNT_STATUS_ERR_get")]
  public static extern int MTC_ACCOUNT_STATUS_ERR_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ACCOUNT_STATUS_NOT_FOUND_get")]
  public static extern int MTC_ACCOUNT_STATUS_NOT_FOUND_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ACCOUNT_STATUS_OFFLINE_get")]
  public static extern int MTC_ACCOUNT_STATUS_OFFLINE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ACCOUNT_STATUS_PUSH_get")]
  public static extern int MTC_ACCOUNT_STATUS_PUSH_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_ACCOUNT_STATUS_ONLINE_get")]
  public static extern int MTC_ACCOUNT_STATUS_ONLINE_get();

  /// <summary>
  /// The string-valued getters start here. Each read allocates a new managed string, so two reads
  /// give distinct objects with equal contents. Compare them with string ==, which tests value
  /// equality, not ReferenceEquals.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_INFO_TERMINAL_VERSION_KEY_get")]
  public static extern string MTC_INFO_TERMINAL_VERSION_KEY_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_INFO_TERMINAL_MODEL_KEY_get")]
  public static extern string MTC_INFO_TERMINAL_MODEL_KEY_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_INFO_TERMINAL_VENDOR_KEY_get")]
  public static extern string MTC_INFO_TERMINAL_VENDOR_KEY_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_INFO_TERMINAL_LANGUAGE_KEY_get")]
  public static extern string MTC_INFO_TERMINAL_LANGUAGE_KEY_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_INFO_SOFTWARE_VERSION_KEY_get")]
  public static extern string MTC_INFO_SOFTWARE_VERSION_KEY_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_INFO_SOFTWARE_VENDOR_KEY_get")]
  public static extern string MTC_INFO_SOFTWARE_VENDOR_KEY_get();

  /// <summary>
  /// This is a string key like the MTC_INFO ones, read and copied on every call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_PUBLIC_PARAM_NOTIFY_KEY_get")]
  public static extern string MTC_PUBLIC_PARAM_NOTIFY_KEY_get();

  /// <summary>
  /// These are ints, but Mtc_CliLogin takes a uint. In an unchecked context a cast keeps the bit
  /// pattern, so -1 becomes 4294967295. In a checked context the same cast throws
  /// OverflowException.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_LOGIN_OPTION_NONE_get")]
  public static extern int MTC_LOGIN_OPTION_NONE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_LOGIN_OPTION_PREEMPTIVE_get")]
  public static extern int MTC_LOGIN_OPTION_PREEMPTIVE_get();

  /// <summary>
  /// The MtcCli key getters return strings, copied from native memory on each call, the same as the
  /// MTC_INFO keys.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliStatusCodeKey_get")]
  public static extern string MtcCliStatusCodeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliReasonKey_get")]
  public static extern string MtcCliReasonKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliExpiresKey_get")]
  public static extern string MtcCliExpiresKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliChangedKey_get")]
  public static extern string MtcCliChangedKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliCookieKey_get")]
  public static extern string MtcCliCookieKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliRandKey_get")]
  public static extern string MtcCliRandKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliAutnKey_get")]
  public static extern string MtcCliAutnKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliUserNameKey_get")]
  public static extern string MtcCliUserNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliStatusKey_get")]
  public static extern string MtcCliStatusKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliActiveEventKey_get")]
  public static extern string MtcCliActiveEventKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliActiveIdKey_get")]
  public static extern string MtcCliActiveIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliBusinessIdKey_get")]
  public static extern string MtcCliBusinessIdKey_get();

  /// <summary>
  /// The entry point keeps the name exactly as written, because binding looks up the export by this
  /// literal text.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliBuinessTargetKey_get")]
  public static extern string MtcCliBuinessTargetKey_get();

  /// <summary>
  /// The notification-name getters run to the end of the class. Each returns a freshly marshaled
  /// string per read.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliProvisionOkNotification_get")]
  public static extern string MtcCliProvisionOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliProvisionDidFailNotification_get")]
  public static extern string MtcCliProvisionDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliLocalLoginOkNotification_get")]
  public static extern string MtcCliLocalLoginOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliLocalDidLogoutNotification_get")]
  public static extern string MtcCliLocalDidLogoutNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliServerLoginOkNotification_get")]
  public static extern string MtcCliServerLoginOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliServerLoginDidFailNotification_get")]
  public static extern string MtcCliServerLoginDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliServerDidLogoutNotification_get")]
  public static extern string MtcCliServerDidLogoutNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliServerLogoutedNotification_get")]
  public static extern string MtcCliServerLogoutedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliReconnectingNotification_get")]
  public static extern string MtcCliReconnectingNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliReconnectOkNotification_get")]
  public static extern string MtcCliReconnectOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliRefreshOkNotification_get")]
  public static extern string MtcCliRefreshOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliRefreshedNotification_get")]
  public static extern string MtcCliRefreshedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliRefreshDidFailNotification_get")]
  public static extern string MtcCliRefreshDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliRefreshFailedNotification_get")]
  public static extern string MtcCliRefreshFailedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliRegisterOkNotification_get")]
  public static extern string MtcCliRegisterOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliRegisterDidFailNotification_get")]
  public static extern string MtcCliRegisterDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliUnRegisterOkNotification_get")]
  public static extern string MtcCliUnRegisterOkNotification_get();

  /// <summary>
  /// These two also return strings, so each read gives a new managed copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliDigestChallengeNotification_get")]
  public static extern string MtcCliDigestChallengeNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliAkaChallengeNotification_get")]
  public static extern string MtcCliAkaChallengeNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliInfoSendOkNotification_get")]
  public static extern string MtcCliInfoSendOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliInfoSendDidFailNotification_get")]
  public static extern string MtcCliInfoSendDidFailNotification_get();

  /// <summary>
  /// These follow the same string-return marshaling as every other notification getter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliAccountQueryOkNotification_get")]
  public static extern string MtcCliAccountQueryOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliAccountQueryDidFailNotification_get")]
  public static extern string MtcCliAccountQueryDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliAbortNotification_get")]
  public static extern string MtcCliAbortNotification_get();

  /// <summary>
  /// This is the last binding in the class and behaves like the other string getters: one native
  /// read, one new managed string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCliActiveNotification_get")]
  public static extern string MtcCliActiveNotification_get();

}

}
