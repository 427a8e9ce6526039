/*
 * Declares the managed entry points into the native conference library "mtc": operations on rooms
 * and conferences that take plain ints, uints, floats, bytes and strings, plus many parameterless
 * functions that return integer codes or string names. Nothing here holds state or does work of
 * its own; each call goes straight to native code, and each constant getter crosses into native
 * code again every time it is called. Values travel raw: many per-conference calls take a uint id,
 * the join calls return a uint, and the integer constants come back as int, so callers convert
 * between them with explicit casts. The string getters return key, notification, command, property
 * and statistics names whose string type fits the string parameters of calls such as
 * Mtc_ConfCommand, Mtc_ConfGetProp and Mtc_ConfGetStatistics. The class is internal, so only code
 * in the same assembly can call these.
 */
namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcConfPINVOKE {
  /// <summary>
  /// No CharSet is set here or anywhere in the class, so strings use the DllImport default (ANSI):
  /// the ANSI code page on Windows and UTF-8 under .NET on other platforms. A returned native char
  /// pointer is read into a new managed string, and a null pointer comes back as null. No
  /// CallingConvention is given, so the platform default applies. The library is resolved on first
  /// use, so a missing library raises DllNotFoundException at the first call, and a missing export
  /// raises EntryPointNotFoundException at the first call of that method.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GetJsmVersion")]
  public static extern string Mtc_GetJsmVersion();

  /// <summary>
  /// Takes no arguments and returns the region data as one string; nothing is cached here, so every
  /// call asks the native side again and any parsing is the caller's job.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfGetRegionInfo")]
  public static extern string Mtc_ConfGetRegionInfo();

  /// <summary>
  /// The int result comes back as is; nothing here turns a nonzero or negative value into an
  /// exception, so the caller must check it. No SetLastError is requested, so
  /// Marshal.GetLastWin32Error carries nothing from this call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfLoadRegionInfo")]
  public static extern int Mtc_ConfLoadRegionInfo();

  /// <summary>
  /// bVideo is an int, not a C# bool, so no bool marshaling happens and the exact integer given
  /// reaches native code. The uint result reads a 32-bit value with all bits set, -1 as an int, as
  /// 4294967295. The region id comes first and the cookie third, while Mtc_ConfCreateEx and
  /// Mtc_ConfReserve put the cookie first; int and uint variables do not convert implicitly, so
  /// swapped variables fail to compile, but small literals fit either slot.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfJoinRoom")]
  public static extern uint Mtc_ConfJoinRoom(int iRegionId, string pcRoomId, uint zCookie, string pcDisplayName, int bVideo, string pcParm);

  /// <summary>
  /// Takes only region, room id and cookie; there is no display name or bVideo, unlike
  /// Mtc_ConfJoinRoom.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfJoinRoomAsViewer")]
  public static extern uint Mtc_ConfJoinRoomAsViewer(int iRegionId, string pcRoomId, uint zCookie);

  /// <summary>
  /// The signature matches Mtc_ConfJoinRoomAsViewer exactly, so the compiler cannot tell the two
  /// apart and the method name alone chooses which native export runs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfJoinRoomAsViewerNew")]
  public static extern uint Mtc_ConfJoinRoomAsViewerNew(int iRegionId, string pcRoomId, uint zCookie);

  /// <summary>
  /// Same three parameters as the viewer joins but returns int rather than uint, so its result can
  /// read as negative where the join results cannot.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfQueryRoom")]
  public static extern int Mtc_ConfQueryRoom(int iRegionId, string pcRoomId, uint zCookie);

  /// <summary>
  /// Cookie first and region second, the reverse of Mtc_ConfJoinRoom. Worked case:
  /// Mtc_ConfCreateEx(0, 2, ...) and Mtc_ConfCreateEx(2, 0, ...) both compile, since constant
  /// literals convert to either int or uint, so a literal in the wrong slot goes unnoticed.
  /// pcPassword and pcParm pass as char pointers like every other string here, and a null string
  /// passes a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfCreateEx")]
  public static extern int Mtc_ConfCreateEx(uint zCookie, int iRegionId, string pcTitle, string pcPassword, int bVideo, string pcParm);

  /// <summary>
  /// iConfNo is an int, while the per-conference calls further down take a uint iConfId; moving a
  /// value between the two types needs a cast, and an unchecked (uint) of -5 gives 4294967291.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfQuery")]
  public static extern int Mtc_ConfQuery(uint zCookie, int iConfNo);

  /// <summary>
  /// qwStartTs and qwDuration are 64-bit unsigned, so a signed long needs an explicit cast, and an
  /// unchecked (ulong)(-1L) becomes 18446744073709551615. Units are not fixed by this declaration.
  /// Cookie leads and region follows, as in Mtc_ConfCreateEx.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfReserve")]
  public static extern int Mtc_ConfReserve(uint zCookie, int iRegionId, ulong qwStartTs, ulong qwDuration, string pcTitle, int bVideo, string pcParm);

  /// <summary>
  /// Takes the same (uint cookie, int number) pair as Mtc_ConfQuery, so the two differ only in
  /// which native export runs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfCancelReservation")]
  public static extern int Mtc_ConfCancelReservation(uint zCookie, int iConfNo);

  /// <summary>
  /// Both join calls start with pcUri and zCookie, but here the third string is pcDisplayName and
  /// the password comes last, while Mtc_ConfJoin takes pcPassword third and pcParm last. All are
  /// strings, so swapping one call for the other puts strings in the wrong positions with no
  /// compile error. iRoles is uint, while the MTC_CONF_ROLE getters return int and need a cast.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfJoinEx")]
  public static extern uint Mtc_ConfJoinEx(string pcUri, uint zCookie, string pcDisplayName, uint iRoles, string pcPassword);

  /// <summary>
  /// Returns uint like the other join calls, so its result fits the uint iConfId parameters below
  /// without conversion. The string order differs from Mtc_ConfJoinEx.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfJoin")]
  public static extern uint Mtc_ConfJoin(string pcUri, uint zCookie, string pcPassword, uint iRoles, string pcParm);

  /// <summary>
  /// Only three arguments: no display name, roles or extra parameter string, and the third string
  /// is the password.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfJoinAsViewer")]
  public static extern uint Mtc_ConfJoinAsViewer(string pcUri, uint zCookie, string pcPassword);

  /// <summary>
  /// pcText is converted to the narrow native encoding for the call; on Windows, characters outside
  /// the ANSI code page can be replaced during conversion, while the UTF-8 path keeps them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSendText")]
  public static extern int Mtc_ConfSendText(uint iConfId, string pcUserUri, string pcText);

  /// <summary>
  /// pcType and pcContent are both strings, so content that is not text has to be encoded as text
  /// before the call. Native code sees NUL-terminated char strings, so an embedded NUL character
  /// ends the text as C reads it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSendData")]
  public static extern int Mtc_ConfSendData(uint iConfId, string pcUserUri, string pcType, string pcContent);

  /// <summary>
  /// Unlike Mtc_ConfSendData, there is no pcUserUri, so only the id, the type string and the
  /// content string are passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSendBypassData")]
  public static extern int Mtc_ConfSendBypassData(uint iConfId, string pcType, string pcContent);

  /// <summary>
  /// Takes only the uint id, whose type matches the uint the join calls return, so no cast is
  /// needed between them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfLeave")]
  public static extern int Mtc_ConfLeave(uint iConfId);

  /// <summary>
  /// Invite and kick name a user by uint id plus URI string, while Mtc_ConfDeclineInvite names the
  /// conference by a URI string instead of an id.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfInviteUser")]
  public static extern int Mtc_ConfInviteUser(uint iConfId, string pcUserUri);

  /// <summary>
  /// Three strings in a row (pcUri, pcUserUri, pcReason), so their order is checked only by
  /// position.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfDeclineInvite")]
  public static extern int Mtc_ConfDeclineInvite(string pcUri, string pcUserUri, string pcReason);

  /// <summary>
  /// Shares the (uint id, user URI) signature with Mtc_ConfInviteUser; both return int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfKickUser")]
  public static extern int Mtc_ConfKickUser(uint iConfId, string pcUserUri);

  /// <summary>
  /// pcJson passes as an ordinary char pointer; nothing on this side parses or validates it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfImportCandidate")]
  public static extern int Mtc_ConfImportCandidate(uint iConfId, string pcJson);

  /// <summary>
  /// Addresses the target by URI and cookie rather than by id, and names the user with pcUserId
  /// rather than the pcUserUri used elsewhere.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfCandidateReject")]
  public static extern int Mtc_ConfCandidateReject(string pcUri, uint zCookie, string pcUserId);

  /// <summary>
  /// The set and close calls take the same (uint id, string name) pair, so the name string is the
  /// only thing that tells capture sources apart in these calls.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetVideoCapture")]
  public static extern int Mtc_ConfSetVideoCapture(uint iConfId, string pcName);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfCloseVideoCapture")]
  public static extern int Mtc_ConfCloseVideoCapture(uint iConfId, string pcName);

  /// <summary>
  /// iPattern is uint and pcConfig a string; an int value, such as a result of the
  /// MTC_CONF_COMPOSITE_MODE getters, needs an explicit cast before it fits iPattern.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetVideoCaptureLayout")]
  public static extern int Mtc_ConfSetVideoCaptureLayout(uint iConfId, uint iPattern, string pcConfig);

  /// <summary>
  /// Screen capture uses the same (id, name) shape as camera capture but is a separate native
  /// export.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetScreenCapture")]
  public static extern int Mtc_ConfSetScreenCapture(uint iConfId, string pcName);

  /// <summary>
  /// bLoop and bMixWithMic are adjacent ints, so swapping them compiles; each is passed as the
  /// exact integer given, so a C# bool must be turned into 0 or 1 first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetFileAsMicrophone")]
  public static extern int Mtc_ConfSetFileAsMicrophone(uint iConfId, string pcName, int bLoop, int bMixWithMic);

  /// <summary>
  /// Takes no conference id, so the pcName string is the only link between this call and
  /// Mtc_ConfCloseFile; the close call returns void and gives back no result to check.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfOpenFileAsCamera")]
  public static extern int Mtc_ConfOpenFileAsCamera(string pcName);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfCloseFile")]
  public static extern void Mtc_ConfCloseFile(string pcName);

  /// <summary>
  /// fAspectRatio is a 32-bit float; a double expression such as 16.0 / 9 needs a (float) cast and
  /// becomes about 1.7777778, while 16f / 9f gives the same value with no cast. bEnable is an int,
  /// not a bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetAdaptiveAspect")]
  public static extern int Mtc_ConfSetAdaptiveAspect(uint iConfId, int bEnable, float fAspectRatio);

  /// <summary>
  /// pcUserUri and pcParam are adjacent strings, so their order is checked only by position.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetScreenUser")]
  public static extern int Mtc_ConfSetScreenUser(uint iConfId, string pcUserUri, string pcParam);

  /// <summary>
  /// iMediaOption is uint while MTC_CONF_MEDIA_AUDIO_get, _VIDEO_get and _ALL_get return int, so a
  /// call takes the form Mtc_ConfStartSend(id, (uint)MtcConfPINVOKE.MTC_CONF_MEDIA_VIDEO_get()); an
  /// unchecked cast of a negative int wraps, e.g. -1 becomes 4294967295.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfStartSend")]
  public static extern int Mtc_ConfStartSend(uint iConfId, uint iMediaOption);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfStopSend")]
  public static extern int Mtc_ConfStopSend(uint iConfId, uint iMediaOption);

  /// <summary>
  /// The All variants take the same (iConfId, iMediaOption) pair as Mtc_ConfStartSend and
  /// Mtc_ConfStopSend, so the compiler cannot catch a call to the wrong one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfStartSendAll")]
  public static extern int Mtc_ConfStartSendAll(uint iConfId, uint iMediaOption);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfStopSendAll")]
  public static extern int Mtc_ConfStopSendAll(uint iConfId, uint iMediaOption);

  /// <summary>
  /// Start and stop take only the conference id and return int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfStartCdn")]
  public static extern int Mtc_ConfStartCdn(uint iConfId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfStopCdn")]
  public static extern int Mtc_ConfStopCdn(uint iConfId);

  /// <summary>
  /// iMask and iValue are adjacent uints, so swapping them compiles. The MTC_CONF_ROLE getters,
  /// including the two mask getters, return int and need (uint) casts before they fit here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetRole")]
  public static extern int Mtc_ConfSetRole(uint iConfId, string pcUserUri, uint iMask, uint iValue);

  /// <summary>
  /// Returns uint. In C#, comparing a uint with an int promotes both to long, so a negative int
  /// constant compared directly with this result never matches; a cast on one side keeps the
  /// comparison in 32 bits.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfGetRole")]
  public static extern uint Mtc_ConfGetRole(uint iConfId);

  /// <summary>
  /// Same (id, URI, mask, value) shape as Mtc_ConfSetRole; the MTC_CONF_STATE getters return int,
  /// so they need the same casts.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetState")]
  public static extern int Mtc_ConfSetState(uint iConfId, string pcUserUri, uint iMask, uint iValue);

  /// <summary>
  /// pcCmd and pcParm are both strings; the MtcConfCmd getters further down return strings, so
  /// their results fit pcCmd with no conversion.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfCommand")]
  public static extern int Mtc_ConfCommand(uint iConfId, string pcCmd, string pcParm);

  /// <summary>
  /// pcName is a string, and the MtcConfProp getters near the end return strings that fit it. Each
  /// call returns a fresh managed string copied from the native result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfGetProp")]
  public static extern string Mtc_ConfGetProp(uint iConfId, string pcName);

  /// <summary>
  /// Returns an int, unlike Mtc_ConfGetProp, which returns the value string; pcName and pcValue are
  /// adjacent strings, so their order is checked only by position.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetProp")]
  public static extern int Mtc_ConfSetProp(uint iConfId, string pcName, string pcValue);

  /// <summary>
  /// The count comes back as a uint, while Mtc_ConfGetAllPartp returns the participants as one
  /// string. These are two separate native calls, so the count and the list are not read in a
  /// single step.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfGetPartpCount")]
  public static extern uint Mtc_ConfGetPartpCount(uint iConfId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfGetAllPartp")]
  public static extern string Mtc_ConfGetAllPartp(uint iConfId);

  /// <summary>
  /// Returns one user's properties as a single string, keyed by user URI.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfGetPartpProp")]
  public static extern string Mtc_ConfGetPartpProp(uint iConfId, string pcUserUri);

  /// <summary>
  /// pcName and pcParm are strings; the MTC_CONF_STS getters near the end return strings that fit
  /// pcName.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfGetStatistics")]
  public static extern string Mtc_ConfGetStatistics(uint iConfId, string pcName, string pcParm);

  /// <summary>
  /// Takes no conference id, unlike Mtc_ConfSetSpkMute and Mtc_ConfDspSetRxAnr; iScale is a plain
  /// int with no range check on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfDspSetSpkScale")]
  public static extern int Mtc_ConfDspSetSpkScale(int iScale);

  /// <summary>
  /// iMode is a plain int, and this class declares no AEC mode constants, so the accepted values
  /// are not defined here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfDspSetAecMode")]
  public static extern int Mtc_ConfDspSetAecMode(int iMode);

  /// <summary>
  /// Neither JSON statistics call takes a name, unlike Mtc_ConfGetStatistics; each returns a single
  /// string per call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfGetJsonStats")]
  public static extern string Mtc_ConfGetJsonStats(uint iConfId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfGetEventJsonStats")]
  public static extern string Mtc_ConfGetEventJsonStats(uint iConfId);

  /// <summary>
  /// Returns the list as one string; any splitting or parsing is left to the caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfGetAudioMutedUserList")]
  public static extern string Mtc_ConfGetAudioMutedUserList(uint iConfId);

  /// <summary>
  /// pcFilename is taken only at start; stop takes the test type alone.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfTestStart")]
  public static extern int Mtc_ConfTestStart(uint iTestType, string pcFilename);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfTestStop")]
  public static extern int Mtc_ConfTestStop(uint iTestType);

  /// <summary>
  /// Both level getters take no arguments and return int; nothing here polls or caches them, so
  /// each reading costs one native call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfDspGetSpkLevel")]
  public static extern int Mtc_ConfDspGetSpkLevel();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfDspGetMicLevel")]
  public static extern int Mtc_ConfDspGetMicLevel();

  /// <summary>
  /// The Get calls return int and the Set calls take an int bMute, so a value read can be passed
  /// back unchanged; a C# bool needs converting, e.g. flag ? 1 : 0.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfGetSpkMute")]
  public static extern int Mtc_ConfGetSpkMute(uint iConfId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetSpkMute")]
  public static extern int Mtc_ConfSetSpkMute(uint iConfId, int bMute);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfGetMicMute")]
  public static extern int Mtc_ConfGetMicMute(uint iConfId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetMicMute")]
  public static extern int Mtc_ConfSetMicMute(uint iConfId, int bMute);

  /// <summary>
  /// bEnable is an int, not a bool, and no conference id is taken.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfDspSetEnable")]
  public static extern int Mtc_ConfDspSetEnable(int bEnable);

  /// <summary>
  /// ucMode is a byte, 0 to 255, so an int argument needs an explicit cast; an unchecked (byte)300
  /// becomes 44 (300 - 256). This Tx setter takes no conference id, while the Rx setter below does.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfDspSetTxAnr")]
  public static extern int Mtc_ConfDspSetTxAnr(int bEnable, byte ucMode);

  /// <summary>
  /// Adds a conference id in front of the same (int flag, byte mode) pair as the Tx setter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfDspSetRxAnr")]
  public static extern int Mtc_ConfDspSetRxAnr(uint iConfId, int bEnable, byte ucMode);

  /// <summary>
  /// Seven ints in a row with bSend last, so their order is checked only by position. The return is
  /// void, so no status comes back, and no limit is range-checked here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetNetworkLimits")]
  public static extern void Mtc_ConfSetNetworkLimits(int delay, int jitter, int lost, int outOfOrder, int bandWidth, int maxBufferLen, int bSend);

  /// <summary>
  /// HandleRef passes only its Handle value to native code and keeps its Wrapper object from being
  /// collected until this call returns; anything the pointer refers to after that must stay
  /// reachable through references the caller holds.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetPlayoutFilter")]
  public static extern int Mtc_ConfSetPlayoutFilter(uint iConfId, global::System.Runtime.InteropServices.HandleRef pfnFilter);

  /// <summary>
  /// Same HandleRef rule as Mtc_ConfSetPlayoutFilter, but with no conference id.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetLayout")]
  public static extern int Mtc_ConfSetLayout(global::System.Runtime.InteropServices.HandleRef pfnLayout);

  /// <summary>
  /// The Ex form takes a string where Mtc_ConfSetLayout takes a pointer; both return int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetLayoutEx")]
  public static extern int Mtc_ConfSetLayoutEx(string pcInfo);

  /// <summary>
  /// Two adjacent strings, user URI then new display name, checked only by position.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfChangeDisplayName")]
  public static extern int Mtc_ConfChangeDisplayName(uint iConfId, string pcUserUri, string pcDisplayName);

  /// <summary>
  /// The forward calls each name one user by URI; the Start/Stop Video and Audio calls further down
  /// take only the conference id.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfStartForwardVideo")]
  public static extern int Mtc_ConfStartForwardVideo(uint iConfId, string pcUserUri);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfStopForwardVideo")]
  public static extern int Mtc_ConfStopForwardVideo(uint iConfId, string pcUserUri);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfStartForwardAudio")]
  public static extern int Mtc_ConfStartForwardAudio(uint iConfId, string pcUserUri);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfStopForwardAudio")]
  public static extern int Mtc_ConfStopForwardAudio(uint iConfId, string pcUserUri);

  /// <summary>
  /// Conference-wide start and stop take only the id and return int each.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfStartVideo")]
  public static extern int Mtc_ConfStartVideo(uint iConfId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfStopVideo")]
  public static extern int Mtc_ConfStopVideo(uint iConfId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfStartAudio")]
  public static extern int Mtc_ConfStartAudio(uint iConfId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfStopAudio")]
  public static extern int Mtc_ConfStopAudio(uint iConfId);

  /// <summary>
  /// Mtc_ConfSubscribeAudio takes the id and an int flag, while Mtc_ConfSubscribeUserAudio inserts
  /// the user URI between them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSubscribeAudio")]
  public static extern int Mtc_ConfSubscribeAudio(uint iConfId, int bSubscribe);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSubscribeUserAudio")]
  public static extern int Mtc_ConfSubscribeUserAudio(uint iConfId, string pcUserUri, int bSubscribe);

  /// <summary>
  /// bMerge is an int flag, and the key interval below is a uint, so a negative int interval needs
  /// a cast and wraps, e.g. -1 to 4294967295.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetMergeCapture")]
  public static extern int Mtc_ConfSetMergeCapture(uint iConfId, int bMerge);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetMergeKeyInterval")]
  public static extern int Mtc_ConfSetMergeKeyInterval(uint iConfId, uint iValue);

  /// <summary>
  /// Set player and set owner share the (uint id, user URI) signature, so the method name alone
  /// decides which export runs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetPlayer")]
  public static extern int Mtc_ConfSetPlayer(uint iConfId, string pcUserUri);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfSetOwner")]
  public static extern int Mtc_ConfSetOwner(uint iConfId, string pcUserUri);

  /// <summary>
  /// Takes the cookie and an info string, with no conference id, and is the only call here with
  /// Record in its function name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfQueryRecord")]
  public static extern int Mtc_ConfQueryRecord(uint zCookie, string pcInfo);

  /// <summary>
  /// Each constant getter from here on is a native call on every use; nothing stores the value, so
  /// a caller reading one inside a loop pays for a call each time. The region getters return int,
  /// the same type as iRegionId, so they fit without a cast.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_REGION_ID_MIN_get")]
  public static extern int MTC_CONF_REGION_ID_MIN_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_REGION_ID_MAX_get")]
  public static extern int MTC_CONF_REGION_ID_MAX_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_REGION_ID_DEFAULT_get")]
  public static extern int MTC_CONF_REGION_ID_DEFAULT_get();

  /// <summary>
  /// State constants return int, while Mtc_ConfSetState's iMask and iValue are uint, so these need
  /// casts before they are passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STATE_INVALID_get")]
  public static extern int MTC_CONF_STATE_INVALID_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STATE_FWD_VIDEO_get")]
  public static extern int MTC_CONF_STATE_FWD_VIDEO_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STATE_FWD_AUDIO_get")]
  public static extern int MTC_CONF_STATE_FWD_AUDIO_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STATE_VIDEO_get")]
  public static extern int MTC_CONF_STATE_VIDEO_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STATE_AUDIO_get")]
  public static extern int MTC_CONF_STATE_AUDIO_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STATE_CDN_PUSH_get")]
  public static extern int MTC_CONF_STATE_CDN_PUSH_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STATE_DELIVERY_IVR_get")]
  public static extern int MTC_CONF_STATE_DELIVERY_IVR_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STATE_DELIVERY_REC_get")]
  public static extern int MTC_CONF_STATE_DELIVERY_REC_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STATE_DELIVERY_SIP_ALERTING_get")]
  public static extern int MTC_CONF_STATE_DELIVERY_SIP_ALERTING_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STATE_DELIVERY_SIP_TALKING_get")]
  public static extern int MTC_CONF_STATE_DELIVERY_SIP_TALKING_get();

  /// <summary>
  /// The two mask getters are read the same way as the single-state getters above them and also
  /// return int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STATE_SERVICE_MASK_get")]
  public static extern int MTC_CONF_STATE_SERVICE_MASK_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STATE_DELIVERY_MASK_get")]
  public static extern int MTC_CONF_STATE_DELIVERY_MASK_get();

  /// <summary>
  /// Role constants are int, while iRoles in the join calls and the result of Mtc_ConfGetRole are
  /// uint; mixed comparisons promote to long unless one side is cast.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_ROLE_VIEWER_get")]
  public static extern int MTC_CONF_ROLE_VIEWER_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_ROLE_SENDER_get")]
  public static extern int MTC_CONF_ROLE_SENDER_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_ROLE_ACTOR_get")]
  public static extern int MTC_CONF_ROLE_ACTOR_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_ROLE_PLAYER_get")]
  public static extern int MTC_CONF_ROLE_PLAYER_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_ROLE_PARTP_get")]
  public static extern int MTC_CONF_ROLE_PARTP_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_ROLE_OWNER_get")]
  public static extern int MTC_CONF_ROLE_OWNER_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_ROLE_DELIVERY_IRC_get")]
  public static extern int MTC_CONF_ROLE_DELIVERY_IRC_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_ROLE_DELIVERY_WEBRTC_get")]
  public static extern int MTC_CONF_ROLE_DELIVERY_WEBRTC_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_ROLE_DELIVERY_PSTN_get")]
  public static extern int MTC_CONF_ROLE_DELIVERY_PSTN_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_ROLE_DELIVERY_MCU_get")]
  public static extern int MTC_CONF_ROLE_DELIVERY_MCU_get();

  /// <summary>
  /// The role mask getters, like the state mask getters, return int and need (uint) casts for
  /// Mtc_ConfSetRole's iMask.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_ROLE_SERVICE_MASK_get")]
  public static extern int MTC_CONF_ROLE_SERVICE_MASK_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_ROLE_DELIVERY_MASK_get")]
  public static extern int MTC_CONF_ROLE_DELIVERY_MASK_get();

  /// <summary>
  /// Media option constants reach the uint iMediaOption of the send calls only after a cast.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_MEDIA_AUDIO_get")]
  public static extern int MTC_CONF_MEDIA_AUDIO_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_MEDIA_VIDEO_get")]
  public static extern int MTC_CONF_MEDIA_VIDEO_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_MEDIA_ALL_get")]
  public static extern int MTC_CONF_MEDIA_ALL_get();

  /// <summary>
  /// Three render-state values as int; no method in this class has a render-state parameter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_RENDER_STATE_NORMAL_get")]
  public static extern int MTC_CONF_RENDER_STATE_NORMAL_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_RENDER_STATE_BLOCKED_get")]
  public static extern int MTC_CONF_RENDER_STATE_BLOCKED_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_RENDER_STATE_PAUSED_get")]
  public static extern int MTC_CONF_RENDER_STATE_PAUSED_get();

  /// <summary>
  /// Two view modes as int; MtcConfViewModeKey_get further down returns a key name string, not one
  /// of these values.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_MODE_VIEW_FREEDOM_get")]
  public static extern int MTC_CONF_MODE_VIEW_FREEDOM_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_MODE_VIEW_UNIFORMITY_get")]
  public static extern int MTC_CONF_MODE_VIEW_UNIFORMITY_get();

  /// <summary>
  /// Three quality grades as int; MtcConfQualityGradeKey_get returns the matching key name as a
  /// string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_QUALITY_GRADE_JUNIOR_get")]
  public static extern int MTC_CONF_QUALITY_GRADE_JUNIOR_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_QUALITY_GRADE_MIDDLE_get")]
  public static extern int MTC_CONF_QUALITY_GRADE_MIDDLE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_QUALITY_GRADE_HIGH_get")]
  public static extern int MTC_CONF_QUALITY_GRADE_HIGH_get();

  /// <summary>
  /// Five int values read from native; this class does not order or compare them, so any ranking
  /// comes from the numbers the native side returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_PS_OFF_get")]
  public static extern int MTC_CONF_PS_OFF_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_PS_MIN_get")]
  public static extern int MTC_CONF_PS_MIN_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_PS_SMALL_get")]
  public static extern int MTC_CONF_PS_SMALL_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_PS_LARGE_get")]
  public static extern int MTC_CONF_PS_LARGE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_PS_MAX_get")]
  public static extern int MTC_CONF_PS_MAX_get();

  /// <summary>
  /// Two families of composite-mode getters follow, names without and with an _I suffix; both
  /// return int, are read independently, and nothing here maps one family onto the other.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_SCREEN_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_SCREEN_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_PLATFORM_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_PLATFORM_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_SPEAKER_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_SPEAKER_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_LAYOUT_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_LAYOUT_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_INTELLEGENCE_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_INTELLEGENCE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_SCREENSHARING_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_SCREENSHARING_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_FREE_LAYOUT_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_FREE_LAYOUT_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_RECT_LAYOUT_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_RECT_LAYOUT_I_get();

  /// <summary>
  /// The BIG_SMALLX getters run from X2 through X10 with no X1; each is a separate native export.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_BIG_SMALLX2_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX2_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_BIG_SMALLX3_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX3_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_BIG_SMALLX4_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX4_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_BIG_SMALLX5_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX5_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_BIG_SMALLX6_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX6_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_BIG_SMALLX7_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX7_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_BIG_SMALLX8_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX8_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_BIG_SMALLX9_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX9_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_BIG_SMALLX10_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_BIG_SMALLX10_I_get();

  /// <summary>
  /// Top and bottom variants are separate exports from the numbered BIG_SMALLX getters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_BIG_SMALL_TOP_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_BIG_SMALL_TOP_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_BIG_SMALL_BOTTOM_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_BIG_SMALL_BOTTOM_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_DIVIDE_LAYOUT_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_DIVIDE_LAYOUT_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_DIVIDE_LAYOUT_NOANGLE_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_DIVIDE_LAYOUT_NOANGLE_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_SCREENSHARE_I_get")]
  public static extern int MTC_CONF_COMPOSITE_SCREENSHARE_I_get();

  /// <summary>
  /// Both MTC_CONF_COMPOSITE_MODE_PLATFORM_get and this _I getter exist as distinct exports, so
  /// their values are read separately.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_PLATFORM_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_PLATFORM_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_PLATFORM_COVER_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_PLATFORM_COVER_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_SPEAKER_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_SPEAKER_I_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_COMPOSITE_MODE_WITHOUT_SCREENSHARE_I_get")]
  public static extern int MTC_CONF_COMPOSITE_MODE_WITHOUT_SCREENSHARE_I_get();

  /// <summary>
  /// Two canvas modes as int; MtcConfRecCanvasModeKey_get further down returns a key name string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_CANVAS_MODE_LANDSCAPE_get")]
  public static extern int MTC_CONF_CANVAS_MODE_LANDSCAPE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_CANVAS_MODE_PORTRAIT_get")]
  public static extern int MTC_CONF_CANVAS_MODE_PORTRAIT_get();

  /// <summary>
  /// From here the getters return strings instead of ints. Each call builds a new managed string,
  /// so two results compare equal with == or string.Equals but are not the same object. They are
  /// not compile-time constants, so they cannot be case labels in a switch.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfEventKey_get")]
  public static extern string MtcConfEventKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfReasonKey_get")]
  public static extern string MtcConfReasonKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfInitiatorKey_get")]
  public static extern string MtcConfInitiatorKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDetailReasonKey_get")]
  public static extern string MtcConfDetailReasonKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDeclineReasonKey_get")]
  public static extern string MtcConfDeclineReasonKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfUriKey_get")]
  public static extern string MtcConfUriKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfNumberKey_get")]
  public static extern string MtcConfNumberKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIdKey_get")]
  public static extern string MtcConfIdKey_get();

  /// <summary>
  /// The user URI key is a separate export from MtcConfUriKey_get, so the two names are read
  /// separately.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfUserUriKey_get")]
  public static extern string MtcConfUserUriKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfViewModeKey_get")]
  public static extern string MtcConfViewModeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRenderTagKey_get")]
  public static extern string MtcConfRenderTagKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfTitleKey_get")]
  public static extern string MtcConfTitleKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDataKey_get")]
  public static extern string MtcConfDataKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfScreenUserKey_get")]
  public static extern string MtcConfScreenUserKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsVideoKey_get")]
  public static extern string MtcConfIsVideoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsAutoAdjustKey_get")]
  public static extern string MtcConfIsAutoAdjustKey_get();

  /// <summary>
  /// State and role each have a plain key and a mask key, read as four separate strings.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfStateKey_get")]
  public static extern string MtcConfStateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfStateMaskKey_get")]
  public static extern string MtcConfStateMaskKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRoleKey_get")]
  public static extern string MtcConfRoleKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRoleMaskKey_get")]
  public static extern string MtcConfRoleMaskKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDisplayNameKey_get")]
  public static extern string MtcConfDisplayNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfTextKey_get")]
  public static extern string MtcConfTextKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDataTypeKey_get")]
  public static extern string MtcConfDataTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDataContentKey_get")]
  public static extern string MtcConfDataContentKey_get();

  /// <summary>
  /// List-valued keys return only the key name; the list itself arrives elsewhere as a string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPartpLstKey_get")]
  public static extern string MtcConfPartpLstKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCandLstKey_get")]
  public static extern string MtcConfCandLstKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPictureSizeKey_get")]
  public static extern string MtcConfPictureSizeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfFrameRateKey_get")]
  public static extern string MtcConfFrameRateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPictureHeightKey_get")]
  public static extern string MtcConfPictureHeightKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPictureWidthKey_get")]
  public static extern string MtcConfPictureWidthKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMediaOptionKey_get")]
  public static extern string MtcConfMediaOptionKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfVolumeKey_get")]
  public static extern string MtcConfVolumeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfNetworkStatusKey_get")]
  public static extern string MtcConfNetworkStatusKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsUpstreamKey_get")]
  public static extern string MtcConfIsUpstreamKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfVideoStateKey_get")]
  public static extern string MtcConfVideoStateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfScreenStateKey_get")]
  public static extern string MtcConfScreenStateKey_get();

  /// <summary>
  /// The per-participant list keys are separate exports from the single-value keys above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPartpVolumeLstKey_get")]
  public static extern string MtcConfPartpVolumeLstKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPartpNetworkStatusListKey_get")]
  public static extern string MtcConfPartpNetworkStatusListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPartpQualityStateKey_get")]
  public static extern string MtcConfPartpQualityStateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPartpVideoStateLstKey_get")]
  public static extern string MtcConfPartpVideoStateLstKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPartpVideoTagLstKey_get")]
  public static extern string MtcConfPartpVideoTagLstKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRectangleKey_get")]
  public static extern string MtcConfRectangleKey_get();

  /// <summary>
  /// The three region keys have no Conf in their names, unlike their neighbours, but are read the
  /// same way.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcRegionIdKey_get")]
  public static extern string MtcRegionIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcRegionNameKey_get")]
  public static extern string MtcRegionNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcRegionDescKey_get")]
  public static extern string MtcRegionDescKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDefaultRegionKey_get")]
  public static extern string MtcConfDefaultRegionKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfOtherRegionKey_get")]
  public static extern string MtcConfOtherRegionKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCapacityKey_get")]
  public static extern string MtcConfCapacityKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfTimeRemainingKey_get")]
  public static extern string MtcConfTimeRemainingKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfQualityGradeKey_get")]
  public static extern string MtcConfQualityGradeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfVideoSquareKey_get")]
  public static extern string MtcConfVideoSquareKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfSmoothModeKey_get")]
  public static extern string MtcConfSmoothModeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMaxSenderKey_get")]
  public static extern string MtcConfMaxSenderKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMaxBitrateKey_get")]
  public static extern string MtcConfMaxBitrateKey_get();

  /// <summary>
  /// Keys such as security, token and password return key names only; the values they label are not
  /// produced by this class.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfSecurityKey_get")]
  public static extern string MtcConfSecurityKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfOffLineRecordKey_get")]
  public static extern string MtcConfOffLineRecordKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfClientCountKey_get")]
  public static extern string MtcConfClientCountKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfExInfoKey_get")]
  public static extern string MtcConfExInfoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfTokenKey_get")]
  public static extern string MtcConfTokenKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCustomNoKey_get")]
  public static extern string MtcConfCustomNoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMemberListKey_get")]
  public static extern string MtcConfMemberListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPasswordKey_get")]
  public static extern string MtcConfPasswordKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfJsmidKey_get")]
  public static extern string MtcConfJsmidKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfStartTimeKey_get")]
  public static extern string MtcConfStartTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDurationKey_get")]
  public static extern string MtcConfDurationKey_get();

  /// <summary>
  /// The replay and web-casting keys are plain string getters like the rest.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfReplayKey_get")]
  public static extern string MtcConfReplayKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfWebCastingUriKey_get")]
  public static extern string MtcConfWebCastingUriKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCompositeModeKey_get")]
  public static extern string MtcConfCompositeModeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCompositePictureSizeKey_get")]
  public static extern string MtcConfCompositePictureSizeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfVideoLevelKey_get")]
  public static extern string MtcConfVideoLevelKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDomainIdKey_get")]
  public static extern string MtcConfDomainIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfAppIdKey_get")]
  public static extern string MtcConfAppIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfImageRatioKey_get")]
  public static extern string MtcConfImageRatioKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfResolutionInfoKey_get")]
  public static extern string MtcConfResolutionInfoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfFpsKey_get")]
  public static extern string MtcConfFpsKey_get();

  /// <summary>
  /// The two heartbeat keys are separate exports, read separately.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfHbTimeoutKey_get")]
  public static extern string MtcConfHbTimeoutKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfHbTimeKey_get")]
  public static extern string MtcConfHbTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDirectSubLevelKey_get")]
  public static extern string MtcConfDirectSubLevelKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCompositeDtmfKey_get")]
  public static extern string MtcConfCompositeDtmfKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDtmfTypeKey_get")]
  public static extern string MtcConfDtmfTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfScreenVideoSizeKey_get")]
  public static extern string MtcConfScreenVideoSizeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfScreenVideoBitrateKey_get")]
  public static extern string MtcConfScreenVideoBitrateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfScreenVideoFramerateKey_get")]
  public static extern string MtcConfScreenVideoFramerateKey_get();

  /// <summary>
  /// The record keys run through the RecordStatusCode getter, each returning one key name per call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordEndTimeKey_get")]
  public static extern string MtcConfRecordEndTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordUrlKey_get")]
  public static extern string MtcConfRecordUrlKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordStateKey_get")]
  public static extern string MtcConfRecordStateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordReasonKey_get")]
  public static extern string MtcConfRecordReasonKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordNumberKey_get")]
  public static extern string MtcConfRecordNumberKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordTypeKey_get")]
  public static extern string MtcConfRecordTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordSpanTimeKey_get")]
  public static extern string MtcConfRecordSpanTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordChannelIdKey_get")]
  public static extern string MtcConfRecordChannelIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordCommunicationIdKey_get")]
  public static extern string MtcConfRecordCommunicationIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordStartTimeKey_get")]
  public static extern string MtcConfRecordStartTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordListKey_get")]
  public static extern string MtcConfRecordListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordDataKey_get")]
  public static extern string MtcConfRecordDataKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordMessageKey_get")]
  public static extern string MtcConfRecordMessageKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordStatusCodeKey_get")]
  public static extern string MtcConfRecordStatusCodeKey_get();

  /// <summary>
  /// Notification names start here. Most failure names end in DidFail, but
  /// MtcConfImportCandidateFailedNotification_get and MtcConfCandidateRejectFailedNotification_get
  /// end in Failed, so a search for DidFail alone misses them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfLoadRegionInfoOkNotification_get")]
  public static extern string MtcConfLoadRegionInfoOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfLoadRegionInfoDidFailNotification_get")]
  public static extern string MtcConfLoadRegionInfoDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCreateOkNotification_get")]
  public static extern string MtcConfCreateOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCreateDidFailNotification_get")]
  public static extern string MtcConfCreateDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfQueryOkNotification_get")]
  public static extern string MtcConfQueryOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfQueryDidFailNotification_get")]
  public static extern string MtcConfQueryDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfReserveOkNotification_get")]
  public static extern string MtcConfReserveOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfReserveDidFailNotification_get")]
  public static extern string MtcConfReserveDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCancelReservationOkNotification_get")]
  public static extern string MtcConfCancelReservationOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCancelReservationDidFailNotification_get")]
  public static extern string MtcConfCancelReservationDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfInviteReceivedNotification_get")]
  public static extern string MtcConfInviteReceivedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCancelReceivedNotification_get")]
  public static extern string MtcConfCancelReceivedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCandidateUpdateNotification_get")]
  public static extern string MtcConfCandidateUpdateNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfJoinOkNotification_get")]
  public static extern string MtcConfJoinOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfJoinDidFailNotification_get")]
  public static extern string MtcConfJoinDidFailNotification_get();

  /// <summary>
  /// Joined and JoinOk are separate exports with separate names.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfJoinedNotification_get")]
  public static extern string MtcConfJoinedNotification_get();

  /// <summary>
  /// DidLeave and Leaved are separate exports, so each has its own name string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDidLeaveNotification_get")]
  public static extern string MtcConfDidLeaveNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfLeavedNotification_get")]
  public static extern string MtcConfLeavedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfInviteOkNotification_get")]
  public static extern string MtcConfInviteOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfInviteDidFailNotification_get")]
  public static extern string MtcConfInviteDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfImportCandidateOkNotification_get")]
  public static extern string MtcConfImportCandidateOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfImportCandidateFailedNotification_get")]
  public static extern string MtcConfImportCandidateFailedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCandidateRejectOkNotification_get")]
  public static extern string MtcConfCandidateRejectOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCandidateRejectFailedNotification_get")]
  public static extern string MtcConfCandidateRejectFailedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfKickOkNotification_get")]
  public static extern string MtcConfKickOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfKickDidFailNotification_get")]
  public static extern string MtcConfKickDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfParticipantChangedNotification_get")]
  public static extern string MtcConfParticipantChangedNotification_get();

  /// <summary>
  /// The method name and EntryPoint use this exact spelling; changing the EntryPoint string to one
  /// the native library does not export makes the first call throw EntryPointNotFoundException.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropertyChangedNotfication_get")]
  public static extern string MtcConfPropertyChangedNotfication_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfVolumeChangedNotification_get")]
  public static extern string MtcConfVolumeChangedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfNetworkStatusChangedNotification_get")]
  public static extern string MtcConfNetworkStatusChangedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfQualityStatusChangedNotification_get")]
  public static extern string MtcConfQualityStatusChangedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRenderChangedNotification_get")]
  public static extern string MtcConfRenderChangedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRenderTagChangedNotification_get")]
  public static extern string MtcConfRenderTagChangedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfTextReceivedNotification_get")]
  public static extern string MtcConfTextReceivedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDataReceivedNotification_get")]
  public static extern string MtcConfDataReceivedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfBypassDataReceivedNotification_get")]
  public static extern string MtcConfBypassDataReceivedNotification_get();

  /// <summary>
  /// The error notification name is read like the others, as a fresh string on each call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfErrorNotification_get")]
  public static extern string MtcConfErrorNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordQueryOkNotification_get")]
  public static extern string MtcConfRecordQueryOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecordQueryDidFailNotification_get")]
  public static extern string MtcConfRecordQueryDidFailNotification_get();

  /// <summary>
  /// Command names come in two sets, plain and those with Replay in the name; each is a string
  /// getter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdStartForward_get")]
  public static extern string MtcConfCmdStartForward_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdStopForward_get")]
  public static extern string MtcConfCmdStopForward_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdRequestVideo_get")]
  public static extern string MtcConfCmdRequestVideo_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdRequestVideoX_get")]
  public static extern string MtcConfCmdRequestVideoX_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdChangeTitle_get")]
  public static extern string MtcConfCmdChangeTitle_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdInviteUsers_get")]
  public static extern string MtcConfCmdInviteUsers_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdSetPartpProp_get")]
  public static extern string MtcConfCmdSetPartpProp_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdSipSendDtmf_get")]
  public static extern string MtcConfCmdSipSendDtmf_get();

  /// <summary>
  /// Sits among the command names but ends in Key; it is still a plain string getter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdSipSessUpdateKey_get")]
  public static extern string MtcConfCmdSipSessUpdateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdReplayApplyLayout_get")]
  public static extern string MtcConfCmdReplayApplyLayout_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdReplayApplyMode_get")]
  public static extern string MtcConfCmdReplayApplyMode_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdReplayStartWebCasting_get")]
  public static extern string MtcConfCmdReplayStartWebCasting_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdReplayStopWebCasting_get")]
  public static extern string MtcConfCmdReplayStopWebCasting_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdReplayStartPushX_get")]
  public static extern string MtcConfCmdReplayStartPushX_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdReplayStopPushX_get")]
  public static extern string MtcConfCmdReplayStopPushX_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdReplayStartRecord_get")]
  public static extern string MtcConfCmdReplayStartRecord_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdReplayStopRecord_get")]
  public static extern string MtcConfCmdReplayStopRecord_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdReplayStartPlay_get")]
  public static extern string MtcConfCmdReplayStartPlay_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdReplayStopPlay_get")]
  public static extern string MtcConfCmdReplayStopPlay_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCmdReplaySetVideoLevel_get")]
  public static extern string MtcConfCmdReplaySetVideoLevel_get();

  /// <summary>
  /// The storage and recording option keys begin here, each returning a key name string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfStorageKey_get")]
  public static extern string MtcConfStorageKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecWatermarkTextMemoKey_get")]
  public static extern string MtcConfRecWatermarkTextMemoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecWatermarkTextKey_get")]
  public static extern string MtcConfRecWatermarkTextKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfProtocolKey_get")]
  public static extern string MtcConfProtocolKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfAccessKeyKey_get")]
  public static extern string MtcConfAccessKeyKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfSecretKeyKey_get")]
  public static extern string MtcConfSecretKeyKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfBucketNameKey_get")]
  public static extern string MtcConfBucketNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfFileKeyKey_get")]
  public static extern string MtcConfFileKeyKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfUploadEndpointKeyKey_get")]
  public static extern string MtcConfUploadEndpointKeyKey_get();

  /// <summary>
  /// The split-related keys are plain key-name getters; no numeric limit is applied on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfAutoSplitKey_get")]
  public static extern string MtcConfAutoSplitKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfSplitFileSizeKey_get")]
  public static extern string MtcConfSplitFileSizeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfFileNameKey_get")]
  public static extern string MtcConfFileNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecAudioKey_get")]
  public static extern string MtcConfRecAudioKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecVideoKey_get")]
  public static extern string MtcConfRecVideoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecVideoLevelKey_get")]
  public static extern string MtcConfRecVideoLevelKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecCanvasModeKey_get")]
  public static extern string MtcConfRecCanvasModeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecMergeModeKey_get")]
  public static extern string MtcConfRecMergeModeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecMergeModeIKey_get")]
  public static extern string MtcConfRecMergeModeIKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecScsModeKey_get")]
  public static extern string MtcConfRecScsModeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecMergeFpsKey_get")]
  public static extern string MtcConfRecMergeFpsKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecMergeBitrateKey_get")]
  public static extern string MtcConfRecMergeBitrateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecMergeHeightKey_get")]
  public static extern string MtcConfRecMergeHeightKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecMergeWidthKey_get")]
  public static extern string MtcConfRecMergeWidthKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRecMergeSelfKey_get")]
  public static extern string MtcConfRecMergeSelfKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfSipVideoKey_get")]
  public static extern string MtcConfSipVideoKey_get();

  /// <summary>
  /// The media-merge config keys include an I2 variant, a separate export from the plain one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfConfigMediaMergeKey_get")]
  public static extern string MtcConfConfigMediaMergeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfConfigMediaMergeI2Key_get")]
  public static extern string MtcConfConfigMediaMergeI2Key_get();

  /// <summary>
  /// Start and stop media-record keys are separate string getters, not commands passed through
  /// Mtc_ConfCommand here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfStartMediaRecordKey_get")]
  public static extern string MtcConfStartMediaRecordKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfStopMediaRecordKey_get")]
  public static extern string MtcConfStopMediaRecordKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPushVideoLevelKey_get")]
  public static extern string MtcConfPushVideoLevelKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPushMergeModeKey_get")]
  public static extern string MtcConfPushMergeModeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPushMergeFpsKey_get")]
  public static extern string MtcConfPushMergeFpsKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMergeKeyIntervalKey_get")]
  public static extern string MtcConfMergeKeyIntervalKey_get();

  /// <summary>
  /// The property-name getters drop the Key suffix used above and are separate exports from the key
  /// getters; MtcConfPropTitle_get and MtcConfTitleKey_get, for example, need not return the same
  /// text.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropTitle_get")]
  public static extern string MtcConfPropTitle_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropConfNumber_get")]
  public static extern string MtcConfPropConfNumber_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropCapacity_get")]
  public static extern string MtcConfPropCapacity_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropPassword_get")]
  public static extern string MtcConfPropPassword_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropStartTime_get")]
  public static extern string MtcConfPropStartTime_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropDuration_get")]
  public static extern string MtcConfPropDuration_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropConfUri_get")]
  public static extern string MtcConfPropConfUri_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropScreenUri_get")]
  public static extern string MtcConfPropScreenUri_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropDeliveryUri_get")]
  public static extern string MtcConfPropDeliveryUri_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropUserDefined_get")]
  public static extern string MtcConfPropUserDefined_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropDocumentUri_get")]
  public static extern string MtcConfPropDocumentUri_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropDocumentPageId_get")]
  public static extern string MtcConfPropDocumentPageId_get();

  /// <summary>
  /// Four statistics names, each with a _RELAY twin that is a separate export.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STS_CONFIG_get")]
  public static extern string MTC_CONF_STS_CONFIG_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STS_NETWORK_get")]
  public static extern string MTC_CONF_STS_NETWORK_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STS_TRANSPORT_get")]
  public static extern string MTC_CONF_STS_TRANSPORT_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STS_PARTICIPANT_get")]
  public static extern string MTC_CONF_STS_PARTICIPANT_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STS_CONFIG_RELAY_get")]
  public static extern string MTC_CONF_STS_CONFIG_RELAY_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STS_NETWORK_RELAY_get")]
  public static extern string MTC_CONF_STS_NETWORK_RELAY_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STS_TRANSPORT_RELAY_get")]
  public static extern string MTC_CONF_STS_TRANSPORT_RELAY_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_STS_PARTICIPANT_RELAY_get")]
  public static extern string MTC_CONF_STS_PARTICIPANT_RELAY_get();

  /// <summary>
  /// These two test types come back as int for the uint iTestType of Mtc_ConfTestStart and
  /// Mtc_ConfTestStop, so a call takes the form
  /// Mtc_ConfTestStart((uint)MtcConfPINVOKE.MTC_CONF_TEST_MIC_get(), name).
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_TEST_MIC_get")]
  public static extern int MTC_CONF_TEST_MIC_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CONF_TEST_SPK_get")]
  public static extern int MTC_CONF_TEST_SPK_get();

}

}
