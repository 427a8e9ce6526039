/*
 * Exposes the native conference API to C# as one static class. Every method passes its arguments
 * unchanged to the matching MtcConfPINVOKE entry and returns that entry's result without checking
 * or converting it. The class keeps no state and enforces no order between calls, so the caller
 * supplies cookies, conference numbers, handles and URIs on every call. The static readonly fields
 * are read once from native getters during type initialization, so C# code compares against the
 * flag values and the key, command, property and notification names that the native library
 * reports. Two methods take native function-pointer wrappers and unwrap them with getCPtr before
 * the call.
 */
namespace Zenvato.Mtc {
public class MtcConf {
  /// <summary>
  /// Each call goes back through MtcConfPINVOKE, because nothing is cached here, and the returned
  /// string is handed back as-is.
  /// </summary>
  public static string Mtc_GetJsmVersion() {
    string ret = MtcConfPINVOKE.Mtc_GetJsmVersion();
    return ret;
  }

  /// <summary>
  /// The region string is returned unparsed. The MtcRegionIdKey, MtcRegionNameKey and
  /// MtcRegionDescKey fields below are separate values that this method does not use.
  /// </summary>
  public static string Mtc_ConfGetRegionInfo() {
    string ret = MtcConfPINVOKE.Mtc_ConfGetRegionInfo();
    return ret;
  }

  /// <summary>
  /// The int status is returned unchanged. Nothing here waits for the outcome or links the call to
  /// MtcConfLoadRegionInfoOkNotification or MtcConfLoadRegionInfoDidFailNotification, which are
  /// only names read further down.
  /// </summary>
  public static int Mtc_ConfLoadRegionInfo() {
    int ret = MtcConfPINVOKE.Mtc_ConfLoadRegionInfo();
    return ret;
  }

  /// <summary>
  /// iRegionId is not compared with MTC_CONF_REGION_ID_MIN or MTC_CONF_REGION_ID_MAX here, so any
  /// range check must happen before the call. bVideo is an int rather than a bool and is passed as
  /// given. The uint result has the same type as the iConfId that the per-conference methods below
  /// take.
  /// </summary>
  public static uint Mtc_ConfJoinRoom(int iRegionId, string pcRoomId, uint zCookie, string pcDisplayName, int bVideo, string pcParm) {
    uint ret = MtcConfPINVOKE.Mtc_ConfJoinRoom(iRegionId, pcRoomId, zCookie, pcDisplayName, bVideo, pcParm);
    return ret;
  }

  /// <summary>
  /// This call works like Mtc_ConfJoinRoom but has no display name, video flag or parameter string,
  /// so only region, room id and cookie reach native code.
  /// </summary>
  public static uint Mtc_ConfJoinRoomAsViewer(int iRegionId, string pcRoomId, uint zCookie) {
    uint ret = MtcConfPINVOKE.Mtc_ConfJoinRoomAsViewer(iRegionId, pcRoomId, zCookie);
    return ret;
  }
  /// <summary>
  /// The signature matches Mtc_ConfJoinRoomAsViewer exactly. The two methods differ only in which
  /// MtcConfPINVOKE entry they call, so any difference in behaviour lies in native code.
  /// </summary>
  public static uint Mtc_ConfJoinRoomAsViewerNew(int iRegionId, string pcRoomId, uint zCookie)
  {
      uint ret = MtcConfPINVOKE.Mtc_ConfJoinRoomAsViewerNew(iRegionId, pcRoomId, zCookie);
      return ret;
  }
  /// <summary>
  /// The arguments are the same region, room and cookie as the join calls, but the result is an int
  /// status rather than a uint.
  /// </summary>
  public static int Mtc_ConfQueryRoom(int iRegionId, string pcRoomId, uint zCookie) {
    int ret = MtcConfPINVOKE.Mtc_ConfQueryRoom(iRegionId, pcRoomId, zCookie);
    return ret;
  }

  /// <summary>
  /// zCookie comes before iRegionId here, the reverse of the room-join calls. Swapping an int
  /// variable with a uint variable will not compile, but two literals such as (5, 1, ...) both
  /// convert implicitly, so a swap of literals goes unnoticed.
  /// </summary>
  public static int Mtc_ConfCreateEx(uint zCookie, int iRegionId, string pcTitle, string pcPassword, int bVideo, string pcParm) {
    int ret = MtcConfPINVOKE.Mtc_ConfCreateEx(zCookie, iRegionId, pcTitle, pcPassword, bVideo, pcParm);
    return ret;
  }

  /// <summary>
  /// iConfNo is an int, not the uint iConfId that the per-conference methods take. The wrapper does
  /// not convert between the two kinds of number.
  /// </summary>
  public static int Mtc_ConfQuery(uint zCookie, int iConfNo) {
    int ret = MtcConfPINVOKE.Mtc_ConfQuery(zCookie, iConfNo);
    return ret;
  }

  /// <summary>
  /// qwStartTs and qwDuration are ulong, so a negative long must be cast and wraps. In the default
  /// unchecked context, (ulong)(-1L) becomes 18446744073709551615 and reaches native code as that
  /// value. This code does not fix their units.
  /// </summary>
  public static int Mtc_ConfReserve(uint zCookie, int iRegionId, ulong qwStartTs, ulong qwDuration, string pcTitle, int bVideo, string pcParm) {
    int ret = MtcConfPINVOKE.Mtc_ConfReserve(zCookie, iRegionId, qwStartTs, qwDuration, pcTitle, bVideo, pcParm);
    return ret;
  }

  /// <summary>
  /// Takes the same int iConfNo as Mtc_ConfQuery, together with the cookie, and returns the native
  /// status as given.
  /// </summary>
  public static int Mtc_ConfCancelReservation(uint zCookie, int iConfNo) {
    int ret = MtcConfPINVOKE.Mtc_ConfCancelReservation(zCookie, iConfNo);
    return ret;
  }

  /// <summary>
  /// iRoles is a uint while the MTC_CONF_ROLE_* fields are int, so callers must combine and cast,
  /// for example (uint)(MTC_CONF_ROLE_SENDER | MTC_CONF_ROLE_PARTP). For non-negative values that
  /// cast keeps every bit. In this method pcDisplayName comes before iRoles and pcPassword comes
  /// last.
  /// </summary>
  public static uint Mtc_ConfJoinEx(string pcUri, uint zCookie, string pcDisplayName, uint iRoles, string pcPassword) {
    uint ret = MtcConfPINVOKE.Mtc_ConfJoinEx(pcUri, zCookie, pcDisplayName, iRoles, pcPassword);
    return ret;
  }

  /// <summary>
  /// Mtc_ConfJoin has no display name, and its order differs from Mtc_ConfJoinEx: pcPassword comes
  /// third and pcParm last. All of these are strings, so mixing up the two positional orders still
  /// compiles and sends the wrong text.
  /// </summary>
  public static uint Mtc_ConfJoin(string pcUri, uint zCookie, string pcPassword, uint iRoles, string pcParm) {
    uint ret = MtcConfPINVOKE.Mtc_ConfJoin(pcUri, zCookie, pcPassword, iRoles, pcParm);
    return ret;
  }

  /// <summary>
  /// No roles argument is passed here, unlike Mtc_ConfJoinEx and Mtc_ConfJoin. Only URI, cookie and
  /// password reach native code.
  /// </summary>
  public static uint Mtc_ConfJoinAsViewer(string pcUri, uint zCookie, string pcPassword) {
    uint ret = MtcConfPINVOKE.Mtc_ConfJoinAsViewer(pcUri, zCookie, pcPassword);
    return ret;
  }

  /// <summary>
  /// The user URI and the text pass through unmodified. No length check or escaping is done in C#.
  /// </summary>
  public static int Mtc_ConfSendText(uint iConfId, string pcUserUri, string pcText) {
    int ret = MtcConfPINVOKE.Mtc_ConfSendText(iConfId, pcUserUri, pcText);
    return ret;
  }

  /// <summary>
  /// pcType and pcContent are plain strings that are neither serialised nor validated here, so the
  /// caller owns any structure inside them.
  /// </summary>
  public static int Mtc_ConfSendData(uint iConfId, string pcUserUri, string pcType, string pcContent) {
    int ret = MtcConfPINVOKE.Mtc_ConfSendData(iConfId, pcUserUri, pcType, pcContent);
    return ret;
  }

  /// <summary>
  /// Unlike Mtc_ConfSendData, this takes no user URI, so the call names no single recipient.
  /// </summary>
  public static int Mtc_ConfSendBypassData(uint iConfId, string pcType, string pcContent) {
    int ret = MtcConfPINVOKE.Mtc_ConfSendBypassData(iConfId, pcType, pcContent);
    return ret;
  }

  /// <summary>
  /// The wrapper keeps no record of joined conferences, so a stale or repeated iConfId is forwarded
  /// like any other. The native status comes back unchanged.
  /// </summary>
  public static int Mtc_ConfLeave(uint iConfId) {
    int ret = MtcConfPINVOKE.Mtc_ConfLeave(iConfId);
    return ret;
  }

