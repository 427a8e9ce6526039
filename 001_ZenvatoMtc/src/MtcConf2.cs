/*
 * Exposes a native conferencing engine to managed code through one static class. Every method
 * forwards its arguments to the matching entry on MtcConf2PINVOKE, unchanged and in the same
 * order, and hands back that call's result as is. No state is kept between calls: the caller
 * carries handles such as zCookie and iConfId from one call to the next. Nothing here checks
 * ranges, nulls or return codes, so every rule about valid input lives in the engine. Beside the
 * methods, a long run of static readonly strings is filled once from native getters. Callers can
 * then compare notification names and message keys against values the engine itself supplies
 * instead of literal copies.
 */
namespace Zenvato.Mtc {
	using System;

	/// <summary>
	/// Holds only static members, but the class is not declared static, so "new MtcConf2()"
	/// compiles and yields an object with nothing to use. All work goes through the static methods
	/// and fields.
	/// </summary>
	public class MtcConf2 {
		/// <summary>
		/// Forwards all six arguments and returns the engine's UInt32 without inspecting it; Start
		/// and Join return UInt32 while most other calls here return Int32. bVideo is an Int32
		/// rather than a bool, so whatever integer the caller passes reaches the native side as is.
		/// A null pcRoomId, pcDisplayName or pcParm is passed on without a check.
		/// </summary>
		public static UInt32 Mtc_Conf2Start(Int32 iRegionId, String pcRoomId, UInt32 zCookie, String pcDisplayName, Int32 bVideo, String pcParm) {
		  UInt32 ret = MtcConf2PINVOKE.Mtc_Conf2Start(iRegionId, pcRoomId, zCookie, pcDisplayName, bVideo, pcParm);
		  return ret;
		}

		/// <summary>
		/// Same parameter list and forwarding as Mtc_Conf2Start but routed to a separate native
		/// entry. Because the signatures are identical, calling one in place of the other compiles
		/// silently; only the method name selects which native entry runs.
		/// </summary>
		public static UInt32 Mtc_Conf2Join(Int32 iRegionId, String pcRoomId, UInt32 zCookie, String pcDisplayName, Int32 bVideo, String pcParm) {
		  UInt32 ret = MtcConf2PINVOKE.Mtc_Conf2Join(iRegionId, pcRoomId, zCookie, pcDisplayName, bVideo, pcParm);
		  return ret;
		}

		/// <summary>
		/// Returns the engine's Int32 unchanged. pcParm is handed over as a single string, so any
		/// structure inside it must be built by the caller; it is never parsed or checked here. The
		/// notification fields below include a ReserveOk/ReserveDidFail pair named after this call.
		/// </summary>
		public static Int32 Mtc_Conf2Reserve(UInt32 zCookie, String pcParm) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2Reserve(zCookie, pcParm);
		  return ret;
		}

