/*
 * Binds the managed program to the native conference library mtc through static extern methods.
 * The runtime resolves and calls each one directly, with no managed logic or state between the
 * caller and native code. Action methods take a conference id, a cookie or both, plus ints and
 * strings, and in a few cases a long, a byte, a float, a buffer pointer or a callback. They return
 * an int or uint code, or a string copied out of native memory. A large block of parameterless
 * getters reads native string constants that serve as keys and notification names. Any order of
 * calls is enforced by the native library, not by this code.
 */
namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcConf2PINVOKE {
  /// <summary>
  /// Binding is lazy: the runtime loads mtc and looks up this symbol only on the first call. A
  /// missing library or export therefore surfaces then, as DllNotFoundException or
  /// EntryPointNotFoundException, rather than at startup. Strings use the default Ansi marshalling:
  /// each is copied into a temporary null-terminated native buffer that is freed when the call
  /// returns, and a null string is passed as a null pointer. The uint return keeps all 32 bits
  /// unsigned, so a native 0xFFFFFFFF reads here as 4294967295, not -1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2Start")]
  public static extern uint Mtc_Conf2Start(int iRegionId, string pcRoomId, uint zCookie, string pcDisplayName, int bVideo, string pcParm);

  /// <summary>
  /// Takes the same six parameters, in the same order, as Mtc_Conf2Start and also returns uint.
  /// iRegionId and bVideo are both int, so swapping them compiles without warning. bVideo is a
  /// plain 32-bit int, so the caller decides how a bool maps onto it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2Join")]
  public static extern uint Mtc_Conf2Join(int iRegionId, string pcRoomId, uint zCookie, string pcDisplayName, int bVideo, string pcParm);

  /// <summary>
  /// Returns a signed int, unlike Mtc_Conf2Start and Mtc_Conf2Join, so a native 0xFFFFFFFF reads
  /// here as -1. Only the cookie and one parameter string cross the boundary; no conference id is
  /// passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2Reserve")]
  public static extern int Mtc_Conf2Reserve(uint zCookie, string pcParm);

  /// <summary>
  /// The conference is identified by the pcConfUuid string rather than a numeric id.
  /// Mtc_Conf2EditReserve and Mtc_Conf2QueryReserve take the same string form.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2CancelReserve")]
  public static extern int Mtc_Conf2CancelReserve(uint zCookie, string pcConfUuid);

  /// <summary>
  /// SetLastError is left at its default of false here and on every other import.
  /// Marshal.GetLastWin32Error after these calls therefore does not reflect them, and results come
  /// only through the return values.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2EditReserve")]
  public static extern int Mtc_Conf2EditReserve(uint zCookie, string pcConfUuid, string pcParm);

  /// <summary>
  /// Mtc_Conf2Leave and Mtc_Conf2Leave2 have identical signatures and differ only in the exported
  /// symbol they bind. Choosing between them selects which native function runs; nothing in this
  /// class distinguishes them further.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2Leave")]
  public static extern int Mtc_Conf2Leave(uint iConfId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2Leave2")]
  public static extern int Mtc_Conf2Leave2(uint iConfId);

  /// <summary>
  /// The member list travels as a single string, so its format is whatever the native side parses.
  /// Nothing here splits or checks it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2KickUsers")]
  public static extern int Mtc_Conf2KickUsers(uint iConfId, string pcMembersUri);

  /// <summary>
  /// iDelay is a signed 32-bit int passed unchanged, so a negative value reaches native code as is
  /// and any range check happens there. The cookie comes first and the conference id second, as in
  /// most cookie-taking methods here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2Delay")]
  public static extern int Mtc_Conf2Delay(uint zCookie, uint iConfId, int iDelay);

  /// <summary>
  /// bLock is a plain int and the runtime performs no bool conversion. A C# bool must be turned
  /// into an int by the caller, for example true into 1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2Lock")]
  public static extern int Mtc_Conf2Lock(uint zCookie, uint iConfId, int bLock);

  /// <summary>
  /// Takes the cookie, the conference id, an int flag and a member string. The two uint parameters
  /// come first and share a type, so passing them in the wrong order compiles silently.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2MuteUsers")]
  public static extern int Mtc_Conf2MuteUsers(uint zCookie, uint iConfId, int bMute, string pcMembers);

  /// <summary>
  /// iMask and iValue are uint and passed bit for bit, so 0x80000000 arrives as 2147483648 with no
  /// sign change. This variant takes pcUris while Mtc_Conf2SetRole takes pcUserUri; the signatures
  /// are otherwise identical.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SetRoleX")]
  public static extern int Mtc_Conf2SetRoleX(uint iConfId, string pcUris, uint iMask, uint iValue);

  /// <summary>
  /// Unlike Mtc_Conf2SetRoleX, this call also takes a cookie. It takes a single iRoleType value
  /// instead of a mask and value pair.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2ChangeRole")]
  public static extern int Mtc_Conf2ChangeRole(uint zCookie, uint iConfId, string pcUris, uint iRoleType);

  /// <summary>
  /// Has the same shape as Mtc_Conf2SetRoleX: conference id, a URI string, then two uint values
  /// passed bit for bit. Mtc_Conf2SetState pairs with it the way Mtc_Conf2SetRole pairs with
  /// Mtc_Conf2SetRoleX.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SetStateX")]
  public static extern int Mtc_Conf2SetStateX(uint iConfId, string pcUris, uint iMask, uint iValue);

  /// <summary>
  /// Mtc_Conf2Invite and Mtc_Conf2InviteX share this exact signature and bind different exports. A
  /// call goes to whichever symbol the chosen method names.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2Invite")]
  public static extern int Mtc_Conf2Invite(uint zCookie, uint iConfId, string pcMembers);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2ChangeChairman")]
  public static extern int Mtc_Conf2ChangeChairman(uint zCookie, uint iConfId, string pcNewChairman);

  /// <summary>
  /// Takes no conference id: besides the cookie, only the pcAckId string identifies what is
  /// acknowledged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2Ack")]
  public static extern int Mtc_Conf2Ack(uint zCookie, string pcAckId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SetExCfg")]
  public static extern int Mtc_Conf2SetExCfg(uint zCookie, uint iConfId, string pcMessage);

  /// <summary>
  /// qwBaseTime is a C# long, 64 bits on every platform. A value beyond the int range, such as
  /// 5000000000, is therefore passed without truncation.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2Refresh")]
  public static extern int Mtc_Conf2Refresh(uint zCookie, long qwBaseTime);

  /// <summary>
  /// No CallingConvention is given, so the platform default applies to this and every other import
  /// here. iMediaOption is a uint passed unchanged, and Mtc_Conf2StopSend takes the same pair of
  /// arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2StartSend")]
  public static extern int Mtc_Conf2StartSend(uint iConfId, uint iMediaOption);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2StopSend")]
  public static extern int Mtc_Conf2StopSend(uint iConfId, uint iMediaOption);

  /// <summary>
  /// Mtc_Conf2SubscribeAudio takes only the conference id and a flag. Mtc_Conf2SubscribeUserAudio
  /// adds a user URI between them, and both take the flag as a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SubscribeAudio")]
  public static extern int Mtc_Conf2SubscribeAudio(uint iConfId, int bSubscribe);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SubscribeUserAudio")]
  public static extern int Mtc_Conf2SubscribeUserAudio(uint iConfId, string pcUserUri, int bSubscribe);

  /// <summary>
  /// The command and its parameters are both strings, so anything structured must be serialized by
  /// the caller before the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2Command")]
  public static extern int Mtc_Conf2Command(uint iConfId, string pcCmd, string pcParm);

  /// <summary>
  /// Mtc_Conf2SetVideoCapture and Mtc_Conf2SetScreenCapture share the signature of a conference id
  /// and a name string, and bind different exports.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SetVideoCapture")]
  public static extern int Mtc_Conf2SetVideoCapture(uint iConfId, string pcName);

  /// <summary>
  /// Takes only the conference id; Mtc_Conf2StopCdn has the same one-argument shape.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2StartCdn")]
  public static extern int Mtc_Conf2StartCdn(uint iConfId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2StopCdn")]
  public static extern int Mtc_Conf2StopCdn(uint iConfId);

  /// <summary>
  /// A string return is marshalled by treating the native result as a pointer to a null-terminated
  /// Ansi string. The runtime copies that string into a new managed string, then releases the
  /// native pointer with CoTaskMemFree. A null pointer yields null, so callers must check for null
  /// before using the result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2GetStatistics")]
  public static extern string Mtc_Conf2GetStatistics(uint iConfId, string pcName, string pcParm);

  /// <summary>
  /// Returns the list as one string, using the same return marshalling and null handling as
  /// Mtc_Conf2GetStatistics.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2GetAudioMutedUserList")]
  public static extern string Mtc_Conf2GetAudioMutedUserList(uint iConfId);

  /// <summary>
  /// Mtc_Conf2SendBypassData, Mtc_Conf2SendText and Mtc_Conf2SendData all send strings. Only the
  /// last two name a target user, and only Mtc_Conf2SendData passes both a type and content.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SendBypassData")]
  public static extern int Mtc_Conf2SendBypassData(uint iConfId, string pcType, string pcContent);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SendText")]
  public static extern int Mtc_Conf2SendText(uint iConfId, string pcUserUri, string pcText);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SendData")]
  public static extern int Mtc_Conf2SendData(uint iConfId, string pcUserUri, string pcType, string pcContent);

  /// <summary>
  /// iConfState, iPage and iCount are signed ints passed unchanged. Zero or negative values reach
  /// native code unfiltered.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2Query")]
  public static extern int Mtc_Conf2Query(uint zCookie, int iConfState, int iPage, int iCount);

  /// <summary>
  /// Has the same parameter shape as Mtc_Conf2MuteUsers: cookie, conference id, an int flag and a
  /// member string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2CtrlVideo")]
  public static extern int Mtc_Conf2CtrlVideo(uint zCookie, uint iConfId, int bOn, string pcMembers);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2QueryReserve")]
  public static extern int Mtc_Conf2QueryReserve(uint zCookie, string pcConfUuid);

  /// <summary>
  /// The two uint ids come first, then the user URI, then the display name. Both trailing
  /// parameters are strings, so swapping them compiles silently.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2ChangeDisplayName")]
  public static extern int Mtc_Conf2ChangeDisplayName(uint zCookie, uint iConfId, string pcUserUri, string pcDisplayName);

  /// <summary>
  /// Identifies the room by pcRoomId, the same string form passed to Mtc_Conf2Start and
  /// Mtc_Conf2Join.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2QueryGoing")]
  public static extern int Mtc_Conf2QueryGoing(uint zCookie, string pcRoomId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SetRole")]
  public static extern int Mtc_Conf2SetRole(uint iConfId, string pcUserUri, uint iMask, uint iValue);

  /// <summary>
  /// Returns uint, so all 32 bits reach the caller without sign extension. It takes only the
  /// conference id and no URI.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2GetRole")]
  public static extern uint Mtc_Conf2GetRole(uint iConfId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SetState")]
  public static extern int Mtc_Conf2SetState(uint iConfId, string pcUserUri, uint iMask, uint iValue);

  /// <summary>
  /// Mtc_Conf2SetProperty acts with a cookie and a conference id, and Mtc_Conf2SetMemberProperty
  /// adds a member string. Both take an int type followed by an int flag, so swapping those two
  /// compiles silently.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SetProperty")]
  public static extern int Mtc_Conf2SetProperty(uint zCookie, uint iConfId, int iType, int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SetMemberProperty")]
  public static extern int Mtc_Conf2SetMemberProperty(uint zCookie, uint iConfId, string pcMembersUri, int iType, int bEnable);

  /// <summary>
  /// Reads a named value as a string through the same return marshalling as Mtc_Conf2GetStatistics,
  /// so a null native pointer comes back as null. Mtc_Conf2SetProp takes the same conference id and
  /// name plus a value string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2GetProp")]
  public static extern string Mtc_Conf2GetProp(uint iConfId, string pcName);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SetProp")]
  public static extern int Mtc_Conf2SetProp(uint iConfId, string pcName, string pcValue);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SetScreenCapture")]
  public static extern int Mtc_Conf2SetScreenCapture(uint iConfId, string pcName);

  /// <summary>
  /// Takes a conference id and two strings, the user URI first; no cookie is passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SetScreenUser")]
  public static extern int Mtc_Conf2SetScreenUser(uint iConfId, string pcUserUri, string pcParm);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2InviteX")]
  public static extern int Mtc_Conf2InviteX(uint zCookie, uint iConfId, string pcMembers);

  /// <summary>
  /// Takes the conference id and a pcInfo string but no cookie.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2Terminate")]
  public static extern int Mtc_Conf2Terminate(uint iConfId, string pcInfo);

  /// <summary>
  /// Returns uint, so the count never reads as negative on the managed side; a native 0xFFFFFFFF
  /// would read as 4294967295.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2GetPartpCount")]
  public static extern uint Mtc_Conf2GetPartpCount(uint iConfId);

  /// <summary>
  /// This exported name has no 2 after Mtc_Conf, unlike most of its neighbours. The EntryPoint text
  /// must match the export character for character, so changing only it makes the first call throw
  /// EntryPointNotFoundException. Renaming the C# method does not affect binding.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfDeclineInviteX")]
  public static extern int Mtc_ConfDeclineInviteX(uint zCookie, string pcRoomId);

  /// <summary>
  /// iType and pcId are passed unchanged; nothing here validates either.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ConfQueryById")]
  public static extern int Mtc_ConfQueryById(uint zCookie, int iType, string pcId);

  /// <summary>
  /// The conference id comes before the cookie, the reverse of Mtc_Conf2Delay and the other
  /// cookie-taking calls. Both are uint, so passing them in the usual order compiles and sends
  /// swapped values.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2ExportExcelMembers")]
  public static extern int Mtc_Conf2ExportExcelMembers(uint iConfId, uint zCookie);

  /// <summary>
  /// Takes no arguments at all, not even a conference id, so this signature ties the result to no
  /// particular conference.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2DspGetSpkLevel")]
  public static extern int Mtc_Conf2DspGetSpkLevel();

  /// <summary>
  /// Mtc_Conf2DspSetSpkGain, Mtc_Conf2DspSetSpkScale and Mtc_Conf2DspSetAecMode each take one
  /// signed int and no conference id. Values pass unchanged, so any range limit lies on the native
  /// side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2DspSetSpkGain")]
  public static extern int Mtc_Conf2DspSetSpkGain(int iGain);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2DspSetSpkScale")]
  public static extern int Mtc_Conf2DspSetSpkScale(int iScale);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2DspSetAecMode")]
  public static extern int Mtc_Conf2DspSetAecMode(int iMode);

  /// <summary>
  /// Mtc_Conf2GetJsonStats and Mtc_Conf2GetEventJsonStats return strings through the same
  /// marshalling as Mtc_Conf2GetStatistics. Any parsing of the content is left to the caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2GetJsonStats")]
  public static extern string Mtc_Conf2GetJsonStats(uint iConfId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2GetEventJsonStats")]
  public static extern string Mtc_Conf2GetEventJsonStats(uint iConfId);

  /// <summary>
  /// Returns the state as an int, and Mtc_Conf2SetSpkMute takes it as an int flag. No bool
  /// conversion happens in either direction.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2GetSpkMute")]
  public static extern int Mtc_Conf2GetSpkMute(uint iConfId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SetSpkMute")]
  public static extern int Mtc_Conf2SetSpkMute(uint iConfId, int bMute);

  /// <summary>
  /// ucMode is a C# byte, an unsigned 8-bit value from 0 to 255, so an int mode needs an explicit
  /// cast such as (byte)2. Mtc_Conf2DspSetTxAnr takes no conference id, while Mtc_Conf2DspSetRxAnr
  /// does.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2DspSetTxAnr")]
  public static extern int Mtc_Conf2DspSetTxAnr(int bEnable, byte ucMode);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2DspSetRxAnr")]
  public static extern int Mtc_Conf2DspSetRxAnr(uint iConfId, int bEnable, byte ucMode);

  /// <summary>
  /// The delegate is marshalled to a native function pointer that stays valid only while the
  /// delegate object is reachable. The runtime does not keep it alive after this call returns. The
  /// caller must hold a reference for as long as native code may invoke it, or a later callback can
  /// reach a collected delegate. pUser is an IntPtr passed through without conversion.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SetRecvShareDataCallback")]
  public static extern int Mtc_Conf2SetRecvShareDataCallback(uint iConfId, global::System.IntPtr pUser, MtcConfShareDataRecv pfnDataRecvCb);

  /// <summary>
  /// pData is passed as a raw IntPtr with no marshalling or copying. The memory it points to must
  /// be unmanaged or pinned and stay valid for the whole call. Its length goes separately as
  /// iDataSize, a uint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SendShareData")]
  public static extern int Mtc_Conf2SendShareData(uint iConfId, global::System.IntPtr pData, uint iDataSize);

  /// <summary>
  /// fAspectRatio is a 32-bit float, so 16/9 goes over as roughly 1.7778 in single precision.
  /// bEnable is a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Conf2SetAdaptiveAspect")]
  public static extern int Mtc_Conf2SetAdaptiveAspect(uint iConfId, int bEnable, float fAspectRatio);

  /// <summary>
  /// Each _get accessor from here on takes no arguments and returns a native string constant
  /// through the string return marshalling described at Mtc_Conf2GetStatistics. Every call crosses
  /// into native code and builds a fresh managed string, so a key read often can be stored once by
  /// the caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsOpenedChairmanVideoKey_get")]
  public static extern string MtcConfIsOpenedChairmanVideoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsOpenedMemberVideoKey_get")]
  public static extern string MtcConfIsOpenedMemberVideoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfAllowJoinBeforeChairmanKey_get")]
  public static extern string MtcConfAllowJoinBeforeChairmanKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsSaveMediaKey_get")]
  public static extern string MtcConfIsSaveMediaKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRoleExKey_get")]
  public static extern string MtcConfRoleExKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfStateExKey_get")]
  public static extern string MtcConfStateExKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsAllowActorUnmuteKey_get")]
  public static extern string MtcConfIsAllowActorUnmuteKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCloseWhenAloneKey_get")]
  public static extern string MtcConfCloseWhenAloneKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsChairmanKey_get")]
  public static extern string MtcConfIsChairmanKey_get();

  /// <summary>
  /// Each call returns a new string instance, so results from two calls must be compared with
  /// string equality, not reference equality.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRoomIdKey_get")]
  public static extern string MtcConfRoomIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfUserIdentityKey_get")]
  public static extern string MtcConfUserIdentityKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfThirdUserIdKey_get")]
  public static extern string MtcConfThirdUserIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfExpandKey_get")]
  public static extern string MtcConfExpandKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfGroupIdKey_get")]
  public static extern string MtcConfGroupIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfInfoUserIdKey_get")]
  public static extern string MtcConfInfoUserIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCandListKey_get")]
  public static extern string MtcConfCandListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfStartInfoKey_get")]
  public static extern string MtcConfStartInfoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfEndInfoKey_get")]
  public static extern string MtcConfEndInfoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfInfoTypeKey_get")]
  public static extern string MtcConfInfoTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfInfoContentKey_get")]
  public static extern string MtcConfInfoContentKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMoreInfoKey_get")]
  public static extern string MtcConfMoreInfoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfUserNameKey_get")]
  public static extern string MtcConfUserNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsRecordEnableKey_get")]
  public static extern string MtcConfIsRecordEnableKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsScreenShareEnableKey_get")]
  public static extern string MtcConfIsScreenShareEnableKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsFocusEnableKey_get")]
  public static extern string MtcConfIsFocusEnableKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsHandsUpKey_get")]
  public static extern string MtcConfIsHandsUpKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsWaitingKey_get")]
  public static extern string MtcConfIsWaitingKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMemberRoleKey_get")]
  public static extern string MtcConfMemberRoleKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMembersListKey_get")]
  public static extern string MtcConfMembersListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRegularTypeKey_get")]
  public static extern string MtcConfRegularTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfAckIdKey_get")]
  public static extern string MtcConfAckIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsAllMuteKey_get")]
  public static extern string MtcConfIsAllMuteKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsLockKey_get")]
  public static extern string MtcConfIsLockKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsMemberMuteKey_get")]
  public static extern string MtcConfIsMemberMuteKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDefaultMemberRoleKey_get")]
  public static extern string MtcConfDefaultMemberRoleKey_get();

  /// <summary>
  /// The getters from this one through MtcConfMessageMemberRolesChangeKey_get all have entry names
  /// starting with MtcConfMessage. They differ only in the rest of the symbol.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeKey_get")]
  public static extern string MtcConfMessageTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeJoinOkKey_get")]
  public static extern string MtcConfMessageTypeJoinOkKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeAllMuteKey_get")]
  public static extern string MtcConfMessageTypeAllMuteKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeAllowActorUnmuteKey_get")]
  public static extern string MtcConfMessageTypeAllowActorUnmuteKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeMuteKey_get")]
  public static extern string MtcConfMessageTypeMuteKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeKickKey_get")]
  public static extern string MtcConfMessageTypeKickKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeMemberExpandKey_get")]
  public static extern string MtcConfMessageTypeMemberExpandKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeChangeChairmanKey_get")]
  public static extern string MtcConfMessageTypeChangeChairmanKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeLeaveKey_get")]
  public static extern string MtcConfMessageTypeLeaveKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeJoinKey_get")]
  public static extern string MtcConfMessageTypeJoinKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeLockKey_get")]
  public static extern string MtcConfMessageTypeLockKey_get();

  /// <summary>
  /// This export is MtcConfMessagePartpChangedKey, with no Type after Message, unlike its
  /// neighbours. The managed name mirrors the EntryPoint exactly.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessagePartpChangedKey_get")]
  public static extern string MtcConfMessagePartpChangedKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeDelayKey_get")]
  public static extern string MtcConfMessageTypeDelayKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeInviteKey_get")]
  public static extern string MtcConfMessageTypeInviteKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeVideoChangeKey_get")]
  public static extern string MtcConfMessageTypeVideoChangeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeNickNameChangeKey_get")]
  public static extern string MtcConfMessageTypeNickNameChangeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeReservedConfStartKey_get")]
  public static extern string MtcConfMessageTypeReservedConfStartKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeDelayRemindKey_get")]
  public static extern string MtcConfMessageTypeDelayRemindKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeRecordKey_get")]
  public static extern string MtcConfMessageTypeRecordKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeScreenShareKey_get")]
  public static extern string MtcConfMessageTypeScreenShareKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeFocusKey_get")]
  public static extern string MtcConfMessageTypeFocusKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeHandsUpKey_get")]
  public static extern string MtcConfMessageTypeHandsUpKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeMemberUpdateKey_get")]
  public static extern string MtcConfMessageTypeMemberUpdateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageTypeRelayKey_get")]
  public static extern string MtcConfMessageTypeRelayKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMessageMemberRolesChangeKey_get")]
  public static extern string MtcConfMessageMemberRolesChangeKey_get();

  /// <summary>
  /// From MtcConfInfoKey_get through MtcConfExcelKey_get the getters return further key names, read
  /// the same way as those above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfInfoKey_get")]
  public static extern string MtcConfInfoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfChangeUserKey_get")]
  public static extern string MtcConfChangeUserKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIdentityKey_get")]
  public static extern string MtcConfIdentityKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfUuidKey_get")]
  public static extern string MtcConfUuidKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCreaterIdentityKey_get")]
  public static extern string MtcConfCreaterIdentityKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfTitleNameKey_get")]
  public static extern string MtcConfTitleNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsVideoTypeKey_get")]
  public static extern string MtcConfIsVideoTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIsOpenedVideoKey_get")]
  public static extern string MtcConfIsOpenedVideoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfStatusKey_get")]
  public static extern string MtcConfStatusKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfStartKey_get")]
  public static extern string MtcConfStartKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfEndKey_get")]
  public static extern string MtcConfEndKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfKeepDurationKey_get")]
  public static extern string MtcConfKeepDurationKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPwdKey_get")]
  public static extern string MtcConfPwdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMemberCountKey_get")]
  public static extern string MtcConfMemberCountKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfOwnerConfIdKey_get")]
  public static extern string MtcConfOwnerConfIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCreateTimeKey_get")]
  public static extern string MtcConfCreateTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfModifyTimeKey_get")]
  public static extern string MtcConfModifyTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfMaxSenderNumKey_get")]
  public static extern string MtcConfMaxSenderNumKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfVideoUsersListKey_get")]
  public static extern string MtcConfVideoUsersListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfDetailKey_get")]
  public static extern string MtcConfDetailKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfListKey_get")]
  public static extern string MtcConfListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfAddedListKey_get")]
  public static extern string MtcConfAddedListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfUpdatedListKey_get")]
  public static extern string MtcConfUpdatedListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfRemovedListKey_get")]
  public static extern string MtcConfRemovedListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfUpdateTimeKey_get")]
  public static extern string MtcConfUpdateTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfUserExCfgKey_get")]
  public static extern string MtcConfUserExCfgKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfReserveCountKey_get")]
  public static extern string MtcConfReserveCountKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfStartedCountKey_get")]
  public static extern string MtcConfStartedCountKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCanceledCountKey_get")]
  public static extern string MtcConfCanceledCountKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfEndedCountKey_get")]
  public static extern string MtcConfEndedCountKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfCountKey_get")]
  public static extern string MtcConfCountKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropertyTypeKey_get")]
  public static extern string MtcConfPropertyTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfPropertyValueKey_get")]
  public static extern string MtcConfPropertyValueKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfIdTypeKey_get")]
  public static extern string MtcConfIdTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConfExcelKey_get")]
  public static extern string MtcConfExcelKey_get();

  /// <summary>
  /// The notification-name getters start here and mostly come in Ok and DidFail pairs for the same
  /// operation. A null result means the native getter returned a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2ReserveOkNotification_get")]
  public static extern string MtcConf2ReserveOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2ReserveDidFailNotification_get")]
  public static extern string MtcConf2ReserveDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2EditReserveOkNotification_get")]
  public static extern string MtcConf2EditReserveOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2EditReserveDidFailNotification_get")]
  public static extern string MtcConf2EditReserveDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2TerminateOkNotification_get")]
  public static extern string MtcConf2TerminateOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2TerminateDidFailNotification_get")]
  public static extern string MtcConf2TerminateDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2DelayOkNotification_get")]
  public static extern string MtcConf2DelayOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2DelayDidFailNotification_get")]
  public static extern string MtcConf2DelayDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2LockOkNotification_get")]
  public static extern string MtcConf2LockOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2LockDidFailNotification_get")]
  public static extern string MtcConf2LockDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2UnlockOkNotification_get")]
  public static extern string MtcConf2UnlockOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2UnlockDidFailNotification_get")]
  public static extern string MtcConf2UnlockDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2InviteOkNotification_get")]
  public static extern string MtcConf2InviteOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2InviteDidFailNotification_get")]
  public static extern string MtcConf2InviteDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2DeclineInviteOkNotification_get")]
  public static extern string MtcConf2DeclineInviteOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2DeclineInviteDidFailNotification_get")]
  public static extern string MtcConf2DeclineInviteDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2ChangeChairmanOkNotification_get")]
  public static extern string MtcConf2ChangeChairmanOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2ChangeChairmanDidFailNotification_get")]
  public static extern string MtcConf2ChangeChairmanDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2ChangeRoleOkNotification_get")]
  public static extern string MtcConf2ChangeRoleOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2ChangeRoleDidFailNotification_get")]
  public static extern string MtcConf2ChangeRoleDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2AckOkNotification_get")]
  public static extern string MtcConf2AckOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2AckDidFailNotification_get")]
  public static extern string MtcConf2AckDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2SetExCfgOkNotification_get")]
  public static extern string MtcConf2SetExCfgOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2SetExCfgDidFailNotification_get")]
  public static extern string MtcConf2SetExCfgDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2CancelReservationOkNotification_get")]
  public static extern string MtcConf2CancelReservationOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2CancelReservationDidFailNotification_get")]
  public static extern string MtcConf2CancelReservationDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2RefreshOkNotification_get")]
  public static extern string MtcConf2RefreshOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2RefreshDidFailNotification_get")]
  public static extern string MtcConf2RefreshDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2QueryOkNotification_get")]
  public static extern string MtcConf2QueryOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2QueryDidFailNotification_get")]
  public static extern string MtcConf2QueryDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2QueryByIdOkNotification_get")]
  public static extern string MtcConf2QueryByIdOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2QueryByIdDidFailNotification_get")]
  public static extern string MtcConf2QueryByIdDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2QueryReservedOkNotification_get")]
  public static extern string MtcConf2QueryReservedOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2QueryReservedDidFailNotification_get")]
  public static extern string MtcConf2QueryReservedDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2QueryGoingOkNotification_get")]
  public static extern string MtcConf2QueryGoingOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2QueryGoingDidFailNotification_get")]
  public static extern string MtcConf2QueryGoingDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2ExportExcelMembersOkNotification_get")]
  public static extern string MtcConf2ExportExcelMembersOkNotification_get();

  /// <summary>
  /// This failure export ends in FailNotification without Did, unlike the other failure names. The
  /// EntryPoint must keep that exact text to bind.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2ExportExcelMembersFailNotification_get")]
  public static extern string MtcConf2ExportExcelMembersFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2JoinOkNotification_get")]
  public static extern string MtcConf2JoinOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2JoinDidFailNotification_get")]
  public static extern string MtcConf2JoinDidFailNotification_get();

  /// <summary>
  /// From MtcConf2JoinedNotification_get through MtcConf2MessageReceivedNotification_get the
  /// getters are single names rather than Ok and DidFail pairs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2JoinedNotification_get")]
  public static extern string MtcConf2JoinedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2DidLeaveNotification_get")]
  public static extern string MtcConf2DidLeaveNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2LeavedNotification_get")]
  public static extern string MtcConf2LeavedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2ParticipantChangedNotification_get")]
  public static extern string MtcConf2ParticipantChangedNotification_get();

  /// <summary>
  /// The export name spells Notfication, and the EntryPoint and managed name match it exactly.
  /// Changing only the EntryPoint spelling would make the first call throw
  /// EntryPointNotFoundException.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2PropertyChangedNotfication_get")]
  public static extern string MtcConf2PropertyChangedNotfication_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2VolumeChangedNotification_get")]
  public static extern string MtcConf2VolumeChangedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2NetworkStatusChangedNotification_get")]
  public static extern string MtcConf2NetworkStatusChangedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2QualityStatusChangedNotification_get")]
  public static extern string MtcConf2QualityStatusChangedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2RenderChangedNotification_get")]
  public static extern string MtcConf2RenderChangedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2RenderTagChangedNotification_get")]
  public static extern string MtcConf2RenderTagChangedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2TextReceivedNotification_get")]
  public static extern string MtcConf2TextReceivedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2DataReceivedNotification_get")]
  public static extern string MtcConf2DataReceivedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2BypassDataReceivedNotification_get")]
  public static extern string MtcConf2BypassDataReceivedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2ErrorNotification_get")]
  public static extern string MtcConf2ErrorNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2MessageReceivedNotification_get")]
  public static extern string MtcConf2MessageReceivedNotification_get();

  /// <summary>
  /// Ok and DidFail pairs resume here and run to the end of the class.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2ChangeDisplayNameOkNotification_get")]
  public static extern string MtcConf2ChangeDisplayNameOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2ChangeDisplayNameDidFailNotification_get")]
  public static extern string MtcConf2ChangeDisplayNameDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2SetPropertyOkNotification_get")]
  public static extern string MtcConf2SetPropertyOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2SetPropertyDidFailNotification_get")]
  public static extern string MtcConf2SetPropertyDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2SetMemberPropertyOkNotification_get")]
  public static extern string MtcConf2SetMemberPropertyOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2SetMemberPropertyDidFailNotification_get")]
  public static extern string MtcConf2SetMemberPropertyDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2MuteUserOkNotification_get")]
  public static extern string MtcConf2MuteUserOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2MuteUserDidFailNotification_get")]
  public static extern string MtcConf2MuteUserDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2UnmuteUserOkNotification_get")]
  public static extern string MtcConf2UnmuteUserOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2UnmuteUserDidFailNotification_get")]
  public static extern string MtcConf2UnmuteUserDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2OpenUserVideoOkNotification_get")]
  public static extern string MtcConf2OpenUserVideoOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2OpenUserVideoDidFailNotification_get")]
  public static extern string MtcConf2OpenUserVideoDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2CloseUserVideoOkNotification_get")]
  public static extern string MtcConf2CloseUserVideoOkNotification_get();

  /// <summary>
  /// Like every import here, this getter is resolved on its own first call. A library that lacks
  /// this one export still serves all the other methods, and only this method throws.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcConf2CloseUserVideoDidFailNotification_get")]
  public static extern string MtcConf2CloseUserVideoDidFailNotification_get();

}

}