  /// <summary>
  /// Invites one URI per call. Nothing here loops over several users, so the caller repeats the
  /// call for each one.
  /// </summary>
  public static int Mtc_ConfInviteUser(uint iConfId, string pcUserUri) {
    int ret = MtcConfPINVOKE.Mtc_ConfInviteUser(iConfId, pcUserUri);
    return ret;
  }

  /// <summary>
  /// The conference is given by pcUri rather than by a uint iConfId, alongside the user URI and a
  /// free-text reason string.
  /// </summary>
  public static int Mtc_ConfDeclineInvite(string pcUri, string pcUserUri, string pcReason) {
    int ret = MtcConfPINVOKE.Mtc_ConfDeclineInvite(pcUri, pcUserUri, pcReason);
    return ret;
  }

  /// <summary>
  /// Has the same shape as Mtc_ConfInviteUser, a conference id plus one user URI, and the wrapper
  /// checks neither.
  /// </summary>
  public static int Mtc_ConfKickUser(uint iConfId, string pcUserUri) {
    int ret = MtcConfPINVOKE.Mtc_ConfKickUser(iConfId, pcUserUri);
    return ret;
  }

  /// <summary>
  /// pcJson is handed over as a raw string. Its content is not parsed or checked on the C# side.
  /// </summary>
  public static int Mtc_ConfImportCandidate(uint iConfId, string pcJson) {
    int ret = MtcConfPINVOKE.Mtc_ConfImportCandidate(iConfId, pcJson);
    return ret;
  }

  /// <summary>
  /// Mixes the pcUri and zCookie style of the join calls with a user id string, and takes no
  /// iConfId.
  /// </summary>
  public static int Mtc_ConfCandidateReject(string pcUri, uint zCookie, string pcUserId) {
    int ret = MtcConfPINVOKE.Mtc_ConfCandidateReject(pcUri, zCookie, pcUserId);
    return ret;
  }

  /// <summary>
  /// The capture name string is passed unchanged. The wrapper does not check that the named device
  /// exists.
  /// </summary>
  public static int Mtc_ConfSetVideoCapture(uint iConfId, string pcName) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetVideoCapture(iConfId, pcName);
    return ret;
  }

  /// <summary>
  /// Takes the same (iConfId, pcName) pair as Mtc_ConfSetVideoCapture. Nothing here checks that the
  /// name being closed was set before.
  /// </summary>
  public static int Mtc_ConfCloseVideoCapture(uint iConfId, string pcName) {
    int ret = MtcConfPINVOKE.Mtc_ConfCloseVideoCapture(iConfId, pcName);
    return ret;
  }