		/// <summary>
		/// pcConfUuid is forwarded as given. An empty or unknown value is not caught here, so only
		/// the returned Int32 or a later notification can report it.
		/// </summary>
		public static Int32 Mtc_Conf2CancelReserve(UInt32 zCookie, String pcConfUuid) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2CancelReserve(zCookie, pcConfUuid);
		  return ret;
		}

		/// <summary>
		/// Takes the same pcConfUuid as Mtc_Conf2CancelReserve plus a pcParm string, and both pass
		/// straight through.
		/// </summary>
		public static Int32 Mtc_Conf2EditReserve(UInt32 zCookie, String pcConfUuid, String pcParm) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2EditReserve(zCookie, pcConfUuid, pcParm);
		  return ret;
		}

		/// <summary>
		/// Leave and Leave2 take the same single UInt32 and differ only in which native entry they
		/// reach. This class adds nothing that tells them apart.
		/// </summary>
		public static Int32 Mtc_Conf2Leave(UInt32 iConfId) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2Leave(iConfId);
		  return ret;
		}

		/// <summary>
		/// Identical in shape to Mtc_Conf2Leave; the returned Int32 comes from its own native entry
		/// and is not checked here.
		/// </summary>
		public static Int32 Mtc_Conf2Leave2(UInt32 iConfId) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2Leave2(iConfId);
		  return ret;
		}

		/// <summary>
		/// pcMembersUri is one string, so several members must already be joined into the format
		/// the engine reads before the call; the wrapper does no splitting or joining.
		/// </summary>
		public static Int32 Mtc_Conf2KickUsers(UInt32 iConfId, String pcMembersUri) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2KickUsers(iConfId, pcMembersUri);
		  return ret;
		}

		/// <summary>
		/// iDelay is a signed Int32 and is forwarded without a range check, so zero or negative
		/// values reach the engine unchanged.
		/// </summary>
		public static Int32 Mtc_Conf2Delay(UInt32 zCookie, UInt32 iConfId, Int32 iDelay) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2Delay(zCookie, iConfId, iDelay);
		  return ret;
		}

		/// <summary>
		/// bLock is an Int32 passed through raw. The notification fields below have separate Lock
		/// and Unlock Ok/DidFail pairs, although this one method is the only entry taking the flag.
		/// </summary>
		public static Int32 Mtc_Conf2Lock(UInt32 zCookie, UInt32 iConfId, Int32 bLock) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2Lock(zCookie, iConfId, bLock);
		  return ret;
		}

		/// <summary>
		/// One method covers both directions through the bMute integer. The field list below has
		/// separate MuteUser and UnmuteUser notification pairs for it.
		/// </summary>
		public static Int32 Mtc_Conf2MuteUsers(UInt32 zCookie, UInt32 iConfId, Int32 bMute, String pcMembers) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2MuteUsers(zCookie, iConfId, bMute, pcMembers);
		  return ret;
		}

		/// <summary>
		/// iMask and iValue travel as two separate UInt32 values and are never combined here, so
		/// any bit merging happens on the native side. Mtc_Conf2SetRole below has the same shape
		/// but takes a single pcUserUri instead of pcUris.
		/// </summary>
		public static Int32 Mtc_Conf2SetRoleX(UInt32 iConfId, String pcUris, UInt32 iMask, UInt32 iValue) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SetRoleX(iConfId, pcUris, iMask, iValue);
		  return ret;
		}

		/// <summary>
		/// Unlike Mtc_Conf2SetRoleX, this call also takes zCookie and a single iRoleType in place
		/// of a mask/value pair.
		/// </summary>
		public static Int32 Mtc_Conf2ChangeRole(UInt32 zCookie, UInt32 iConfId, String pcUris, UInt32 iRoleType) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2ChangeRole(zCookie, iConfId, pcUris, iRoleType);
		  return ret;
		}

		/// <summary>
		/// Mirrors Mtc_Conf2SetRoleX parameter for parameter but reaches the native state entry.
		/// Mtc_Conf2SetState below is the form taking one pcUserUri.
		/// </summary>
		public static Int32 Mtc_Conf2SetStateX(UInt32 iConfId, String pcUris, UInt32 iMask, UInt32 iValue) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SetStateX(iConfId, pcUris, iMask, iValue);
		  return ret;
		}

		/// <summary>
		/// Mtc_Conf2InviteX below has exactly the same signature; the only difference is the native
		/// entry each one calls.
		/// </summary>
		public static Int32 Mtc_Conf2Invite(UInt32 zCookie, UInt32 iConfId, String pcMembers) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2Invite(zCookie, iConfId, pcMembers);
		  return ret;
		}

		/// <summary>
		/// pcNewChairman is forwarded as given, with no check that it names a present member.
		/// </summary>
		public static Int32 Mtc_Conf2ChangeChairman(UInt32 zCookie, UInt32 iConfId, String pcNewChairman) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2ChangeChairman(zCookie, iConfId, pcNewChairman);
		  return ret;
		}

		/// <summary>
		/// pcAckId is passed on as is; a field named MtcConfAckIdKey appears among the keys below.
		/// </summary>
		public static Int32 Mtc_Conf2Ack(UInt32 zCookie, String pcAckId) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2Ack(zCookie, pcAckId);
		  return ret;
		}

		/// <summary>
		/// pcMessage is sent as one opaque string; nothing here validates or encodes it.
		/// </summary>
		public static Int32 Mtc_Conf2SetExCfg(UInt32 zCookie, UInt32 iConfId, String pcMessage) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SetExCfg(zCookie, iConfId, pcMessage);
		  return ret;
		}

		/// <summary>
		/// qwBaseTime is a 64-bit signed value forwarded without conversion. No clock or unit
		/// change is applied here, so the caller must supply it in the unit the engine takes.
		/// </summary>
		public static Int32 Mtc_Conf2Refresh(UInt32 zCookie, Int64 qwBaseTime) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2Refresh(zCookie, qwBaseTime);
		  return ret;
		}

		/// <summary>
		/// iMediaOption is forwarded raw. Mtc_Conf2StopSend takes the same pair of arguments.
		/// </summary>
		public static Int32 Mtc_Conf2StartSend(UInt32 iConfId, UInt32 iMediaOption) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2StartSend(iConfId, iMediaOption);
		  return ret;
		}

		public static Int32 Mtc_Conf2StopSend(UInt32 iConfId, UInt32 iMediaOption) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2StopSend(iConfId, iMediaOption);
		  return ret;
		}

		/// <summary>
		/// Takes no user, unlike Mtc_Conf2SubscribeUserAudio, which adds pcUserUri. Both pass
		/// bSubscribe through as an integer.
		/// </summary>
		public static Int32 Mtc_Conf2SubscribeAudio(UInt32 iConfId, Int32 bSubscribe) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SubscribeAudio(iConfId, bSubscribe);
		  return ret;
		}

		public static Int32 Mtc_Conf2SubscribeUserAudio(UInt32 iConfId, String pcUserUri, Int32 bSubscribe) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SubscribeUserAudio(iConfId, pcUserUri, bSubscribe);
		  return ret;
		}

		/// <summary>
		/// pcCmd and pcParm are free-form strings forwarded unchanged. The meaning of this call is
		/// set entirely by them, and an unknown pcCmd is not rejected on the managed side.
		/// </summary>
		public static Int32 Mtc_Conf2Command(UInt32 iConfId, String pcCmd, String pcParm) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2Command(iConfId, pcCmd, pcParm);
		  return ret;
		}

		/// <summary>
		/// pcName is forwarded as given; Mtc_Conf2SetScreenCapture below has the same shape and
		/// does the same.
		/// </summary>
		public static Int32 Mtc_Conf2SetVideoCapture(UInt32 iConfId, String pcName) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SetVideoCapture(iConfId, pcName);
		  return ret;
		}

		/// <summary>
		/// StartCdn and StopCdn take only iConfId and return the engine's Int32 unchecked.
		/// </summary>
		public static Int32 Mtc_Conf2StartCdn(UInt32 iConfId) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2StartCdn(iConfId);
		  return ret;
		}

		public static Int32 Mtc_Conf2StopCdn(UInt32 iConfId) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2StopCdn(iConfId);
		  return ret;
		}

		/// <summary>
		/// Returns whatever string the marshalled call yields. It is not parsed here and null is
		/// not replaced with an empty string, so callers must handle both cases.
		/// </summary>
		public static String Mtc_Conf2GetStatistics(UInt32 iConfId, String pcName, String pcParm) {
		  String ret = MtcConf2PINVOKE.Mtc_Conf2GetStatistics(iConfId, pcName, pcParm);
		  return ret;
		}

		/// <summary>
		/// Same string return as Mtc_Conf2GetStatistics: whatever the engine gives comes back
		/// unparsed and unchecked.
		/// </summary>
		public static String Mtc_Conf2GetAudioMutedUserList(UInt32 iConfId) {
		  String ret = MtcConf2PINVOKE.Mtc_Conf2GetAudioMutedUserList(iConfId);
		  return ret;
		}

		/// <summary>
		/// Carries no user URI, unlike Mtc_Conf2SendData, which adds pcUserUri. Both take pcType
		/// and pcContent as plain strings.
		/// </summary>
		public static Int32 Mtc_Conf2SendBypassData(UInt32 iConfId, String pcType, String pcContent) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SendBypassData(iConfId, pcType, pcContent);
		  return ret;
		}

		/// <summary>
		/// pcText is forwarded as a string, and any length limit is enforced by the engine, not
		/// here.
		/// </summary>
		public static Int32 Mtc_Conf2SendText(UInt32 iConfId, String pcUserUri, String pcText) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SendText(iConfId, pcUserUri, pcText);
		  return ret;
		}

		public static Int32 Mtc_Conf2SendData(UInt32 iConfId, String pcUserUri, String pcType, String pcContent) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SendData(iConfId, pcUserUri, pcType, pcContent);
		  return ret;
		}

		/// <summary>
		/// iConfState, iPage and iCount are all signed and unchecked, so a zero or negative page
		/// size reaches the engine as given.
		/// </summary>
		public static Int32 Mtc_Conf2Query(UInt32 zCookie, Int32 iConfState, Int32 iPage, Int32 iCount) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2Query(zCookie, iConfState, iPage, iCount);
		  return ret;
		}

		/// <summary>
		/// bOn and pcMembers pass straight through. The notification list below has OpenUserVideo
		/// and CloseUserVideo pairs alongside this single entry.
		/// </summary>
		public static Int32 Mtc_Conf2CtrlVideo(UInt32 zCookie, UInt32 iConfId, Int32 bOn, String pcMembers) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2CtrlVideo(zCookie, iConfId, bOn, pcMembers);
		  return ret;
		}

		/// <summary>
		/// Takes a conference UUID like Mtc_Conf2CancelReserve; the returned Int32 is not inspected
		/// here.
		/// </summary>
		public static Int32 Mtc_Conf2QueryReserve(UInt32 zCookie, String pcConfUuid) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2QueryReserve(zCookie, pcConfUuid);
		  return ret;
		}

		/// <summary>
		/// pcUserUri and pcDisplayName are both forwarded without trimming or empty checks.
		/// </summary>
		public static Int32 Mtc_Conf2ChangeDisplayName(UInt32 zCookie, UInt32 iConfId, String pcUserUri, String pcDisplayName) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2ChangeDisplayName(zCookie, iConfId, pcUserUri, pcDisplayName);
		  return ret;
		}

		/// <summary>
		/// Takes pcRoomId, the same kind of string passed to Start and Join, and forwards it
		/// unchanged.
		/// </summary>
		public static Int32 Mtc_Conf2QueryGoing(UInt32 zCookie, String pcRoomId) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2QueryGoing(zCookie, pcRoomId);
		  return ret;
		}

		public static Int32 Mtc_Conf2SetRole(UInt32 iConfId, String pcUserUri, UInt32 iMask, UInt32 iValue) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SetRole(iConfId, pcUserUri, iMask, iValue);
		  return ret;
		}

		/// <summary>
		/// Takes only iConfId, so it cannot be asked about any particular user. The UInt32 comes
		/// back unchanged.
		/// </summary>
		public static UInt32 Mtc_Conf2GetRole(UInt32 iConfId) {
		  UInt32 ret = MtcConf2PINVOKE.Mtc_Conf2GetRole(iConfId);
		  return ret;
		}

		public static Int32 Mtc_Conf2SetState(UInt32 iConfId, String pcUserUri, UInt32 iMask, UInt32 iValue) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SetState(iConfId, pcUserUri, iMask, iValue);
		  return ret;
		}

		/// <summary>
		/// iType and bEnable are both Int32 and forwarded raw. Mtc_Conf2SetMemberProperty adds
		/// pcMembersUri to the same pair.
		/// </summary>
		public static Int32 Mtc_Conf2SetProperty(UInt32 zCookie, UInt32 iConfId, Int32 iType, Int32 bEnable) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SetProperty(zCookie, iConfId, iType, bEnable);
		  return ret;
		}

		public static Int32 Mtc_Conf2SetMemberProperty(UInt32 zCookie, UInt32 iConfId, String pcMembersUri, Int32 iType, Int32 bEnable) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SetMemberProperty(zCookie, iConfId, pcMembersUri, iType, bEnable);
		  return ret;
		}

		/// <summary>
		/// GetProp and SetProp form a string-keyed pair. Nothing is cached here, so every read goes
		/// into the engine.
		/// </summary>
		public static String Mtc_Conf2GetProp(UInt32 iConfId, String pcName) {
		  String ret = MtcConf2PINVOKE.Mtc_Conf2GetProp(iConfId, pcName);
		  return ret;
		}

		public static Int32 Mtc_Conf2SetProp(UInt32 iConfId, String pcName, String pcValue) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SetProp(iConfId, pcName, pcValue);
		  return ret;
		}

		/// <summary>
		/// Same shape as Mtc_Conf2SetVideoCapture; pcName passes through untouched.
		/// </summary>
		public static Int32 Mtc_Conf2SetScreenCapture(UInt32 iConfId, String pcName) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SetScreenCapture(iConfId, pcName);
		  return ret;
		}

		/// <summary>
		/// pcUserUri and pcParm are forwarded as given.
		/// </summary>
		public static Int32 Mtc_Conf2SetScreenUser(UInt32 iConfId, String pcUserUri, String pcParm) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SetScreenUser(iConfId, pcUserUri, pcParm);
		  return ret;
		}

		public static Int32 Mtc_Conf2InviteX(UInt32 zCookie, UInt32 iConfId, String pcMembers) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2InviteX(zCookie, iConfId, pcMembers);
		  return ret;
		}

		/// <summary>
		/// pcInfo is forwarded as one string next to the conference handle.
		/// </summary>
		public static Int32 Mtc_Conf2Terminate(UInt32 iConfId, String pcInfo) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2Terminate(iConfId, pcInfo);
		  return ret;
		}

		/// <summary>
		/// The count comes straight from the engine and is not stored here, so repeated calls each
		/// cross into native code.
		/// </summary>
		public static UInt32 Mtc_Conf2GetPartpCount(UInt32 iConfId) {
		  UInt32 ret = MtcConf2PINVOKE.Mtc_Conf2GetPartpCount(iConfId);
		  return ret;
		}

		/// <summary>
		/// Its name lacks the "2" used elsewhere, but it still forwards to MtcConf2PINVOKE like
		/// every other method.
		/// </summary>
		public static Int32 Mtc_ConfDeclineInviteX(UInt32 zCookie, String pcRoomId) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_ConfDeclineInviteX(zCookie, pcRoomId);
		  return ret;
		}

		/// <summary>
		/// iType is a signed Int32 passed raw; a key named MtcConfIdTypeKey appears among the
		/// fields below.
		/// </summary>
		public static Int32 Mtc_ConfQueryById(UInt32 zCookie, Int32 iType, String pcId) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_ConfQueryById(zCookie, iType, pcId);
		  return ret;
		}

		/// <summary>
		/// The argument order is iConfId then zCookie, the reverse of every other call here that
		/// takes both. Both are UInt32, so a swapped call compiles and reaches the engine with the
		/// two values crossed.
		/// </summary>
		public static Int32 Mtc_Conf2ExportExcelMembers(UInt32 iConfId, UInt32 zCookie) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2ExportExcelMembers(iConfId, zCookie);
		  return ret;
		}

		/// <summary>
		/// The Dsp calls take no iConfId, so from this side they cannot be aimed at one conference.
		/// Mtc_Conf2DspSetRxAnr is the only Dsp call that takes one.
		/// </summary>
		public static Int32 Mtc_Conf2DspGetSpkLevel() {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2DspGetSpkLevel();
		  return ret;
		}

		/// <summary>
		/// iGain is forwarded with no range check; negative values pass through.
		/// </summary>
		public static Int32 Mtc_Conf2DspSetSpkGain(Int32 iGain) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2DspSetSpkGain(iGain);
		  return ret;
		}

		/// <summary>
		/// iScale is handled like iGain: a signed Int32, unchecked.
		/// </summary>
		public static Int32 Mtc_Conf2DspSetSpkScale(Int32 iScale) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2DspSetSpkScale(iScale);
		  return ret;
		}

		/// <summary>
		/// iMode is a raw Int32; no set of allowed modes is enforced here.
		/// </summary>
		public static Int32 Mtc_Conf2DspSetAecMode(Int32 iMode) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2DspSetAecMode(iMode);
		  return ret;
		}

		/// <summary>
		/// Returns the JSON as an unparsed string, and no null check is applied.
		/// </summary>
		public static String Mtc_Conf2GetJsonStats(UInt32 iConfId) {
		  String ret = MtcConf2PINVOKE.Mtc_Conf2GetJsonStats(iConfId);
		  return ret;
		}

		/// <summary>
		/// Same treatment as Mtc_Conf2GetJsonStats but from a separate native entry.
		/// </summary>
		public static String Mtc_Conf2GetEventJsonStats(UInt32 iConfId) {
		  String ret = MtcConf2PINVOKE.Mtc_Conf2GetEventJsonStats(iConfId);
		  return ret;
		}

		/// <summary>
		/// Returns the engine's Int32 for this conference without converting it to a bool.
		/// </summary>
		public static Int32 Mtc_Conf2GetSpkMute(UInt32 iConfId) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2GetSpkMute(iConfId);
		  return ret;
		}

		/// <summary>
		/// bMute is passed raw; reading it back goes through Mtc_Conf2GetSpkMute.
		/// </summary>
		public static Int32 Mtc_Conf2SetSpkMute(UInt32 iConfId, Int32 bMute) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SetSpkMute(iConfId, bMute);
		  return ret;
		}

		/// <summary>
		/// ucMode is a byte, so only 0 to 255 can be passed. Converting a wider integer with a cast
		/// truncates in an unchecked context, so (byte) of an int holding 260 yields 4.
		/// </summary>
		public static Int32 Mtc_Conf2DspSetTxAnr(Int32 bEnable, byte ucMode) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2DspSetTxAnr(bEnable, ucMode);
		  return ret;
		}

		/// <summary>
		/// Takes iConfId where Mtc_Conf2DspSetTxAnr does not, and passes ucMode on as a byte in the
		/// same way.
		/// </summary>
		public static Int32 Mtc_Conf2DspSetRxAnr(UInt32 iConfId, Int32 bEnable, byte ucMode) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2DspSetRxAnr(iConfId, bEnable, ucMode);
		  return ret;
		}

		/// <summary>
		/// pUser is forwarded as an opaque IntPtr and is never dereferenced here. This method
		/// stores no reference to pfnDataRecvCb, so keeping the delegate alive for as long as the
		/// engine may invoke it is left to MtcConf2PINVOKE or the caller.
		/// </summary>
		public static Int32 Mtc_Conf2SetRecvShareDataCallback(UInt32 iConfId, IntPtr pUser, MtcConfShareDataRecv pfnDataRecvCb) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SetRecvShareDataCallback(iConfId, pUser, pfnDataRecvCb);
		  return ret;
		}

		/// <summary>
		/// Only a pointer and a length cross over, and nothing checks that they agree. pData must
		/// point to at least iDataSize readable bytes and, if it refers to managed memory, stay
		/// pinned for the duration of the call.
		/// </summary>
		public static Int32 Mtc_Conf2SendShareData(UInt32 iConfId, IntPtr pData, UInt32 iDataSize) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SendShareData(iConfId, pData, iDataSize);
		  return ret;
		}

		/// <summary>
		/// bEnable and fAspectRatio are forwarded unchanged. No check rejects zero, negative or NaN
		/// ratios.
		/// </summary>
		public static Int32 Mtc_Conf2SetAdaptiveAspect(UInt32 iConfId, Int32 bEnable, float fAspectRatio) {
		  Int32 ret = MtcConf2PINVOKE.Mtc_Conf2SetAdaptiveAspect(iConfId, bEnable, fAspectRatio);
		  return ret;
		}

		/// <summary>
		/// Each static readonly string is filled by its native getter. As C# static initializers,
		/// they run in textual order, once, before any of these fields is first read. If any getter
		/// throws, the failure surfaces as a TypeInitializationException, and later reads of these
		/// fields fail the same way for the rest of the AppDomain. Being readonly, the values
		/// cannot be reassigned afterward.
		/// </summary>
		public readonly static string MtcConfIsOpenedChairmanVideoKey = MtcConf2PINVOKE.MtcConfIsOpenedChairmanVideoKey_get();
		public readonly static string MtcConfIsOpenedMemberVideoKey = MtcConf2PINVOKE.MtcConfIsOpenedMemberVideoKey_get();
		public readonly static string MtcConfAllowJoinBeforeChairmanKey = MtcConf2PINVOKE.MtcConfAllowJoinBeforeChairmanKey_get();
		public readonly static string MtcConfIsSaveMediaKey = MtcConf2PINVOKE.MtcConfIsSaveMediaKey_get();
		public readonly static string MtcConfRoleExKey = MtcConf2PINVOKE.MtcConfRoleExKey_get();
		public readonly static string MtcConfStateExKey = MtcConf2PINVOKE.MtcConfStateExKey_get();
		public readonly static string MtcConfIsAllowActorUnmuteKey = MtcConf2PINVOKE.MtcConfIsAllowActorUnmuteKey_get();
		public readonly static string MtcConfCloseWhenAloneKey = MtcConf2PINVOKE.MtcConfCloseWhenAloneKey_get();

		//事件信息 
		public readonly static string MtcConfIsChairmanKey = MtcConf2PINVOKE.MtcConfIsChairmanKey_get();
		/// <summary>
		/// Key strings are read from the engine rather than written as literals, so the lookup
		/// names always match what the engine emits.
		/// </summary>
		public readonly static string MtcConfRoomIdKey = MtcConf2PINVOKE.MtcConfRoomIdKey_get();
		public readonly static string MtcConfUserIdentityKey = MtcConf2PINVOKE.MtcConfUserIdentityKey_get();
		public readonly static string MtcConfThirdUserIdKey = MtcConf2PINVOKE.MtcConfThirdUserIdKey_get(); // 用户扩展字段:第三方账户ID

		/// <summary>
		/// Each key is fetched independently; there is no grouping beyond declaration order.
		/// </summary>
		public readonly static string MtcConfExpandKey = MtcConf2PINVOKE.MtcConfExpandKey_get();
		public readonly static string MtcConfGroupIdKey = MtcConf2PINVOKE.MtcConfGroupIdKey_get();
		public readonly static string MtcConfInfoUserIdKey = MtcConf2PINVOKE.MtcConfInfoUserIdKey_get();
		public readonly static string MtcConfCandListKey = MtcConf2PINVOKE.MtcConfCandListKey_get();
		public readonly static string MtcConfStartInfoKey = MtcConf2PINVOKE.MtcConfStartInfoKey_get();
		public readonly static string MtcConfEndInfoKey = MtcConf2PINVOKE.MtcConfEndInfoKey_get();
		public readonly static string MtcConfInfoTypeKey = MtcConf2PINVOKE.MtcConfInfoTypeKey_get();
		public readonly static string MtcConfInfoContentKey = MtcConf2PINVOKE.MtcConfInfoContentKey_get();
		public readonly static string MtcConfMoreInfoKey = MtcConf2PINVOKE.MtcConfMoreInfoKey_get();
		public readonly static string MtcConfUserNameKey = MtcConf2PINVOKE.MtcConfUserNameKey_get();
		public readonly static string MtcConfIsRecordEnableKey = MtcConf2PINVOKE.MtcConfIsRecordEnableKey_get();
		public readonly static string MtcConfIsScreenShareEnableKey = MtcConf2PINVOKE.MtcConfIsScreenShareEnableKey_get();
		public readonly static string MtcConfIsFocusEnableKey = MtcConf2PINVOKE.MtcConfIsFocusEnableKey_get();
		public readonly static string MtcConfIsHandsUpKey = MtcConf2PINVOKE.MtcConfIsHandsUpKey_get();
		public readonly static string MtcConfIsWaitingKey = MtcConf2PINVOKE.MtcConfIsWaitingKey_get();
		public readonly static string MtcConfMemberRoleKey = MtcConf2PINVOKE.MtcConfMemberRoleKey_get();
		public readonly static string MtcConfMembersListKey = MtcConf2PINVOKE.MtcConfMembersListKey_get();
		public readonly static string MtcConfRegularTypeKey = MtcConf2PINVOKE.MtcConfRegularTypeKey_get();
		public readonly static string MtcConfAckIdKey = MtcConf2PINVOKE.MtcConfAckIdKey_get();
		public readonly static string MtcConfIsAllMuteKey = MtcConf2PINVOKE.MtcConfIsAllMuteKey_get();
		public readonly static string MtcConfIsLockKey = MtcConf2PINVOKE.MtcConfIsLockKey_get();
		public readonly static string MtcConfIsMemberMuteKey = MtcConf2PINVOKE.MtcConfIsMemberMuteKey_get();
		public readonly static string MtcConfDefaultMemberRoleKey = MtcConf2PINVOKE.MtcConfDefaultMemberRoleKey_get();

		/// <summary>
		/// The MessageType keys share one prefix. Matching against these fields instead of copied
		/// strings keeps handlers aligned with the engine's values.
		/// </summary>
		public readonly static string MtcConfMessageTypeKey = MtcConf2PINVOKE.MtcConfMessageTypeKey_get();
		public readonly static string MtcConfMessageTypeJoinOkKey = MtcConf2PINVOKE.MtcConfMessageTypeJoinOkKey_get();
		public readonly static string MtcConfMessageTypeAllMuteKey = MtcConf2PINVOKE.MtcConfMessageTypeAllMuteKey_get();
		public readonly static string MtcConfMessageTypeAllowActorUnmuteKey = MtcConf2PINVOKE.MtcConfMessageTypeAllowActorUnmuteKey_get();
		public readonly static string MtcConfMessageTypeMuteKey = MtcConf2PINVOKE.MtcConfMessageTypeMuteKey_get();
		public readonly static string MtcConfMessageTypeKickKey = MtcConf2PINVOKE.MtcConfMessageTypeKickKey_get();
		public readonly static string MtcConfMessageTypeMemberExpandKey = MtcConf2PINVOKE.MtcConfMessageTypeMemberExpandKey_get();
		public readonly static string MtcConfMessageTypeChangeChairmanKey = MtcConf2PINVOKE.MtcConfMessageTypeChangeChairmanKey_get();
		public readonly static string MtcConfMessageTypeLeaveKey = MtcConf2PINVOKE.MtcConfMessageTypeLeaveKey_get();
		public readonly static string MtcConfMessageTypeJoinKey = MtcConf2PINVOKE.MtcConfMessageTypeJoinKey_get();
		public readonly static string MtcConfMessageTypeLockKey = MtcConf2PINVOKE.MtcConfMessageTypeLockKey_get();
		/// <summary>
		/// This key differs in pattern from its neighbours: it carries no "Type" segment, so
		/// searches by prefix will miss it.
		/// </summary>
		public readonly static string MtcConfMessagePartpChangedKey = MtcConf2PINVOKE.MtcConfMessagePartpChangedKey_get();
		public readonly static string MtcConfMessageTypeDelayKey = MtcConf2PINVOKE.MtcConfMessageTypeDelayKey_get();
		public readonly static string MtcConfMessageTypeInviteKey = MtcConf2PINVOKE.MtcConfMessageTypeInviteKey_get();
		public readonly static string MtcConfMessageTypeVideoChangeKey = MtcConf2PINVOKE.MtcConfMessageTypeVideoChangeKey_get();
		public readonly static string MtcConfMessageTypeNickNameChangeKey = MtcConf2PINVOKE.MtcConfMessageTypeNickNameChangeKey_get();
		public readonly static string MtcConfMessageTypeReservedConfStartKey = MtcConf2PINVOKE.MtcConfMessageTypeReservedConfStartKey_get();
		public readonly static string MtcConfMessageTypeDelayRemindKey = MtcConf2PINVOKE.MtcConfMessageTypeDelayRemindKey_get();
		public readonly static string MtcConfMessageTypeRecordKey = MtcConf2PINVOKE.MtcConfMessageTypeRecordKey_get();
		public readonly static string MtcConfMessageTypeScreenShareKey = MtcConf2PINVOKE.MtcConfMessageTypeScreenShareKey_get();
		public readonly static string MtcConfMessageTypeFocusKey = MtcConf2PINVOKE.MtcConfMessageTypeFocusKey_get();
		public readonly static string MtcConfMessageTypeHandsUpKey = MtcConf2PINVOKE.MtcConfMessageTypeHandsUpKey_get();
		public readonly static string MtcConfMessageTypeMemberUpdateKey = MtcConf2PINVOKE.MtcConfMessageTypeMemberUpdateKey_get();
		public readonly static string MtcConfMessageTypeRelayKey = MtcConf2PINVOKE.MtcConfMessageTypeRelayKey_get();

		/// <summary>
		/// A lone key declared after the MessageType group; it is fetched like the rest.
		/// </summary>
		public readonly static string MtcConfMessageMemberRolesChangeKey = MtcConf2PINVOKE.MtcConfMessageMemberRolesChangeKey_get();



		//会议信息
		public readonly static string MtcConfInfoKey = MtcConf2PINVOKE.MtcConfInfoKey_get();
		/// <summary>
		/// Conference-info keys: each comes from its own native getter.
		/// </summary>
		public readonly static string MtcConfChangeUserKey = MtcConf2PINVOKE.MtcConfChangeUserKey_get();
		public readonly static string MtcConfIdentityKey = MtcConf2PINVOKE.MtcConfIdentityKey_get();
		public readonly static string MtcConfUuidKey = MtcConf2PINVOKE.MtcConfUuidKey_get();
		public readonly static string MtcConfCreaterIdentityKey = MtcConf2PINVOKE.MtcConfCreaterIdentityKey_get();
		public readonly static string MtcConfTitleNameKey = MtcConf2PINVOKE.MtcConfTitleNameKey_get();
		public readonly static string MtcConfIsVideoTypeKey = MtcConf2PINVOKE.MtcConfIsVideoTypeKey_get();
		public readonly static string MtcConfIsOpenedVideoKey = MtcConf2PINVOKE.MtcConfIsOpenedVideoKey_get();
		public readonly static string MtcConfStatusKey = MtcConf2PINVOKE.MtcConfStatusKey_get();
		public readonly static string MtcConfStartKey = MtcConf2PINVOKE.MtcConfStartKey_get();
		public readonly static string MtcConfEndKey = MtcConf2PINVOKE.MtcConfEndKey_get();
		public readonly static string MtcConfKeepDurationKey = MtcConf2PINVOKE.MtcConfKeepDurationKey_get();
		public readonly static string MtcConfPwdKey = MtcConf2PINVOKE.MtcConfPwdKey_get();
		public readonly static string MtcConfMemberCountKey = MtcConf2PINVOKE.MtcConfMemberCountKey_get();
		public readonly static string MtcConfOwnerConfIdKey = MtcConf2PINVOKE.MtcConfOwnerConfIdKey_get();
		public readonly static string MtcConfCreateTimeKey = MtcConf2PINVOKE.MtcConfCreateTimeKey_get();
		public readonly static string MtcConfModifyTimeKey = MtcConf2PINVOKE.MtcConfModifyTimeKey_get();
		public readonly static string MtcConfMaxSenderNumKey = MtcConf2PINVOKE.MtcConfMaxSenderNumKey_get();
		public readonly static string MtcConfVideoUsersListKey = MtcConf2PINVOKE.MtcConfVideoUsersListKey_get();
		
		//Query
		public readonly static string MtcConfDetailKey = MtcConf2PINVOKE.MtcConfDetailKey_get();
		/// <summary>
		/// Added, Updated and Removed list keys sit beside the plain list key and are fetched
		/// separately.
		/// </summary>
		public readonly static string MtcConfListKey = MtcConf2PINVOKE.MtcConfListKey_get();
		public readonly static string MtcConfAddedListKey = MtcConf2PINVOKE.MtcConfAddedListKey_get();
		public readonly static string MtcConfUpdatedListKey = MtcConf2PINVOKE.MtcConfUpdatedListKey_get();
		public readonly static string MtcConfRemovedListKey = MtcConf2PINVOKE.MtcConfRemovedListKey_get();
		public readonly static string MtcConfUpdateTimeKey = MtcConf2PINVOKE.MtcConfUpdateTimeKey_get();
		public readonly static string MtcConfUserExCfgKey = MtcConf2PINVOKE.MtcConfUserExCfgKey_get();
		public readonly static string MtcConfReserveCountKey = MtcConf2PINVOKE.MtcConfReserveCountKey_get();
		public readonly static string MtcConfStartedCountKey = MtcConf2PINVOKE.MtcConfStartedCountKey_get();
		public readonly static string MtcConfCanceledCountKey = MtcConf2PINVOKE.MtcConfCanceledCountKey_get();
		public readonly static string MtcConfEndedCountKey = MtcConf2PINVOKE.MtcConfEndedCountKey_get();
		public readonly static string MtcConfCountKey = MtcConf2PINVOKE.MtcConfCountKey_get();

		//Property
		public readonly static string MtcConfPropertyTypeKey = MtcConf2PINVOKE.MtcConfPropertyTypeKey_get();
		/// <summary>
		/// Paired with MtcConfPropertyTypeKey, declared just above it.
		/// </summary>
		public readonly static string MtcConfPropertyValueKey = MtcConf2PINVOKE.MtcConfPropertyValueKey_get();
		
		//IdType
		public readonly static string MtcConfIdTypeKey = MtcConf2PINVOKE.MtcConfIdTypeKey_get();

		//ExportExcelMembers
		public readonly static string MtcConfExcelKey = MtcConf2PINVOKE.MtcConfExcelKey_get();



		/// <summary>
		/// Notification names mostly come in Ok and DidFail pairs named after the methods above,
		/// such as Reserve or Lock. Their values are supplied by the engine, so comparing against
		/// these fields avoids mismatches with literal copies.
		/// </summary>
		public readonly static string MtcConf2ReserveOkNotification = MtcConf2PINVOKE.MtcConf2ReserveOkNotification_get();
		public readonly static string MtcConf2ReserveDidFailNotification = MtcConf2PINVOKE.MtcConf2ReserveDidFailNotification_get();
		public readonly static string MtcConf2EditReserveOkNotification = MtcConf2PINVOKE.MtcConf2EditReserveOkNotification_get();
		public readonly static string MtcConf2EditReserveDidFailNotification = MtcConf2PINVOKE.MtcConf2EditReserveDidFailNotification_get();
		public readonly static string MtcConf2TerminateOkNotification = MtcConf2PINVOKE.MtcConf2TerminateOkNotification_get();
		public readonly static string MtcConf2TerminateDidFailNotification = MtcConf2PINVOKE.MtcConf2TerminateDidFailNotification_get();
		public readonly static string MtcConf2DelayOkNotification = MtcConf2PINVOKE.MtcConf2DelayOkNotification_get();
		public readonly static string MtcConf2DelayDidFailNotification = MtcConf2PINVOKE.MtcConf2DelayDidFailNotification_get();
		public readonly static string MtcConf2LockOkNotification = MtcConf2PINVOKE.MtcConf2LockOkNotification_get();
		public readonly static string MtcConf2LockDidFailNotification = MtcConf2PINVOKE.MtcConf2LockDidFailNotification_get();
		public readonly static string MtcConf2UnlockOkNotification = MtcConf2PINVOKE.MtcConf2UnlockOkNotification_get();
		public readonly static string MtcConf2UnlockDidFailNotification = MtcConf2PINVOKE.MtcConf2UnlockDidFailNotification_get();
		public readonly static string MtcConf2InviteOkNotification = MtcConf2PINVOKE.MtcConf2InviteOkNotification_get();
		public readonly static string MtcConf2InviteDidFailNotification = MtcConf2PINVOKE.MtcConf2InviteDidFailNotification_get();
		public readonly static string MtcConf2DeclineInviteOkNotification = MtcConf2PINVOKE.MtcConf2DeclineInviteOkNotification_get();
		public readonly static string MtcConf2DeclineInviteDidFailNotification = MtcConf2PINVOKE.MtcConf2DeclineInviteDidFailNotification_get();
		public readonly static string MtcConf2ChangeChairmanOkNotification = MtcConf2PINVOKE.MtcConf2ChangeChairmanOkNotification_get();
		public readonly static string MtcConf2ChangeChairmanDidFailNotification = MtcConf2PINVOKE.MtcConf2ChangeChairmanDidFailNotification_get();
		public readonly static string MtcConf2ChangeRoleOkNotification = MtcConf2PINVOKE.MtcConf2ChangeRoleOkNotification_get();
		public readonly static string MtcConf2ChangeRoleDidFailNotification = MtcConf2PINVOKE.MtcConf2ChangeRoleDidFailNotification_get();
		public readonly static string MtcConf2AckOkNotification = MtcConf2PINVOKE.MtcConf2AckOkNotification_get();
		public readonly static string MtcConf2AckDidFailNotification = MtcConf2PINVOKE.MtcConf2AckDidFailNotification_get();
		public readonly static string MtcConf2SetExCfgOkNotification = MtcConf2PINVOKE.MtcConf2SetExCfgOkNotification_get();
		public readonly static string MtcConf2SetExCfgDidFailNotification = MtcConf2PINVOKE.MtcConf2SetExCfgDidFailNotification_get();
		public readonly static string MtcConf2CancelReservationOkNotification = MtcConf2PINVOKE.MtcConf2CancelReservationOkNotification_get();
		public readonly static string MtcConf2CancelReservationDidFailNotification = MtcConf2PINVOKE.MtcConf2CancelReservationDidFailNotification_get();
		public readonly static string MtcConf2RefreshOkNotification = MtcConf2PINVOKE.MtcConf2RefreshOkNotification_get();
		public readonly static string MtcConf2RefreshDidFailNotification = MtcConf2PINVOKE.MtcConf2RefreshDidFailNotification_get();
		public readonly static string MtcConf2QueryOkNotification = MtcConf2PINVOKE.MtcConf2QueryOkNotification_get();
		public readonly static string MtcConf2QueryDidFailNotification = MtcConf2PINVOKE.MtcConf2QueryDidFailNotification_get();
		public readonly static string MtcConf2QueryByIdOkNotification = MtcConf2PINVOKE.MtcConf2QueryByIdOkNotification_get();
		public readonly static string MtcConf2QueryByIdDidFailNotification = MtcConf2PINVOKE.MtcConf2QueryByIdDidFailNotification_get();
		public readonly static string MtcConf2QueryReservedOkNotification = MtcConf2PINVOKE.MtcConf2QueryReservedOkNotification_get();
		public readonly static string MtcConf2QueryReservedDidFailNotification = MtcConf2PINVOKE.MtcConf2QueryReservedDidFailNotification_get();
		public readonly static string MtcConf2QueryGoingOkNotification = MtcConf2PINVOKE.MtcConf2QueryGoingOkNotification_get();
		public readonly static string MtcConf2QueryGoingDidFailNotification = MtcConf2PINVOKE.MtcConf2QueryGoingDidFailNotification_get();
		/// <summary>
		/// Unlike most of its neighbours, the failure name here uses "Fail" without "Did"; code
		/// referencing it must use that spelling.
		/// </summary>
		public readonly static string MtcConf2ExportExcelMembersOkNotification = MtcConf2PINVOKE.MtcConf2ExportExcelMembersOkNotification_get();
		public readonly static string MtcConf2ExportExcelMembersFailNotification = MtcConf2PINVOKE.MtcConf2ExportExcelMembersFailNotification_get();
		/// <summary>
		/// JoinOk/JoinDidFail are followed by Joined, DidLeave and Leaved, which are separate
		/// fields with their own engine values.
		/// </summary>
		public readonly static string MtcConf2JoinOkNotification = MtcConf2PINVOKE.MtcConf2JoinOkNotification_get();
		public readonly static string MtcConf2JoinDidFailNotification = MtcConf2PINVOKE.MtcConf2JoinDidFailNotification_get();
		public readonly static string MtcConf2JoinedNotification = MtcConf2PINVOKE.MtcConf2JoinedNotification_get();
		public readonly static string MtcConf2DidLeaveNotification = MtcConf2PINVOKE.MtcConf2DidLeaveNotification_get();
		public readonly static string MtcConf2LeavedNotification = MtcConf2PINVOKE.MtcConf2LeavedNotification_get();
		public readonly static string MtcConf2ParticipantChangedNotification = MtcConf2PINVOKE.MtcConf2ParticipantChangedNotification_get();
		public readonly static string MtcConf2PropertyChangedNotfication = MtcConf2PINVOKE.MtcConf2PropertyChangedNotfication_get();
		public readonly static string MtcConf2VolumeChangedNotification = MtcConf2PINVOKE.MtcConf2VolumeChangedNotification_get();
		public readonly static string MtcConf2NetworkStatusChangedNotification = MtcConf2PINVOKE.MtcConf2NetworkStatusChangedNotification_get();
		public readonly static string MtcConf2QualityStatusChangedNotification = MtcConf2PINVOKE.MtcConf2QualityStatusChangedNotification_get();
		public readonly static string MtcConf2RenderChangedNotification = MtcConf2PINVOKE.MtcConf2RenderChangedNotification_get();
		public readonly static string MtcConf2RenderTagChangedNotification = MtcConf2PINVOKE.MtcConf2RenderTagChangedNotification_get();
		public readonly static string MtcConf2TextReceivedNotification = MtcConf2PINVOKE.MtcConf2TextReceivedNotification_get();
		public readonly static string MtcConf2DataReceivedNotification = MtcConf2PINVOKE.MtcConf2DataReceivedNotification_get();
		public readonly static string MtcConf2BypassDataReceivedNotification = MtcConf2PINVOKE.MtcConf2BypassDataReceivedNotification_get();
		/// <summary>
		/// Error and MessageReceived have no Ok/DidFail partner; they are single names read like
		/// the rest.
		/// </summary>
		public readonly static string MtcConf2ErrorNotification = MtcConf2PINVOKE.MtcConf2ErrorNotification_get();
		public readonly static string MtcConf2MessageReceivedNotification = MtcConf2PINVOKE.MtcConf2MessageReceivedNotification_get();
		public readonly static string MtcConf2ChangeDisplayNameOkNotification = MtcConf2PINVOKE.MtcConf2ChangeDisplayNameOkNotification_get();
		public readonly static string MtcConf2ChangeDisplayNameDidFailNotification = MtcConf2PINVOKE.MtcConf2ChangeDisplayNameDidFailNotification_get();
		public readonly static string MtcConf2SetPropertyOkNotification = MtcConf2PINVOKE.MtcConf2SetPropertyOkNotification_get();
		public readonly static string MtcConf2SetPropertyDidFailNotification = MtcConf2PINVOKE.MtcConf2SetPropertyDidFailNotification_get();
		public readonly static string MtcConf2SetMemberPropertyOkNotification = MtcConf2PINVOKE.MtcConf2SetMemberPropertyOkNotification_get();
		public readonly static string MtcConf2SetMemberPropertyDidFailNotification = MtcConf2PINVOKE.MtcConf2SetMemberPropertyDidFailNotification_get();
		/// <summary>
		/// MuteUser and UnmuteUser pairs both relate to Mtc_Conf2MuteUsers, which takes the
		/// direction as an integer.
		/// </summary>
		public readonly static string MtcConf2MuteUserOkNotification = MtcConf2PINVOKE.MtcConf2MuteUserOkNotification_get();
		public readonly static string MtcConf2MuteUserDidFailNotification = MtcConf2PINVOKE.MtcConf2MuteUserDidFailNotification_get();
		public readonly static string MtcConf2UnmuteUserOkNotification = MtcConf2PINVOKE.MtcConf2UnmuteUserOkNotification_get();
		public readonly static string MtcConf2UnmuteUserDidFailNotification = MtcConf2PINVOKE.MtcConf2UnmuteUserDidFailNotification_get();
		/// <summary>
		/// The OpenUserVideo and CloseUserVideo pairs sit beside Mtc_Conf2CtrlVideo, which takes
		/// bOn as a raw integer.
		/// </summary>
		public readonly static string MtcConf2OpenUserVideoOkNotification = MtcConf2PINVOKE.MtcConf2OpenUserVideoOkNotification_get();
		public readonly static string MtcConf2OpenUserVideoDidFailNotification = MtcConf2PINVOKE.MtcConf2OpenUserVideoDidFailNotification_get();
		public readonly static string MtcConf2CloseUserVideoOkNotification = MtcConf2PINVOKE.MtcConf2CloseUserVideoOkNotification_get();
		public readonly static string MtcConf2CloseUserVideoDidFailNotification = MtcConf2PINVOKE.MtcConf2CloseUserVideoDidFailNotification_get();
	}
}