  /// <summary>
  /// iPattern is a uint and pcConfig is a string. Both cross unchanged, and neither is validated
  /// here against the composite-mode fields below.
  /// </summary>
  public static int Mtc_ConfSetVideoCaptureLayout(uint iConfId, uint iPattern, string pcConfig) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetVideoCaptureLayout(iConfId, iPattern, pcConfig);
    return ret;
  }

  /// <summary>
  /// Has the same shape as Mtc_ConfSetVideoCapture, a conference id and a name, returning the
  /// native status.
  /// </summary>
  public static int Mtc_ConfSetScreenCapture(uint iConfId, string pcName) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetScreenCapture(iConfId, pcName);
    return ret;
  }

  /// <summary>
  /// bLoop and bMixWithMic are separate int flags rather than bools, passed exactly as the caller
  /// gives them.
  /// </summary>
  public static int Mtc_ConfSetFileAsMicrophone(uint iConfId, string pcName, int bLoop, int bMixWithMic) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetFileAsMicrophone(iConfId, pcName, bLoop, bMixWithMic);
    return ret;
  }

  /// <summary>
  /// Takes no conference id, only a file name. It and Mtc_ConfCloseFile are the only methods whose
  /// sole parameter is pcName.
  /// </summary>
  public static int Mtc_ConfOpenFileAsCamera(string pcName) {
    int ret = MtcConfPINVOKE.Mtc_ConfOpenFileAsCamera(pcName);
    return ret;
  }

  /// <summary>
  /// Returns void, so the caller gets no status back from closing a file.
  /// </summary>
  public static void Mtc_ConfCloseFile(string pcName) {
    MtcConfPINVOKE.Mtc_ConfCloseFile(pcName);
  }

  /// <summary>
  /// fAspectRatio is a float, so write the ratio with float division. 16f / 9f gives about
  /// 1.7777778, but 16 / 9 is integer division, gives 1, and arrives as 1.0.
  /// </summary>
  public static int Mtc_ConfSetAdaptiveAspect(uint iConfId, int bEnable, float fAspectRatio) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetAdaptiveAspect(iConfId, bEnable, fAspectRatio);
    return ret;
  }

  /// <summary>
  /// Forwards a user URI and a parameter string for the conference. Neither is checked here.
  /// </summary>
  public static int Mtc_ConfSetScreenUser(uint iConfId, string pcUserUri, string pcParam) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetScreenUser(iConfId, pcUserUri, pcParam);
    return ret;
  }

  /// <summary>
  /// iMediaOption is a uint while the MTC_CONF_MEDIA_* fields are int, so a call needs a cast such
  /// as (uint)MTC_CONF_MEDIA_AUDIO.
  /// </summary>
  public static int Mtc_ConfStartSend(uint iConfId, uint iMediaOption) {
    int ret = MtcConfPINVOKE.Mtc_ConfStartSend(iConfId, iMediaOption);
    return ret;
  }

  /// <summary>
  /// Has the same signature as Mtc_ConfStartSend. Nothing tracks whether sending was started, so a
  /// stop without a start still reaches native code.
  /// </summary>
  public static int Mtc_ConfStopSend(uint iConfId, uint iMediaOption) {
    int ret = MtcConfPINVOKE.Mtc_ConfStopSend(iConfId, iMediaOption);
    return ret;
  }

  /// <summary>
  /// Shares the signature of Mtc_ConfStartSend and needs the same uint cast for the media option.
  /// </summary>
  public static int Mtc_ConfStartSendAll(uint iConfId, uint iMediaOption) {
    int ret = MtcConfPINVOKE.Mtc_ConfStartSendAll(iConfId, iMediaOption);
    return ret;
  }

  /// <summary>
  /// Mirrors Mtc_ConfStartSendAll with the same argument. No pairing between the two is enforced
  /// here.
  /// </summary>
  public static int Mtc_ConfStopSendAll(uint iConfId, uint iMediaOption) {
    int ret = MtcConfPINVOKE.Mtc_ConfStopSendAll(iConfId, iMediaOption);
    return ret;
  }

  /// <summary>
  /// Takes only the conference id and returns the native status.
  /// </summary>
  public static int Mtc_ConfStartCdn(uint iConfId) {
    int ret = MtcConfPINVOKE.Mtc_ConfStartCdn(iConfId);
    return ret;
  }

  /// <summary>
  /// The stop counterpart to Mtc_ConfStartCdn. Nothing here tracks whether CDN output was started.
  /// </summary>
  public static int Mtc_ConfStopCdn(uint iConfId) {
    int ret = MtcConfPINVOKE.Mtc_ConfStopCdn(iConfId);
    return ret;
  }

  /// <summary>
  /// iMask and iValue are both uint, while the role mask fields such as MTC_CONF_ROLE_SERVICE_MASK
  /// are int, so callers cast, for example (uint)MTC_CONF_ROLE_DELIVERY_MASK. Both values pass
  /// through unmodified.
  /// </summary>
  public static int Mtc_ConfSetRole(uint iConfId, string pcUserUri, uint iMask, uint iValue) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetRole(iConfId, pcUserUri, iMask, iValue);
    return ret;
  }

  /// <summary>
  /// Takes no user URI, unlike Mtc_ConfSetRole. The result is a uint, so a test against an int role
  /// needs a cast, for example (Mtc_ConfGetRole(id) &amp; (uint)MTC_CONF_ROLE_OWNER) != 0.
  /// </summary>
  public static uint Mtc_ConfGetRole(uint iConfId) {
    uint ret = MtcConfPINVOKE.Mtc_ConfGetRole(iConfId);
    return ret;
  }

  /// <summary>
  /// Has the same shape as Mtc_ConfSetRole. The MTC_CONF_STATE_* fields are int and need casting to
  /// uint for iMask and iValue.
  /// </summary>
  public static int Mtc_ConfSetState(uint iConfId, string pcUserUri, uint iMask, uint iValue) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetState(iConfId, pcUserUri, iMask, iValue);
    return ret;
  }

  /// <summary>
  /// pcCmd is a free string, and the MtcConfCmd* fields below are string values the caller can
  /// pass. Nothing here restricts pcCmd to those values.
  /// </summary>
  public static int Mtc_ConfCommand(uint iConfId, string pcCmd, string pcParm) {
    int ret = MtcConfPINVOKE.Mtc_ConfCommand(iConfId, pcCmd, pcParm);
    return ret;
  }

  /// <summary>
  /// The property value is returned as a string whatever it represents. Converting it to a number
  /// is left to the caller.
  /// </summary>
  public static string Mtc_ConfGetProp(uint iConfId, string pcName) {
    string ret = MtcConfPINVOKE.Mtc_ConfGetProp(iConfId, pcName);
    return ret;
  }

  /// <summary>
  /// The value is always sent as a string, so numbers must be formatted by the caller before the
  /// call.
  /// </summary>
  public static int Mtc_ConfSetProp(uint iConfId, string pcName, string pcValue) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetProp(iConfId, pcName, pcValue);
    return ret;
  }

  /// <summary>
  /// Returns the count as a uint on its own, separate from the participant list string from
  /// Mtc_ConfGetAllPartp. The two come from different native calls.
  /// </summary>
  public static uint Mtc_ConfGetPartpCount(uint iConfId) {
    uint ret = MtcConfPINVOKE.Mtc_ConfGetPartpCount(iConfId);
    return ret;
  }

  /// <summary>
  /// The participant list is returned as one unparsed string.
  /// </summary>
  public static string Mtc_ConfGetAllPartp(uint iConfId) {
    string ret = MtcConfPINVOKE.Mtc_ConfGetAllPartp(iConfId);
    return ret;
  }

  /// <summary>
  /// Returns one participant's data for the given user URI as an unparsed string.
  /// </summary>
  public static string Mtc_ConfGetPartpProp(uint iConfId, string pcUserUri) {
    string ret = MtcConfPINVOKE.Mtc_ConfGetPartpProp(iConfId, pcUserUri);
    return ret;
  }

  /// <summary>
  /// pcName is a plain string. The MTC_CONF_STS_* fields below have that type and can be passed,
  /// and pcParm is forwarded alongside.
  /// </summary>
  public static string Mtc_ConfGetStatistics(uint iConfId, string pcName, string pcParm) {
    string ret = MtcConfPINVOKE.Mtc_ConfGetStatistics(iConfId, pcName, pcParm);
    return ret;
  }

  /// <summary>
  /// Takes no conference id, so this setting is not scoped to one conference by the wrapper.
  /// </summary>
  public static int Mtc_ConfDspSetSpkScale(int iScale) {
    int ret = MtcConfPINVOKE.Mtc_ConfDspSetSpkScale(iScale);
    return ret;
  }

  /// <summary>
  /// Takes no conference id, and iMode is an int passed as given.
  /// </summary>
  public static int Mtc_ConfDspSetAecMode(int iMode) {
    int ret = MtcConfPINVOKE.Mtc_ConfDspSetAecMode(iMode);
    return ret;
  }

  /// <summary>
  /// Returns the statistics string unparsed. Any format the name suggests is not checked here.
  /// </summary>
  public static string Mtc_ConfGetJsonStats(uint iConfId) {
    string ret = MtcConfPINVOKE.Mtc_ConfGetJsonStats(iConfId);
    return ret;
  }

  /// <summary>
  /// Has the same shape as Mtc_ConfGetJsonStats but calls a different native entry.
  /// </summary>
  public static string Mtc_ConfGetEventJsonStats(uint iConfId) {
    string ret = MtcConfPINVOKE.Mtc_ConfGetEventJsonStats(iConfId);
    return ret;
  }

  /// <summary>
  /// Returns the list as one string, which the caller must split or parse.
  /// </summary>
  public static string Mtc_ConfGetAudioMutedUserList(uint iConfId) {
    string ret = MtcConfPINVOKE.Mtc_ConfGetAudioMutedUserList(iConfId);
    return ret;
  }

  /// <summary>
  /// iTestType is a uint while MTC_CONF_TEST_MIC and MTC_CONF_TEST_SPK are int, so a call reads
  /// Mtc_ConfTestStart((uint)MTC_CONF_TEST_MIC, file).
  /// </summary>
  public static int Mtc_ConfTestStart(uint iTestType, string pcFilename) {
    int ret = MtcConfPINVOKE.Mtc_ConfTestStart(iTestType, pcFilename);
    return ret;
  }

  /// <summary>
  /// Stops the test type given. Nothing here checks that a matching Mtc_ConfTestStart ran.
  /// </summary>
  public static int Mtc_ConfTestStop(uint iTestType) {
    int ret = MtcConfPINVOKE.Mtc_ConfTestStop(iTestType);
    return ret;
  }

  /// <summary>
  /// Takes no arguments and returns the native int level unscaled.
  /// </summary>
  public static int Mtc_ConfDspGetSpkLevel() {
    int ret = MtcConfPINVOKE.Mtc_ConfDspGetSpkLevel();
    return ret;
  }

  /// <summary>
  /// Like Mtc_ConfDspGetSpkLevel, but for the microphone side.
  /// </summary>
  public static int Mtc_ConfDspGetMicLevel() {
    int ret = MtcConfPINVOKE.Mtc_ConfDspGetMicLevel();
    return ret;
  }

  /// <summary>
  /// Returns the mute state as an int rather than a bool.
  /// </summary>
  public static int Mtc_ConfGetSpkMute(uint iConfId) {
    int ret = MtcConfPINVOKE.Mtc_ConfGetSpkMute(iConfId);
    return ret;
  }

  /// <summary>
  /// bMute is an int flag passed unchanged.
  /// </summary>
  public static int Mtc_ConfSetSpkMute(uint iConfId, int bMute) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetSpkMute(iConfId, bMute);
    return ret;
  }

  /// <summary>
  /// Returns an int mute state for the microphone of the given conference.
  /// </summary>
  public static int Mtc_ConfGetMicMute(uint iConfId) {
    int ret = MtcConfPINVOKE.Mtc_ConfGetMicMute(iConfId);
    return ret;
  }

  /// <summary>
  /// Same pattern as Mtc_ConfSetSpkMute, but for the microphone.
  /// </summary>
  public static int Mtc_ConfSetMicMute(uint iConfId, int bMute) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetMicMute(iConfId, bMute);
    return ret;
  }

  /// <summary>
  /// A global DSP switch with no conference id, taking an int flag.
  /// </summary>
  public static int Mtc_ConfDspSetEnable(int bEnable) {
    int ret = MtcConfPINVOKE.Mtc_ConfDspSetEnable(bEnable);
    return ret;
  }

  /// <summary>
  /// ucMode is a byte, so an int wider than 0 to 255 must be cast and is truncated. In an unchecked
  /// context, (byte)300 gives 44. This transmit-side call takes no conference id.
  /// </summary>
  public static int Mtc_ConfDspSetTxAnr(int bEnable, byte ucMode) {
    int ret = MtcConfPINVOKE.Mtc_ConfDspSetTxAnr(bEnable, ucMode);
    return ret;
  }

  /// <summary>
  /// Unlike Mtc_ConfDspSetTxAnr, this takes an iConfId, with the same byte truncation on ucMode.
  /// </summary>
  public static int Mtc_ConfDspSetRxAnr(uint iConfId, int bEnable, byte ucMode) {
    int ret = MtcConfPINVOKE.Mtc_ConfDspSetRxAnr(iConfId, bEnable, ucMode);
    return ret;
  }

  /// <summary>
  /// All seven limits are ints passed in order, and the method returns void, so a rejected value
  /// gives the caller no status. bSend is an int flag like the others.
  /// </summary>
  public static void Mtc_ConfSetNetworkLimits(int delay, int jitter, int lost, int outOfOrder, int bandWidth, int maxBufferLen, int bSend) {
    MtcConfPINVOKE.Mtc_ConfSetNetworkLimits(delay, jitter, lost, outOfOrder, bandWidth, maxBufferLen, bSend);
  }

  /// <summary>
  /// Accepts only the SWIG wrapper of a native function pointer, not a C# delegate. getCPtr unwraps
  /// it into the handle that the interop layer takes.
  /// </summary>
  public static int Mtc_ConfSetPlayoutFilter(uint iConfId, SWIGTYPE_p_f_p_q_const__char_p_void_int_int_int__void pfnFilter) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetPlayoutFilter(iConfId, SWIGTYPE_p_f_p_q_const__char_p_void_int_int_int__void.getCPtr(pfnFilter));
    return ret;
  }

  /// <summary>
  /// Uses the same unwrapping as Mtc_ConfSetPlayoutFilter but takes no conference id, so the layout
  /// callback is not scoped to one conference here.
  /// </summary>
  public static int Mtc_ConfSetLayout(SWIGTYPE_p_f_int_int_a___tagMTC_CONF_LAYOUT_ITEM_int_int__int pfnLayout) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetLayout(SWIGTYPE_p_f_int_int_a___tagMTC_CONF_LAYOUT_ITEM_int_int__int.getCPtr(pfnLayout));
    return ret;
  }

  /// <summary>
  /// Takes a string instead of the function-pointer wrapper that Mtc_ConfSetLayout takes, and does
  /// not parse it.
  /// </summary>
  public static int Mtc_ConfSetLayoutEx(string pcInfo) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetLayoutEx(pcInfo);
    return ret;
  }

  /// <summary>
  /// Passes the user URI and new display name unchanged and returns the native status.
  /// </summary>
  public static int Mtc_ConfChangeDisplayName(uint iConfId, string pcUserUri, string pcDisplayName) {
    int ret = MtcConfPINVOKE.Mtc_ConfChangeDisplayName(iConfId, pcUserUri, pcDisplayName);
    return ret;
  }

  /// <summary>
  /// Starts video forwarding for one user URI. Each forwarding start has a matching stop with
  /// identical parameters.
  /// </summary>
  public static int Mtc_ConfStartForwardVideo(uint iConfId, string pcUserUri) {
    int ret = MtcConfPINVOKE.Mtc_ConfStartForwardVideo(iConfId, pcUserUri);
    return ret;
  }

  /// <summary>
  /// The wrapper does not track forwarding, so stopping a user never started is still forwarded.
  /// </summary>
  public static int Mtc_ConfStopForwardVideo(uint iConfId, string pcUserUri) {
    int ret = MtcConfPINVOKE.Mtc_ConfStopForwardVideo(iConfId, pcUserUri);
    return ret;
  }

  /// <summary>
  /// Audio counterpart to Mtc_ConfStartForwardVideo, with the same two arguments.
  /// </summary>
  public static int Mtc_ConfStartForwardAudio(uint iConfId, string pcUserUri) {
    int ret = MtcConfPINVOKE.Mtc_ConfStartForwardAudio(iConfId, pcUserUri);
    return ret;
  }

  /// <summary>
  /// Stops audio forwarding for one user URI, with no check on prior state.
  /// </summary>
  public static int Mtc_ConfStopForwardAudio(uint iConfId, string pcUserUri) {
    int ret = MtcConfPINVOKE.Mtc_ConfStopForwardAudio(iConfId, pcUserUri);
    return ret;
  }

  /// <summary>
  /// Takes only the conference id and returns the native status.
  /// </summary>
  public static int Mtc_ConfStartVideo(uint iConfId) {
    int ret = MtcConfPINVOKE.Mtc_ConfStartVideo(iConfId);
    return ret;
  }

  /// <summary>
  /// Pairs with Mtc_ConfStartVideo by name only. No state links the two here.
  /// </summary>
  public static int Mtc_ConfStopVideo(uint iConfId) {
    int ret = MtcConfPINVOKE.Mtc_ConfStopVideo(iConfId);
    return ret;
  }

  /// <summary>
  /// Takes only the conference id and returns the native status.
  /// </summary>
  public static int Mtc_ConfStartAudio(uint iConfId) {
    int ret = MtcConfPINVOKE.Mtc_ConfStartAudio(iConfId);
    return ret;
  }

  /// <summary>
  /// Pairs with Mtc_ConfStartAudio by name only. The wrapper holds no flag for it.
  /// </summary>
  public static int Mtc_ConfStopAudio(uint iConfId) {
    int ret = MtcConfPINVOKE.Mtc_ConfStopAudio(iConfId);
    return ret;
  }

  /// <summary>
  /// bSubscribe is an int flag for the whole conference, with no user URI.
  /// </summary>
  public static int Mtc_ConfSubscribeAudio(uint iConfId, int bSubscribe) {
    int ret = MtcConfPINVOKE.Mtc_ConfSubscribeAudio(iConfId, bSubscribe);
    return ret;
  }

  /// <summary>
  /// Per-user form of Mtc_ConfSubscribeAudio, taking a user URI in addition to the int flag.
  /// </summary>
  public static int Mtc_ConfSubscribeUserAudio(uint iConfId, string pcUserUri, int bSubscribe) {
    int ret = MtcConfPINVOKE.Mtc_ConfSubscribeUserAudio(iConfId, pcUserUri, bSubscribe);
    return ret;
  }

  /// <summary>
  /// bMerge is an int flag passed as given.
  /// </summary>
  public static int Mtc_ConfSetMergeCapture(uint iConfId, int bMerge) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetMergeCapture(iConfId, bMerge);
    return ret;
  }

  /// <summary>
  /// iValue is a uint passed unchanged. Its unit is not fixed by this code.
  /// </summary>
  public static int Mtc_ConfSetMergeKeyInterval(uint iConfId, uint iValue) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetMergeKeyInterval(iConfId, iValue);
    return ret;
  }

  /// <summary>
  /// Names one user URI in the conference and returns the native status.
  /// </summary>
  public static int Mtc_ConfSetPlayer(uint iConfId, string pcUserUri) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetPlayer(iConfId, pcUserUri);
    return ret;
  }

  /// <summary>
  /// Same shape as Mtc_ConfSetPlayer. Nothing here checks the caller's own role first.
  /// </summary>
  public static int Mtc_ConfSetOwner(uint iConfId, string pcUserUri) {
    int ret = MtcConfPINVOKE.Mtc_ConfSetOwner(iConfId, pcUserUri);
    return ret;
  }

  /// <summary>
  /// Takes a cookie and an info string and no conference id. The outcome is only returned as an int
  /// here.
  /// </summary>
  public static int Mtc_ConfQueryRecord(uint zCookie, string pcInfo) {
    int ret = MtcConfPINVOKE.Mtc_ConfQueryRecord(zCookie, pcInfo);
    return ret;
  }

  /// <summary>
  /// The region id bounds are ints matching the iRegionId parameters. Because they are static
  /// readonly and not const, they cannot serve as switch case labels or attribute arguments, so
  /// comparisons use if and ==.
  /// </summary>
  public readonly static int MTC_CONF_REGION_ID_MIN = MtcConfPINVOKE.MTC_CONF_REGION_ID_MIN_get();
  public readonly static int MTC_CONF_REGION_ID_MAX = MtcConfPINVOKE.MTC_CONF_REGION_ID_MAX_get();
  public readonly static int MTC_CONF_REGION_ID_DEFAULT = MtcConfPINVOKE.MTC_CONF_REGION_ID_DEFAULT_get();
  /// <summary>
  /// The state values are ints, while Mtc_ConfSetState takes uint, so they are cast at the call.
  /// They can be combined with | and &amp; as ints before casting.
  /// </summary>
  public readonly static int MTC_CONF_STATE_INVALID = MtcConfPINVOKE.MTC_CONF_STATE_INVALID_get();
  public readonly static int MTC_CONF_STATE_FWD_VIDEO = MtcConfPINVOKE.MTC_CONF_STATE_FWD_VIDEO_get();
  public readonly static int MTC_CONF_STATE_FWD_AUDIO = MtcConfPINVOKE.MTC_CONF_STATE_FWD_AUDIO_get();
  public readonly static int MTC_CONF_STATE_VIDEO = MtcConfPINVOKE.MTC_CONF_STATE_VIDEO_get();
  public readonly static int MTC_CONF_STATE_AUDIO = MtcConfPINVOKE.MTC_CONF_STATE_AUDIO_get();
  public readonly static int MTC_CONF_STATE_CDN_PUSH = MtcConfPINVOKE.MTC_CONF_STATE_CDN_PUSH_get();
  public readonly static int MTC_CONF_STATE_DELIVERY_IVR = MtcConfPINVOKE.MTC_CONF_STATE_DELIVERY_IVR_get();
  public readonly static int MTC_CONF_STATE_DELIVERY_REC = MtcConfPINVOKE.MTC_CONF_STATE_DELIVERY_REC_get();
  public readonly static int MTC_CONF_STATE_DELIVERY_SIP_ALERTING = MtcConfPINVOKE.MTC_CONF_STATE_DELIVERY_SIP_ALERTING_get();
  public readonly static int MTC_CONF_STATE_DELIVERY_SIP_TALKING = MtcConfPINVOKE.MTC_CONF_STATE_DELIVERY_SIP_TALKING_get();
  /// <summary>
  /// These masks are read like the other flags. Applying one with &amp; to a state value keeps only
  /// the bits the native library put in that mask.
  /// </summary>
  public readonly static int MTC_CONF_STATE_SERVICE_MASK = MtcConfPINVOKE.MTC_CONF_STATE_SERVICE_MASK_get();
  public readonly static int MTC_CONF_STATE_DELIVERY_MASK = MtcConfPINVOKE.MTC_CONF_STATE_DELIVERY_MASK_get();
  /// <summary>
  /// Role values are ints, while the role parameters and Mtc_ConfGetRole use uint, so every use
  /// across that boundary needs a cast.
  /// </summary>
  public readonly static int MTC_CONF_ROLE_VIEWER = MtcConfPINVOKE.MTC_CONF_ROLE_VIEWER_get();
  public readonly static int MTC_CONF_ROLE_SENDER = MtcConfPINVOKE.MTC_CONF_ROLE_SENDER_get();
  public readonly static int MTC_CONF_ROLE_ACTOR = MtcConfPINVOKE.MTC_CONF_ROLE_ACTOR_get();
  public readonly static int MTC_CONF_ROLE_PLAYER = MtcConfPINVOKE.MTC_CONF_ROLE_PLAYER_get();
  public readonly static int MTC_CONF_ROLE_PARTP = MtcConfPINVOKE.MTC_CONF_ROLE_PARTP_get();
  public readonly static int MTC_CONF_ROLE_OWNER = MtcConfPINVOKE.MTC_CONF_ROLE_OWNER_get();
  public readonly static int MTC_CONF_ROLE_DELIVERY_IRC = MtcConfPINVOKE.MTC_CONF_ROLE_DELIVERY_IRC_get();
  public readonly static int MTC_CONF_ROLE_DELIVERY_WEBRTC = MtcConfPINVOKE.MTC_CONF_ROLE_DELIVERY_WEBRTC_get();
  public readonly static int MTC_CONF_ROLE_DELIVERY_PSTN = MtcConfPINVOKE.MTC_CONF_ROLE_DELIVERY_PSTN_get();
  public readonly static int MTC_CONF_ROLE_DELIVERY_MCU = MtcConfPINVOKE.MTC_CONF_ROLE_DELIVERY_MCU_get();
  /// <summary>
  /// As with the state masks, these come from native getters. Callers apply them with &amp; rather
  /// than assuming particular bit positions.
  /// </summary>
  public readonly static int MTC_CONF_ROLE_SERVICE_MASK = MtcConfPINVOKE.MTC_CONF_ROLE_SERVICE_MASK_get();
  public readonly static int MTC_CONF_ROLE_DELIVERY_MASK = MtcConfPINVOKE.MTC_CONF_ROLE_DELIVERY_MASK_get();
  /// <summary>
  /// Media option values are int, so a cast to uint is needed for Mtc_ConfStartSend and the related
  /// send methods.
  /// </summary>
  public readonly static int MTC_CONF_MEDIA_AUDIO = MtcConfPINVOKE.MTC_CONF_MEDIA_AUDIO_get();
  public readonly static int MTC_CONF_MEDIA_VIDEO = MtcConfPINVOKE.MTC_CONF_MEDIA_VIDEO_get();
  public readonly static int MTC_CONF_MEDIA_ALL = MtcConfPINVOKE.MTC_CONF_MEDIA_ALL_get();
  /// <summary>
  /// Render state values are read from native code and can be compared only with ==, not used as
  /// case labels.
  /// </summary>
  public readonly static int MTC_CONF_RENDER_STATE_NORMAL = MtcConfPINVOKE.MTC_CONF_RENDER_STATE_NORMAL_get();
  public readonly static int MTC_CONF_RENDER_STATE_BLOCKED = MtcConfPINVOKE.MTC_CONF_RENDER_STATE_BLOCKED_get();
  public readonly static int MTC_CONF_RENDER_STATE_PAUSED = MtcConfPINVOKE.MTC_CONF_RENDER_STATE_PAUSED_get();
  /// <summary>
  /// Two view-mode values, read at type initialization like every field here.
  /// </summary>
  public readonly static int MTC_CONF_MODE_VIEW_FREEDOM = MtcConfPINVOKE.MTC_CONF_MODE_VIEW_FREEDOM_get();
  public readonly static int MTC_CONF_MODE_VIEW_UNIFORMITY = MtcConfPINVOKE.MTC_CONF_MODE_VIEW_UNIFORMITY_get();
  /// <summary>
  /// Three quality grades, all ints from native getters.
  /// </summary>
  public readonly static int MTC_CONF_QUALITY_GRADE_JUNIOR = MtcConfPINVOKE.MTC_CONF_QUALITY_GRADE_JUNIOR_get();
  public readonly static int MTC_CONF_QUALITY_GRADE_MIDDLE = MtcConfPINVOKE.MTC_CONF_QUALITY_GRADE_MIDDLE_get();
  public readonly static int MTC_CONF_QUALITY_GRADE_HIGH = MtcConfPINVOKE.MTC_CONF_QUALITY_GRADE_HIGH_get();
  /// <summary>
  /// Five PS values, all read once and fixed afterwards.
  /// </summary>
  public readonly static int MTC_CONF_PS_OFF = MtcConfPINVOKE.MTC_CONF_PS_OFF_get();
  public readonly static int MTC_CONF_PS_MIN = MtcConfPINVOKE.MTC_CONF_PS_MIN_get();
  public readonly static int MTC_CONF_PS_SMALL = MtcConfPINVOKE.MTC_CONF_PS_SMALL_get();
  public readonly static int MTC_CONF_PS_LARGE = MtcConfPINVOKE.MTC_CONF_PS_LARGE_get();
  public readonly static int MTC_CONF_PS_MAX = MtcConfPINVOKE.MTC_CONF_PS_MAX_get();
  /// <summary>
  /// The composite mode values are plain ints. Nothing in this class checks them against iPattern
  /// in Mtc_ConfSetVideoCaptureLayout.
  /// </summary>
  public readonly static int MTC_CONF_COMPOSITE_MODE_SCREEN = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_SCREEN_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_PLATFORM = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_PLATFORM_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_SPEAKER = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_SPEAKER_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_LAYOUT = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_LAYOUT_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_INTELLEGENCE = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_INTELLEGENCE_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_SCREENSHARING = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_SCREENSHARING_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_FREE_LAYOUT_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_FREE_LAYOUT_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_RECT_LAYOUT_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_RECT_LAYOUT_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX2_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_BIG_SMALLX2_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX3_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_BIG_SMALLX3_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX4_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_BIG_SMALLX4_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX5_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_BIG_SMALLX5_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX6_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_BIG_SMALLX6_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX7_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_BIG_SMALLX7_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX8_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_BIG_SMALLX8_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX9_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_BIG_SMALLX9_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX10_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_BIG_SMALLX10_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_BIG_SMALL_TOP_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_BIG_SMALL_TOP_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_BIG_SMALL_BOTTOM_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_BIG_SMALL_BOTTOM_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_DIVIDE_LAYOUT_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_DIVIDE_LAYOUT_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_DIVIDE_LAYOUT_NOANGLE_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_DIVIDE_LAYOUT_NOANGLE_I_get();
  public readonly static int MTC_CONF_COMPOSITE_SCREENSHARE_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_SCREENSHARE_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_PLATFORM_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_PLATFORM_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_PLATFORM_COVER_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_PLATFORM_COVER_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_SPEAKER_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_SPEAKER_I_get();
  public readonly static int MTC_CONF_COMPOSITE_MODE_WITHOUT_SCREENSHARE_I = MtcConfPINVOKE.MTC_CONF_COMPOSITE_MODE_WITHOUT_SCREENSHARE_I_get();
  /// <summary>
  /// Canvas mode values, read once from native code and fixed after type initialization.
  /// </summary>
  public readonly static int MTC_CONF_CANVAS_MODE_LANDSCAPE = MtcConfPINVOKE.MTC_CONF_CANVAS_MODE_LANDSCAPE_get();
  public readonly static int MTC_CONF_CANVAS_MODE_PORTRAIT = MtcConfPINVOKE.MTC_CONF_CANVAS_MODE_PORTRAIT_get();
  /// <summary>
  /// From here the fields are strings, compared with == by value in C#. Any exception thrown by a
  /// getter during type initialization surfaces as TypeInitializationException and leaves the whole
  /// class unusable.
  /// </summary>
  public readonly static string MtcConfEventKey = MtcConfPINVOKE.MtcConfEventKey_get();
  public readonly static string MtcConfReasonKey = MtcConfPINVOKE.MtcConfReasonKey_get();
  public readonly static string MtcConfInitiatorKey = MtcConfPINVOKE.MtcConfInitiatorKey_get();
  public readonly static string MtcConfDetailReasonKey = MtcConfPINVOKE.MtcConfDetailReasonKey_get();
  public readonly static string MtcConfDeclineReasonKey = MtcConfPINVOKE.MtcConfDeclineReasonKey_get();
  public readonly static string MtcConfUriKey = MtcConfPINVOKE.MtcConfUriKey_get();
  public readonly static string MtcConfNumberKey = MtcConfPINVOKE.MtcConfNumberKey_get();
  public readonly static string MtcConfIdKey = MtcConfPINVOKE.MtcConfIdKey_get();
  public readonly static string MtcConfUserUriKey = MtcConfPINVOKE.MtcConfUserUriKey_get();
  public readonly static string MtcConfViewModeKey = MtcConfPINVOKE.MtcConfViewModeKey_get();
  public readonly static string MtcConfRenderTagKey = MtcConfPINVOKE.MtcConfRenderTagKey_get();
  public readonly static string MtcConfTitleKey = MtcConfPINVOKE.MtcConfTitleKey_get();
  public readonly static string MtcConfDataKey = MtcConfPINVOKE.MtcConfDataKey_get();
  public readonly static string MtcConfScreenUserKey = MtcConfPINVOKE.MtcConfScreenUserKey_get();
  public readonly static string MtcConfIsVideoKey = MtcConfPINVOKE.MtcConfIsVideoKey_get();
  public readonly static string MtcConfIsAutoAdjustKey = MtcConfPINVOKE.MtcConfIsAutoAdjustKey_get();
  public readonly static string MtcConfStateKey = MtcConfPINVOKE.MtcConfStateKey_get();
  public readonly static string MtcConfStateMaskKey = MtcConfPINVOKE.MtcConfStateMaskKey_get();
  public readonly static string MtcConfRoleKey = MtcConfPINVOKE.MtcConfRoleKey_get();
  public readonly static string MtcConfRoleMaskKey = MtcConfPINVOKE.MtcConfRoleMaskKey_get();
  public readonly static string MtcConfDisplayNameKey = MtcConfPINVOKE.MtcConfDisplayNameKey_get();
  public readonly static string MtcConfTextKey = MtcConfPINVOKE.MtcConfTextKey_get();
  public readonly static string MtcConfDataTypeKey = MtcConfPINVOKE.MtcConfDataTypeKey_get();
  public readonly static string MtcConfDataContentKey = MtcConfPINVOKE.MtcConfDataContentKey_get();
  public readonly static string MtcConfPartpLstKey = MtcConfPINVOKE.MtcConfPartpLstKey_get();
  public readonly static string MtcConfCandLstKey = MtcConfPINVOKE.MtcConfCandLstKey_get();
  public readonly static string MtcConfPictureSizeKey = MtcConfPINVOKE.MtcConfPictureSizeKey_get();
  public readonly static string MtcConfFrameRateKey = MtcConfPINVOKE.MtcConfFrameRateKey_get();
  public readonly static string MtcConfPictureHeightKey = MtcConfPINVOKE.MtcConfPictureHeightKey_get();
  public readonly static string MtcConfPictureWidthKey = MtcConfPINVOKE.MtcConfPictureWidthKey_get();
  public readonly static string MtcConfMediaOptionKey = MtcConfPINVOKE.MtcConfMediaOptionKey_get();
  public readonly static string MtcConfVolumeKey = MtcConfPINVOKE.MtcConfVolumeKey_get();
  public readonly static string MtcConfNetworkStatusKey = MtcConfPINVOKE.MtcConfNetworkStatusKey_get();
  public readonly static string MtcConfIsUpstreamKey = MtcConfPINVOKE.MtcConfIsUpstreamKey_get();
  public readonly static string MtcConfVideoStateKey = MtcConfPINVOKE.MtcConfVideoStateKey_get();
  public readonly static string MtcConfScreenStateKey = MtcConfPINVOKE.MtcConfScreenStateKey_get();
  public readonly static string MtcConfPartpVolumeLstKey = MtcConfPINVOKE.MtcConfPartpVolumeLstKey_get();
  public readonly static string MtcConfPartpNetworkStatusListKey = MtcConfPINVOKE.MtcConfPartpNetworkStatusListKey_get();
  public readonly static string MtcConfPartpQualityStateKey = MtcConfPINVOKE.MtcConfPartpQualityStateKey_get();
  public readonly static string MtcConfPartpVideoStateLstKey = MtcConfPINVOKE.MtcConfPartpVideoStateLstKey_get();
  public readonly static string MtcConfPartpVideoTagLstKey = MtcConfPINVOKE.MtcConfPartpVideoTagLstKey_get();
  public readonly static string MtcConfRectangleKey = MtcConfPINVOKE.MtcConfRectangleKey_get();
  /// <summary>
  /// The region key names are strings read from native code. This class does not use them itself.
  /// </summary>
  public readonly static string MtcRegionIdKey = MtcConfPINVOKE.MtcRegionIdKey_get();
  public readonly static string MtcRegionNameKey = MtcConfPINVOKE.MtcRegionNameKey_get();
  public readonly static string MtcRegionDescKey = MtcConfPINVOKE.MtcRegionDescKey_get();
  public readonly static string MtcConfDefaultRegionKey = MtcConfPINVOKE.MtcConfDefaultRegionKey_get();
  public readonly static string MtcConfOtherRegionKey = MtcConfPINVOKE.MtcConfOtherRegionKey_get();
  public readonly static string MtcConfCapacityKey = MtcConfPINVOKE.MtcConfCapacityKey_get();
  public readonly static string MtcConfTimeRemainingKey = MtcConfPINVOKE.MtcConfTimeRemainingKey_get();
  public readonly static string MtcConfQualityGradeKey = MtcConfPINVOKE.MtcConfQualityGradeKey_get();
  public readonly static string MtcConfVideoSquareKey = MtcConfPINVOKE.MtcConfVideoSquareKey_get();
  public readonly static string MtcConfSmoothModeKey = MtcConfPINVOKE.MtcConfSmoothModeKey_get();
  public readonly static string MtcConfMaxSenderKey = MtcConfPINVOKE.MtcConfMaxSenderKey_get();
  public readonly static string MtcConfMaxBitrateKey = MtcConfPINVOKE.MtcConfMaxBitrateKey_get();
  public readonly static string MtcConfSecurityKey = MtcConfPINVOKE.MtcConfSecurityKey_get();
  public readonly static string MtcConfOffLineRecordKey = MtcConfPINVOKE.MtcConfOffLineRecordKey_get();
  public readonly static string MtcConfClientCountKey = MtcConfPINVOKE.MtcConfClientCountKey_get();
  public readonly static string MtcConfExInfoKey = MtcConfPINVOKE.MtcConfExInfoKey_get();
  public readonly static string MtcConfTokenKey = MtcConfPINVOKE.MtcConfTokenKey_get();
  public readonly static string MtcConfCustomNoKey = MtcConfPINVOKE.MtcConfCustomNoKey_get();
  public readonly static string MtcConfMemberListKey = MtcConfPINVOKE.MtcConfMemberListKey_get();
  public readonly static string MtcConfPasswordKey = MtcConfPINVOKE.MtcConfPasswordKey_get();
  public readonly static string MtcConfJsmidKey = MtcConfPINVOKE.MtcConfJsmidKey_get();
  public readonly static string MtcConfStartTimeKey = MtcConfPINVOKE.MtcConfStartTimeKey_get();
  public readonly static string MtcConfDurationKey = MtcConfPINVOKE.MtcConfDurationKey_get();
  public readonly static string MtcConfReplayKey = MtcConfPINVOKE.MtcConfReplayKey_get();
  public readonly static string MtcConfWebCastingUriKey = MtcConfPINVOKE.MtcConfWebCastingUriKey_get();
  public readonly static string MtcConfCompositeModeKey = MtcConfPINVOKE.MtcConfCompositeModeKey_get();
  public readonly static string MtcConfCompositePictureSizeKey = MtcConfPINVOKE.MtcConfCompositePictureSizeKey_get();
  public readonly static string MtcConfVideoLevelKey = MtcConfPINVOKE.MtcConfVideoLevelKey_get();
  public readonly static string MtcConfDomainIdKey = MtcConfPINVOKE.MtcConfDomainIdKey_get();
  public readonly static string MtcConfAppIdKey = MtcConfPINVOKE.MtcConfAppIdKey_get();
  public readonly static string MtcConfImageRatioKey = MtcConfPINVOKE.MtcConfImageRatioKey_get();
  public readonly static string MtcConfResolutionInfoKey = MtcConfPINVOKE.MtcConfResolutionInfoKey_get();
  public readonly static string MtcConfFpsKey = MtcConfPINVOKE.MtcConfFpsKey_get();
  public readonly static string MtcConfHbTimeoutKey = MtcConfPINVOKE.MtcConfHbTimeoutKey_get();
  public readonly static string MtcConfHbTimeKey = MtcConfPINVOKE.MtcConfHbTimeKey_get();
  public readonly static string MtcConfDirectSubLevelKey = MtcConfPINVOKE.MtcConfDirectSubLevelKey_get();
  public readonly static string MtcConfCompositeDtmfKey = MtcConfPINVOKE.MtcConfCompositeDtmfKey_get();
  public readonly static string MtcConfDtmfTypeKey = MtcConfPINVOKE.MtcConfDtmfTypeKey_get();
  public readonly static string MtcConfScreenVideoSizeKey = MtcConfPINVOKE.MtcConfScreenVideoSizeKey_get();
  public readonly static string MtcConfScreenVideoBitrateKey = MtcConfPINVOKE.MtcConfScreenVideoBitrateKey_get();
  public readonly static string MtcConfScreenVideoFramerateKey = MtcConfPINVOKE.MtcConfScreenVideoFramerateKey_get();
  public readonly static string MtcConfRecordEndTimeKey = MtcConfPINVOKE.MtcConfRecordEndTimeKey_get();
  public readonly static string MtcConfRecordUrlKey = MtcConfPINVOKE.MtcConfRecordUrlKey_get();
  public readonly static string MtcConfRecordStateKey = MtcConfPINVOKE.MtcConfRecordStateKey_get();
  public readonly static string MtcConfRecordReasonKey = MtcConfPINVOKE.MtcConfRecordReasonKey_get();
  public readonly static string MtcConfRecordNumberKey = MtcConfPINVOKE.MtcConfRecordNumberKey_get();
  public readonly static string MtcConfRecordTypeKey = MtcConfPINVOKE.MtcConfRecordTypeKey_get();
  public readonly static string MtcConfRecordSpanTimeKey = MtcConfPINVOKE.MtcConfRecordSpanTimeKey_get();
  public readonly static string MtcConfRecordChannelIdKey = MtcConfPINVOKE.MtcConfRecordChannelIdKey_get();
  public readonly static string MtcConfRecordCommunicationIdKey = MtcConfPINVOKE.MtcConfRecordCommunicationIdKey_get();
  public readonly static string MtcConfRecordStartTimeKey = MtcConfPINVOKE.MtcConfRecordStartTimeKey_get();
  public readonly static string MtcConfRecordListKey = MtcConfPINVOKE.MtcConfRecordListKey_get();
  public readonly static string MtcConfRecordDataKey = MtcConfPINVOKE.MtcConfRecordDataKey_get();
  public readonly static string MtcConfRecordMessageKey = MtcConfPINVOKE.MtcConfRecordMessageKey_get();
  public readonly static string MtcConfRecordStatusCodeKey = MtcConfPINVOKE.MtcConfRecordStatusCodeKey_get();
  /// <summary>
  /// Notification names are strings. The class raises or routes no events itself, so matching these
  /// names against incoming data is up to the caller.
  /// </summary>
  public readonly static string MtcConfLoadRegionInfoOkNotification = MtcConfPINVOKE.MtcConfLoadRegionInfoOkNotification_get();
  public readonly static string MtcConfLoadRegionInfoDidFailNotification = MtcConfPINVOKE.MtcConfLoadRegionInfoDidFailNotification_get();
  public readonly static string MtcConfCreateOkNotification = MtcConfPINVOKE.MtcConfCreateOkNotification_get();
  public readonly static string MtcConfCreateDidFailNotification = MtcConfPINVOKE.MtcConfCreateDidFailNotification_get();
  public readonly static string MtcConfQueryOkNotification = MtcConfPINVOKE.MtcConfQueryOkNotification_get();
  public readonly static string MtcConfQueryDidFailNotification = MtcConfPINVOKE.MtcConfQueryDidFailNotification_get();
  public readonly static string MtcConfReserveOkNotification = MtcConfPINVOKE.MtcConfReserveOkNotification_get();
  public readonly static string MtcConfReserveDidFailNotification = MtcConfPINVOKE.MtcConfReserveDidFailNotification_get();
  public readonly static string MtcConfCancelReservationOkNotification = MtcConfPINVOKE.MtcConfCancelReservationOkNotification_get();
  public readonly static string MtcConfCancelReservationDidFailNotification = MtcConfPINVOKE.MtcConfCancelReservationDidFailNotification_get();
  public readonly static string MtcConfInviteReceivedNotification = MtcConfPINVOKE.MtcConfInviteReceivedNotification_get();
  public readonly static string MtcConfCancelReceivedNotification = MtcConfPINVOKE.MtcConfCancelReceivedNotification_get();
  public readonly static string MtcConfCandidateUpdateNotification = MtcConfPINVOKE.MtcConfCandidateUpdateNotification_get();
  public readonly static string MtcConfJoinOkNotification = MtcConfPINVOKE.MtcConfJoinOkNotification_get();
  public readonly static string MtcConfJoinDidFailNotification = MtcConfPINVOKE.MtcConfJoinDidFailNotification_get();
  public readonly static string MtcConfJoinedNotification = MtcConfPINVOKE.MtcConfJoinedNotification_get();
  public readonly static string MtcConfDidLeaveNotification = MtcConfPINVOKE.MtcConfDidLeaveNotification_get();
  public readonly static string MtcConfLeavedNotification = MtcConfPINVOKE.MtcConfLeavedNotification_get();
  public readonly static string MtcConfInviteOkNotification = MtcConfPINVOKE.MtcConfInviteOkNotification_get();
  public readonly static string MtcConfInviteDidFailNotification = MtcConfPINVOKE.MtcConfInviteDidFailNotification_get();
  public readonly static string MtcConfImportCandidateOkNotification = MtcConfPINVOKE.MtcConfImportCandidateOkNotification_get();
  public readonly static string MtcConfImportCandidateFailedNotification = MtcConfPINVOKE.MtcConfImportCandidateFailedNotification_get();
  public readonly static string MtcConfCandidateRejectOkNotification = MtcConfPINVOKE.MtcConfCandidateRejectOkNotification_get();
  public readonly static string MtcConfCandidateRejectFailedNotification = MtcConfPINVOKE.MtcConfCandidateRejectFailedNotification_get();
  public readonly static string MtcConfKickOkNotification = MtcConfPINVOKE.MtcConfKickOkNotification_get();
  public readonly static string MtcConfKickDidFailNotification = MtcConfPINVOKE.MtcConfKickDidFailNotification_get();
  public readonly static string MtcConfParticipantChangedNotification = MtcConfPINVOKE.MtcConfParticipantChangedNotification_get();
  /// <summary>
  /// The field name spells Notfication as it stands, and the getter it reads uses the same
  /// spelling.
  /// </summary>
  public readonly static string MtcConfPropertyChangedNotfication = MtcConfPINVOKE.MtcConfPropertyChangedNotfication_get();
  public readonly static string MtcConfVolumeChangedNotification = MtcConfPINVOKE.MtcConfVolumeChangedNotification_get();
  public readonly static string MtcConfNetworkStatusChangedNotification = MtcConfPINVOKE.MtcConfNetworkStatusChangedNotification_get();
  public readonly static string MtcConfQualityStatusChangedNotification = MtcConfPINVOKE.MtcConfQualityStatusChangedNotification_get();
  public readonly static string MtcConfRenderChangedNotification = MtcConfPINVOKE.MtcConfRenderChangedNotification_get();
  public readonly static string MtcConfRenderTagChangedNotification = MtcConfPINVOKE.MtcConfRenderTagChangedNotification_get();
  public readonly static string MtcConfTextReceivedNotification = MtcConfPINVOKE.MtcConfTextReceivedNotification_get();
  public readonly static string MtcConfDataReceivedNotification = MtcConfPINVOKE.MtcConfDataReceivedNotification_get();
  public readonly static string MtcConfBypassDataReceivedNotification = MtcConfPINVOKE.MtcConfBypassDataReceivedNotification_get();
  public readonly static string MtcConfErrorNotification = MtcConfPINVOKE.MtcConfErrorNotification_get();
  public readonly static string MtcConfRecordQueryOkNotification = MtcConfPINVOKE.MtcConfRecordQueryOkNotification_get();
  public readonly static string MtcConfRecordQueryDidFailNotification = MtcConfPINVOKE.MtcConfRecordQueryDidFailNotification_get();
  /// <summary>
  /// Command name strings are type-compatible with the pcCmd parameter of Mtc_ConfCommand. They are
  /// read once and not checked against it.
  /// </summary>
  public readonly static string MtcConfCmdStartForward = MtcConfPINVOKE.MtcConfCmdStartForward_get();
  public readonly static string MtcConfCmdStopForward = MtcConfPINVOKE.MtcConfCmdStopForward_get();
  public readonly static string MtcConfCmdRequestVideo = MtcConfPINVOKE.MtcConfCmdRequestVideo_get();
  public readonly static string MtcConfCmdRequestVideoX = MtcConfPINVOKE.MtcConfCmdRequestVideoX_get();
  public readonly static string MtcConfCmdChangeTitle = MtcConfPINVOKE.MtcConfCmdChangeTitle_get();
  public readonly static string MtcConfCmdInviteUsers = MtcConfPINVOKE.MtcConfCmdInviteUsers_get();
  public readonly static string MtcConfCmdSetPartpProp = MtcConfPINVOKE.MtcConfCmdSetPartpProp_get();
  public readonly static string MtcConfCmdSipSendDtmf = MtcConfPINVOKE.MtcConfCmdSipSendDtmf_get();
  public readonly static string MtcConfCmdSipSessUpdateKey = MtcConfPINVOKE.MtcConfCmdSipSessUpdateKey_get();
  public readonly static string MtcConfCmdReplayApplyLayout = MtcConfPINVOKE.MtcConfCmdReplayApplyLayout_get();
  public readonly static string MtcConfCmdReplayApplyMode = MtcConfPINVOKE.MtcConfCmdReplayApplyMode_get();
  public readonly static string MtcConfCmdReplayStartWebCasting = MtcConfPINVOKE.MtcConfCmdReplayStartWebCasting_get();
  public readonly static string MtcConfCmdReplayStopWebCasting = MtcConfPINVOKE.MtcConfCmdReplayStopWebCasting_get();
  public readonly static string MtcConfCmdReplayStartPushX = MtcConfPINVOKE.MtcConfCmdReplayStartPushX_get();
  public readonly static string MtcConfCmdReplayStopPushX = MtcConfPINVOKE.MtcConfCmdReplayStopPushX_get();
  public readonly static string MtcConfCmdReplayStartRecord = MtcConfPINVOKE.MtcConfCmdReplayStartRecord_get();
  public readonly static string MtcConfCmdReplayStopRecord = MtcConfPINVOKE.MtcConfCmdReplayStopRecord_get();
  public readonly static string MtcConfCmdReplayStartPlay = MtcConfPINVOKE.MtcConfCmdReplayStartPlay_get();
  public readonly static string MtcConfCmdReplayStopPlay = MtcConfPINVOKE.MtcConfCmdReplayStopPlay_get();
  public readonly static string MtcConfCmdReplaySetVideoLevel = MtcConfPINVOKE.MtcConfCmdReplaySetVideoLevel_get();
  /// <summary>
  /// The storage and record keys are string names only. Any values used with them are supplied by
  /// the caller elsewhere.
  /// </summary>
  public readonly static string MtcConfStorageKey = MtcConfPINVOKE.MtcConfStorageKey_get();
  public readonly static string MtcConfRecWatermarkTextMemoKey = MtcConfPINVOKE.MtcConfRecWatermarkTextMemoKey_get();
  public readonly static string MtcConfRecWatermarkTextKey = MtcConfPINVOKE.MtcConfRecWatermarkTextKey_get();
  public readonly static string MtcConfProtocolKey = MtcConfPINVOKE.MtcConfProtocolKey_get();
  public readonly static string MtcConfAccessKeyKey = MtcConfPINVOKE.MtcConfAccessKeyKey_get();
  public readonly static string MtcConfSecretKeyKey = MtcConfPINVOKE.MtcConfSecretKeyKey_get();
  public readonly static string MtcConfBucketNameKey = MtcConfPINVOKE.MtcConfBucketNameKey_get();
  public readonly static string MtcConfFileKeyKey = MtcConfPINVOKE.MtcConfFileKeyKey_get();
  public readonly static string MtcConfUploadEndpointKeyKey = MtcConfPINVOKE.MtcConfUploadEndpointKeyKey_get();
  public readonly static string MtcConfAutoSplitKey = MtcConfPINVOKE.MtcConfAutoSplitKey_get();
  public readonly static string MtcConfSplitFileSizeKey = MtcConfPINVOKE.MtcConfSplitFileSizeKey_get();
  public readonly static string MtcConfFileNameKey = MtcConfPINVOKE.MtcConfFileNameKey_get();
  public readonly static string MtcConfRecAudioKey = MtcConfPINVOKE.MtcConfRecAudioKey_get();
  public readonly static string MtcConfRecVideoKey = MtcConfPINVOKE.MtcConfRecVideoKey_get();
  public readonly static string MtcConfRecVideoLevelKey = MtcConfPINVOKE.MtcConfRecVideoLevelKey_get();
  public readonly static string MtcConfRecCanvasModeKey = MtcConfPINVOKE.MtcConfRecCanvasModeKey_get();
  public readonly static string MtcConfRecMergeModeKey = MtcConfPINVOKE.MtcConfRecMergeModeKey_get();
  public readonly static string MtcConfRecMergeModeIKey = MtcConfPINVOKE.MtcConfRecMergeModeIKey_get();
  public readonly static string MtcConfRecScsModeKey = MtcConfPINVOKE.MtcConfRecScsModeKey_get();
  public readonly static string MtcConfRecMergeFpsKey = MtcConfPINVOKE.MtcConfRecMergeFpsKey_get();
  public readonly static string MtcConfRecMergeBitrateKey = MtcConfPINVOKE.MtcConfRecMergeBitrateKey_get();
  public readonly static string MtcConfRecMergeHeightKey = MtcConfPINVOKE.MtcConfRecMergeHeightKey_get();
  public readonly static string MtcConfRecMergeWidthKey = MtcConfPINVOKE.MtcConfRecMergeWidthKey_get();
  public readonly static string MtcConfRecMergeSelfKey = MtcConfPINVOKE.MtcConfRecMergeSelfKey_get();
  public readonly static string MtcConfSipVideoKey = MtcConfPINVOKE.MtcConfSipVideoKey_get();
  public readonly static string MtcConfConfigMediaMergeKey = MtcConfPINVOKE.MtcConfConfigMediaMergeKey_get();
  public readonly static string MtcConfConfigMediaMergeI2Key = MtcConfPINVOKE.MtcConfConfigMediaMergeI2Key_get();
  public readonly static string MtcConfStartMediaRecordKey = MtcConfPINVOKE.MtcConfStartMediaRecordKey_get();
  public readonly static string MtcConfStopMediaRecordKey = MtcConfPINVOKE.MtcConfStopMediaRecordKey_get();
  public readonly static string MtcConfPushVideoLevelKey = MtcConfPINVOKE.MtcConfPushVideoLevelKey_get();
  public readonly static string MtcConfPushMergeModeKey = MtcConfPINVOKE.MtcConfPushMergeModeKey_get();
  public readonly static string MtcConfPushMergeFpsKey = MtcConfPINVOKE.MtcConfPushMergeFpsKey_get();
  public readonly static string MtcConfMergeKeyIntervalKey = MtcConfPINVOKE.MtcConfMergeKeyIntervalKey_get();
  /// <summary>
  /// Property name strings are type-compatible with pcName in Mtc_ConfGetProp and Mtc_ConfSetProp.
  /// </summary>
  public readonly static string MtcConfPropTitle = MtcConfPINVOKE.MtcConfPropTitle_get();
  public readonly static string MtcConfPropConfNumber = MtcConfPINVOKE.MtcConfPropConfNumber_get();
  public readonly static string MtcConfPropCapacity = MtcConfPINVOKE.MtcConfPropCapacity_get();
  public readonly static string MtcConfPropPassword = MtcConfPINVOKE.MtcConfPropPassword_get();
  public readonly static string MtcConfPropStartTime = MtcConfPINVOKE.MtcConfPropStartTime_get();
  public readonly static string MtcConfPropDuration = MtcConfPINVOKE.MtcConfPropDuration_get();
  public readonly static string MtcConfPropConfUri = MtcConfPINVOKE.MtcConfPropConfUri_get();
  public readonly static string MtcConfPropScreenUri = MtcConfPINVOKE.MtcConfPropScreenUri_get();
  public readonly static string MtcConfPropDeliveryUri = MtcConfPINVOKE.MtcConfPropDeliveryUri_get();
  public readonly static string MtcConfPropUserDefined = MtcConfPINVOKE.MtcConfPropUserDefined_get();
  public readonly static string MtcConfPropDocumentUri = MtcConfPINVOKE.MtcConfPropDocumentUri_get();
  public readonly static string MtcConfPropDocumentPageId = MtcConfPINVOKE.MtcConfPropDocumentPageId_get();
  /// <summary>
  /// Statistics name strings are type-compatible with pcName in Mtc_ConfGetStatistics. The relay
  /// variants are separate values.
  /// </summary>
  public readonly static string MTC_CONF_STS_CONFIG = MtcConfPINVOKE.MTC_CONF_STS_CONFIG_get();
  public readonly static string MTC_CONF_STS_NETWORK = MtcConfPINVOKE.MTC_CONF_STS_NETWORK_get();
  public readonly static string MTC_CONF_STS_TRANSPORT = MtcConfPINVOKE.MTC_CONF_STS_TRANSPORT_get();
  public readonly static string MTC_CONF_STS_PARTICIPANT = MtcConfPINVOKE.MTC_CONF_STS_PARTICIPANT_get();
  public readonly static string MTC_CONF_STS_CONFIG_RELAY = MtcConfPINVOKE.MTC_CONF_STS_CONFIG_RELAY_get();
  public readonly static string MTC_CONF_STS_NETWORK_RELAY = MtcConfPINVOKE.MTC_CONF_STS_NETWORK_RELAY_get();
  public readonly static string MTC_CONF_STS_TRANSPORT_RELAY = MtcConfPINVOKE.MTC_CONF_STS_TRANSPORT_RELAY_get();
  public readonly static string MTC_CONF_STS_PARTICIPANT_RELAY = MtcConfPINVOKE.MTC_CONF_STS_PARTICIPANT_RELAY_get();
  /// <summary>
  /// The test type values are ints, while Mtc_ConfTestStart and Mtc_ConfTestStop take uint, so a
  /// cast is needed at the call.
  /// </summary>
  public readonly static int MTC_CONF_TEST_MIC = MtcConfPINVOKE.MTC_CONF_TEST_MIC_get();
  public readonly static int MTC_CONF_TEST_SPK = MtcConfPINVOKE.MTC_CONF_TEST_SPK_get();
}

}
