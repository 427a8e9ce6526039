/*
 * Exposes the native call library to C# as static methods and read-only constants on one class.
 * Each method hands its arguments unchanged to the method of the same name on MtcCallPINVOKE and
 * returns that result as is, with no checks, conversion or retry. Every constant is read once from
 * a native getter when the class is initialized, so its value is whatever the loaded library
 * reported at that moment. The class holds no per-call state. A call is named only by the uint
 * iCallId the caller passes, and nothing here checks ids or the order in which methods are called.
 */
using System;

namespace Zenvato.Mtc {

/// <summary>
/// All members are static and there are no instance fields, so an instance of MtcCall carries
/// nothing; use the members through the type name.
/// </summary>
public class MtcCall {
  /// <summary>
  /// bAudio and bVideo are plain ints, not bool, so how a nonzero value is read is left entirely to
  /// the native side. The returned uint has the same type as the iCallId taken by the methods below
  /// and comes back untouched.
  /// </summary>
  public static uint Mtc_Call(string pcUri, uint zCookie, int bAudio, int bVideo) {
    uint ret = MtcCallPINVOKE.Mtc_Call(pcUri, zCookie, bAudio, bVideo);
    return ret;
  }

  /// <summary>
  /// Returns the same uint as Mtc_Call, but the two media flags are replaced by a single pcInfo
  /// string that is passed on unparsed; nothing here reads or validates its contents.
  /// </summary>
  public static uint Mtc_CallJ(string pcUri, uint zCookie, string pcInfo) {
    uint ret = MtcCallPINVOKE.Mtc_CallJ(pcUri, zCookie, pcInfo);
    return ret;
  }

  /// <summary>
  /// Acts on an existing iCallId and returns an int status rather than a new id. zCookie is not
  /// stored by this class, so it has to be supplied again on every method that takes one.
  /// </summary>
  public static int Mtc_CallOut(uint iCallId, uint zCookie) {
    int ret = MtcCallPINVOKE.Mtc_CallOut(iCallId, zCookie);
    return ret;
  }

  /// <summary>
  /// iType is uint while bReliable is int. A value of the other signedness needs an explicit cast
  /// at the caller, and no range check is made here.
  /// </summary>
  public static int Mtc_CallAlert(uint iCallId, uint zCookie, uint iType, int bReliable) {
    int ret = MtcCallPINVOKE.Mtc_CallAlert(iCallId, zCookie, iType, bReliable);
    return ret;
  }

  /// <summary>
  /// Takes the same int media flags as Mtc_Call, but applies them to the given iCallId and returns
  /// an int status instead of an id.
  /// </summary>
  public static int Mtc_CallAnswer(uint iCallId, uint zCookie, int bAudio, int bVideo) {
    int ret = MtcCallPINVOKE.Mtc_CallAnswer(iCallId, zCookie, bAudio, bVideo);
    return ret;
  }

  /// <summary>
  /// Unlike the methods above it, this takes no cookie. iReason and the free-text pcDesc reach the
  /// native side as given, with no null or length check here.
  /// </summary>
  public static int Mtc_CallTerm(uint iCallId, uint iReason, string pcDesc) {
    int ret = MtcCallPINVOKE.Mtc_CallTerm(iCallId, iReason, pcDesc);
    return ret;
  }

  /// <summary>
  /// iDtmfType goes through as uint and bInBand as int, with no check on either value.
  /// </summary>
  public static int Mtc_CallDtmf(uint iCallId, uint iDtmfType, int bInBand) {
    int ret = MtcCallPINVOKE.Mtc_CallDtmf(iCallId, iDtmfType, bInBand);
    return ret;
  }

  /// <summary>
  /// These six int constants come from native getters at type initialization. Where one is used as
  /// the uint iFlag of Mtc_CallAudioGetStatus or Mtc_CallVideoGetStatus, it needs an explicit cast,
  /// e.g. (uint)MTC_CALL_STATUS_SEND_BITRATE.
  /// </summary>
  public static readonly int MTC_CALL_STATUS_SEND_BITRATE = MtcCallPINVOKE.MTC_CALL_STATUS_SEND_BITRATE_get();
  public static readonly int MTC_CALL_STATUS_RECV_BITRATE = MtcCallPINVOKE.MTC_CALL_STATUS_RECV_BITRATE_get();
  public static readonly int MTC_CALL_STATUS_SEND_FRAMERATE = MtcCallPINVOKE.MTC_CALL_STATUS_SEND_FRAMERATE_get();
  public static readonly int MTC_CALL_STATUS_RECV_FRAMERATE = MtcCallPINVOKE.MTC_CALL_STATUS_RECV_FRAMERATE_get();
  public static readonly int MTC_CALL_STATUS_SEND_RESOLUTION = MtcCallPINVOKE.MTC_CALL_STATUS_SEND_RESOLUTION_get();
  public static readonly int MTC_CALL_STATUS_RECV_RESOLUTION = MtcCallPINVOKE.MTC_CALL_STATUS_RECV_RESOLUTION_get();
  /// <summary>
  /// The string constants from here on are fetched the same way, and their text exists only in what
  /// the native getters return. Compare received keys and names against these fields rather than
  /// typed-in literals; == on strings compares contents, so reference identity does not matter. If
  /// any getter in the class throws during initialization, C# wraps it in
  /// TypeInitializationException, and every later use of MtcCall, methods included, fails the same
  /// way.
  /// </summary>
  public static readonly string MtcSendBitRateKey = MtcCallPINVOKE.MtcSendBitRateKey_get();
  public static readonly string MtcRecvBitRateKey = MtcCallPINVOKE.MtcRecvBitRateKey_get();
  public static readonly string MtcSendFrameRateKey = MtcCallPINVOKE.MtcSendFrameRateKey_get();
  public static readonly string MtcRecvFrameRateKey = MtcCallPINVOKE.MtcRecvFrameRateKey_get();
  public static readonly string MtcSendResolutionKey = MtcCallPINVOKE.MtcSendResolutionKey_get();
  public static readonly string MtcRecvResolutionKey = MtcCallPINVOKE.MtcRecvResolutionKey_get();
  public static readonly string MtcCallIdKey = MtcCallPINVOKE.MtcCallIdKey_get();
  public static readonly string MtcCallBodyKey = MtcCallPINVOKE.MtcCallBodyKey_get();
  public static readonly string MtcCallWidthKey = MtcCallPINVOKE.MtcCallWidthKey_get();
  public static readonly string MtcCallHeightKey = MtcCallPINVOKE.MtcCallHeightKey_get();
  public static readonly string MtcCallOrentationKey = MtcCallPINVOKE.MtcCallOrentationKey_get();
  public static readonly string MtcCallFrameRateKey = MtcCallPINVOKE.MtcCallFrameRateKey_get();
  public static readonly string MtcCallBitRateKey = MtcCallPINVOKE.MtcCallBitRateKey_get();
  public static readonly string MtcCallBitRateFecKey = MtcCallPINVOKE.MtcCallBitRateFecKey_get();
  public static readonly string MtcCallBitRateNackKey = MtcCallPINVOKE.MtcCallBitRateNackKey_get();
  public static readonly string MtcCallIsVideoKey = MtcCallPINVOKE.MtcCallIsVideoKey_get();
  public static readonly string MtcCallIsSendKey = MtcCallPINVOKE.MtcCallIsSendKey_get();
  public static readonly string MtcCallNetworkStatusKey = MtcCallPINVOKE.MtcCallNetworkStatusKey_get();
  public static readonly string MtcCallStatusCodeKey = MtcCallPINVOKE.MtcCallStatusCodeKey_get();
  public static readonly string MtcCallDescriptionKey = MtcCallPINVOKE.MtcCallDescriptionKey_get();
  public static readonly string MtcCallSendAdviceKey = MtcCallPINVOKE.MtcCallSendAdviceKey_get();
  public static readonly string MtcCallVideoStatusKey = MtcCallPINVOKE.MtcCallVideoStatusKey_get();
  public static readonly string MtcCallReceiveRttKey = MtcCallPINVOKE.MtcCallReceiveRttKey_get();
  public static readonly string MtcCallReceiveLostRatioKey = MtcCallPINVOKE.MtcCallReceiveLostRatioKey_get();
  public static readonly string MtcCallReceiveJitterKey = MtcCallPINVOKE.MtcCallReceiveJitterKey_get();
  public static readonly string MtcCallReceiveEstBandwidthKey = MtcCallPINVOKE.MtcCallReceiveEstBandwidthKey_get();
  public static readonly string MtcCallSendEstBandwidthKey = MtcCallPINVOKE.MtcCallSendEstBandwidthKey_get();
  public static readonly string MtcCallReceiveCurBitRateKey = MtcCallPINVOKE.MtcCallReceiveCurBitRateKey_get();
  public static readonly string MtcCallSendCurBitRateKey = MtcCallPINVOKE.MtcCallSendCurBitRateKey_get();
  public static readonly string MtcCallDtmfKey = MtcCallPINVOKE.MtcCallDtmfKey_get();
  public static readonly string MtcCallAlertTypeKey = MtcCallPINVOKE.MtcCallAlertTypeKey_get();
  public static readonly string MtcCallImageTimeStampKey = MtcCallPINVOKE.MtcCallImageTimeStampKey_get();
  public static readonly string MtcCallNoLogKey = MtcCallPINVOKE.MtcCallNoLogKey_get();
  public static readonly string MtcCallUserDataParmKey = MtcCallPINVOKE.MtcCallUserDataParmKey_get();
  public static readonly string MtcCallUserDataKey = MtcCallPINVOKE.MtcCallUserDataKey_get();
  public static readonly string MtcCallServerUserDataKey = MtcCallPINVOKE.MtcCallServerUserDataKey_get();
  public static readonly string MtcCallDataNameKey = MtcCallPINVOKE.MtcCallDataNameKey_get();
  public static readonly string MtcCallDataValueKey = MtcCallPINVOKE.MtcCallDataValueKey_get();
  public static readonly string MtcCallFileNameKey = MtcCallPINVOKE.MtcCallFileNameKey_get();
  public static readonly string MtcCallFilePathKey = MtcCallPINVOKE.MtcCallFilePathKey_get();
  public static readonly string MtcCallServerIdKey = MtcCallPINVOKE.MtcCallServerIdKey_get();
  public static readonly string MtcCallStartTimeKey = MtcCallPINVOKE.MtcCallStartTimeKey_get();
  public static readonly string MtcCallPeerNameKey = MtcCallPINVOKE.MtcCallPeerNameKey_get();
  public static readonly string MtcCallPeerUriKey = MtcCallPINVOKE.MtcCallPeerUriKey_get();
  public static readonly string MtcCallPeerUidKey = MtcCallPINVOKE.MtcCallPeerUidKey_get();
  public static readonly string MtcCallTermReasonKey = MtcCallPINVOKE.MtcCallTermReasonKey_get();
  /// <summary>
  /// The ...Notification names start here and run to MtcCallErrorNotification. Like the keys, they
  /// are plain strings, and this class declares no events, so nothing here raises or subscribes to
  /// them.
  /// </summary>
  public static readonly string MtcCallMissedNotification = MtcCallPINVOKE.MtcCallMissedNotification_get();
  public static readonly string MtcCallOutgoingNotification = MtcCallPINVOKE.MtcCallOutgoingNotification_get();
  public static readonly string MtcCallIncomingNotification = MtcCallPINVOKE.MtcCallIncomingNotification_get();
  public static readonly string MtcCallReferInNotification = MtcCallPINVOKE.MtcCallReferInNotification_get();
  public static readonly string MtcCallReferOutNotification = MtcCallPINVOKE.MtcCallReferOutNotification_get();
  public static readonly string MtcCallTryingNotification = MtcCallPINVOKE.MtcCallTryingNotification_get();
  public static readonly string MtcCallAlertedNotification = MtcCallPINVOKE.MtcCallAlertedNotification_get();
  public static readonly string MtcCallForwardedNotification = MtcCallPINVOKE.MtcCallForwardedNotification_get();
  public static readonly string MtcCallPrackNotification = MtcCallPINVOKE.MtcCallPrackNotification_get();
  public static readonly string MtcCallAnsweringNotification = MtcCallPINVOKE.MtcCallAnsweringNotification_get();
  public static readonly string MtcCallConnectingNotification = MtcCallPINVOKE.MtcCallConnectingNotification_get();
  public static readonly string MtcCallTalkingNotification = MtcCallPINVOKE.MtcCallTalkingNotification_get();
  public static readonly string MtcCallDidTermNotification = MtcCallPINVOKE.MtcCallDidTermNotification_get();
  public static readonly string MtcCallTermedNotification = MtcCallPINVOKE.MtcCallTermedNotification_get();
  public static readonly string MtcCallHoldOkNotification = MtcCallPINVOKE.MtcCallHoldOkNotification_get();
  public static readonly string MtcCallHoldFailedNotification = MtcCallPINVOKE.MtcCallHoldFailedNotification_get();
  public static readonly string MtcCallUnholdOkNotification = MtcCallPINVOKE.MtcCallUnholdOkNotification_get();
  public static readonly string MtcCallUnholdFailedNotification = MtcCallPINVOKE.MtcCallUnholdFailedNotification_get();
  public static readonly string MtcCallHeldNotification = MtcCallPINVOKE.MtcCallHeldNotification_get();
  public static readonly string MtcCallUnheldNotification = MtcCallPINVOKE.MtcCallUnheldNotification_get();
  public static readonly string MtcCallAddAudioOkNotification = MtcCallPINVOKE.MtcCallAddAudioOkNotification_get();
  public static readonly string MtcCallAddAudioFailedNotification = MtcCallPINVOKE.MtcCallAddAudioFailedNotification_get();
  public static readonly string MtcCallRmvAudioOkNotification = MtcCallPINVOKE.MtcCallRmvAudioOkNotification_get();
  public static readonly string MtcCallRmvAudioFailedNotification = MtcCallPINVOKE.MtcCallRmvAudioFailedNotification_get();
  public static readonly string MtcCallAddAudioRequestNotification = MtcCallPINVOKE.MtcCallAddAudioRequestNotification_get();
  public static readonly string MtcCallAddVideoOkNotification = MtcCallPINVOKE.MtcCallAddVideoOkNotification_get();
  public static readonly string MtcCallAddVideoFaieldNotification = MtcCallPINVOKE.MtcCallAddVideoFaieldNotification_get();
  public static readonly string MtcCallRmvVideoOkNotification = MtcCallPINVOKE.MtcCallRmvVideoOkNotification_get();
  public static readonly string MtcCallRmvVideoFailedNotification = MtcCallPINVOKE.MtcCallRmvVideoFailedNotification_get();
  public static readonly string MtcCallAddVideoRequestNotification = MtcCallPINVOKE.MtcCallAddVideoRequestNotification_get();
  public static readonly string MtcCallReferedNotification = MtcCallPINVOKE.MtcCallReferedNotification_get();
  public static readonly string MtcCallTransferAcceptedNotification = MtcCallPINVOKE.MtcCallTransferAcceptedNotification_get();
  public static readonly string MtcCallTransferEndedNotification = MtcCallPINVOKE.MtcCallTransferEndedNotification_get();
  public static readonly string MtcCallTransferFailedNotification = MtcCallPINVOKE.MtcCallTransferFailedNotification_get();
  public static readonly string MtcCallRedirectedNotification = MtcCallPINVOKE.MtcCallRedirectedNotification_get();
  public static readonly string MtcCallReplacedNotification = MtcCallPINVOKE.MtcCallReplacedNotification_get();
  public static readonly string MtcCallReplaceOkNotification = MtcCallPINVOKE.MtcCallReplaceOkNotification_get();
  public static readonly string MtcCallReplaceFailedNotification = MtcCallPINVOKE.MtcCallReplaceFailedNotification_get();
  public static readonly string MtcCallInfoReceivedNotification = MtcCallPINVOKE.MtcCallInfoReceivedNotification_get();
  public static readonly string MtcCallCamDisconnedNotification = MtcCallPINVOKE.MtcCallCamDisconnedNotification_get();
  public static readonly string MtcCallVideoSizeChangedNotification = MtcCallPINVOKE.MtcCallVideoSizeChangedNotification_get();
  public static readonly string MtcCallVideoIncomingStaNotification = MtcCallPINVOKE.MtcCallVideoIncomingStaNotification_get();
  public static readonly string MtcCallVideoOutgoingStaNotification = MtcCallPINVOKE.MtcCallVideoOutgoingStaNotification_get();
  public static readonly string MtcCallVideoProtectStatusNotification = MtcCallPINVOKE.MtcCallVideoProtectStatusNotification_get();
  public static readonly string MtcCallCaptureFramerateNotification = MtcCallPINVOKE.MtcCallCaptureFramerateNotification_get();
  public static readonly string MtcCallCaptureSizeNotification = MtcCallPINVOKE.MtcCallCaptureSizeNotification_get();
  public static readonly string MtcCallNetworkStatusChangedNotification = MtcCallPINVOKE.MtcCallNetworkStatusChangedNotification_get();
  public static readonly string MtcCallRenderDidStartNotification = MtcCallPINVOKE.MtcCallRenderDidStartNotification_get();
  public static readonly string MtcCallVideoSendAdviceChangedNotification = MtcCallPINVOKE.MtcCallVideoSendAdviceChangedNotification_get();
  public static readonly string MtcCallVideoReceiveStatusChangedNotification = MtcCallPINVOKE.MtcCallVideoReceiveStatusChangedNotification_get();
  public static readonly string MtcCallReceivedMangifiedImageNotification = MtcCallPINVOKE.MtcCallReceivedMangifiedImageNotification_get();
  public static readonly string MtcCallDtmfReceivedNotification = MtcCallPINVOKE.MtcCallDtmfReceivedNotification_get();
  public static readonly string MtcCallStreamDataReceivedNotification = MtcCallPINVOKE.MtcCallStreamDataReceivedNotification_get();
  public static readonly string MtcCallStreamFileSendOkNotification = MtcCallPINVOKE.MtcCallStreamFileSendOkNotification_get();
  public static readonly string MtcCallStreamFileSendDidFailNotification = MtcCallPINVOKE.MtcCallStreamFileSendDidFailNotification_get();
  public static readonly string MtcCallStreamFileReceivedNotification = MtcCallPINVOKE.MtcCallStreamFileReceivedNotification_get();
  public static readonly string MtcCallErrorNotification = MtcCallPINVOKE.MtcCallErrorNotification_get();
  /// <summary>
  /// This last group is read along with all the others. C# runs static field initializers top to
  /// bottom in declaration order, so these getters are the last ones called.
  /// </summary>
  public static readonly string MtcCallInfoHasVideoKey = MtcCallPINVOKE.MtcCallInfoHasVideoKey_get();
  public static readonly string MtcCallInfoDisplayNameKey = MtcCallPINVOKE.MtcCallInfoDisplayNameKey_get();
  public static readonly string MtcCallInfoPreferedUriKey = MtcCallPINVOKE.MtcCallInfoPreferedUriKey_get();
  public static readonly string MtcCallInfoPeerDisplayNameKey = MtcCallPINVOKE.MtcCallInfoPeerDisplayNameKey_get();
  public static readonly string MtcCallInfoUserDataKey = MtcCallPINVOKE.MtcCallInfoUserDataKey_get();
  public static readonly string MtcCallInfoServerUserDataKey = MtcCallPINVOKE.MtcCallInfoServerUserDataKey_get();
  public static readonly string MtcCallInfoCallParamsKey = MtcCallPINVOKE.MtcCallInfoCallParamsKey_get();

  /// <summary>
  /// Passes pcInfo for an existing iCallId, whereas Mtc_CallJ takes its pcInfo together with a URI
  /// and cookie. The string is not parsed here, and the int result is the native status.
  /// </summary>
  public static int Mtc_CallInfo(uint iCallId, string pcInfo) {
    int ret = MtcCallPINVOKE.Mtc_CallInfo(iCallId, pcInfo);
    return ret;
  }

  /// <summary>
  /// The camera is named by pcName, but Mtc_CallCameraDetach takes only the call id, so a detach
  /// cannot name a camera at this interface.
  /// </summary>
  public static int Mtc_CallCameraAttach(uint iCallId, string pcName) {
    int ret = MtcCallPINVOKE.Mtc_CallCameraAttach(iCallId, pcName);
    return ret;
  }

  public static int Mtc_CallCameraDetach(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallCameraDetach(iCallId);
    return ret;
  }

  /// <summary>
  /// The string comes back as the binding layer produces it; there is no null check here, so
  /// whatever that layer yields reaches the caller unchanged.
  /// </summary>
  public static string Mtc_CallGetName(uint iCallId) {
    string ret = MtcCallPINVOKE.Mtc_CallGetName(iCallId);
    return ret;
  }

  /// <summary>
  /// Takes a name but returns a raw IntPtr, not the uint used as iCallId elsewhere. Nothing in this
  /// class frees, reads or converts that pointer.
  /// </summary>
  public static IntPtr Mtc_CallFromName(string pcName) {
    IntPtr ret = MtcCallPINVOKE.Mtc_CallFromName(pcName);
    return ret;
  }

  /// <summary>
  /// The setter takes a uint iState and Mtc_CallVideoGetSend returns a uint, so a value read from
  /// the getter can be passed back here without a cast.
  /// </summary>
  public static int Mtc_CallVideoSetSend(uint iCallId, uint iState) {
    int ret = MtcCallPINVOKE.Mtc_CallVideoSetSend(iCallId, iState);
    return ret;
  }

  public static uint Mtc_CallVideoGetSend(uint iCallId) {
    uint ret = MtcCallPINVOKE.Mtc_CallVideoGetSend(iCallId);
    return ret;
  }

  /// <summary>
  /// Returns an int, unlike the uint send and receive getters on either side of it, so its result
  /// is not interchangeable with theirs without a cast.
  /// </summary>
  public static int Mtc_CallVideoGetSendAdvice(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallVideoGetSendAdvice(iCallId);
    return ret;
  }

  public static uint Mtc_CallVideoGetRecv(uint iCallId) {
    uint ret = MtcCallPINVOKE.Mtc_CallVideoGetRecv(iCallId);
    return ret;
  }

  /// <summary>
  /// Video and audio network states come from two separate native calls, so reading both gives two
  /// independent reads rather than one snapshot.
  /// </summary>
  public static int Mtc_CallGetVideoNetSta(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallGetVideoNetSta(iCallId);
    return ret;
  }

  public static int Mtc_CallGetAudioNetSta(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallGetAudioNetSta(iCallId);
    return ret;
  }

  /// <summary>
  /// The state comes back as a raw int. This class defines no named constants for call states, so
  /// comparisons must use values defined outside it.
  /// </summary>
  public static int Mtc_CallGetState(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallGetState(iCallId);
    return ret;
  }

  /// <summary>
  /// Local media checks and the peer-offer checks below each make their own native call; the
  /// wrapper never combines a local answer with a peer answer.
  /// </summary>
  public static int Mtc_CallHasVideo(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallHasVideo(iCallId);
    return ret;
  }

  public static int Mtc_CallHasAudio(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallHasAudio(iCallId);
    return ret;
  }

  public static int Mtc_CallPeerOfferVideo(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallPeerOfferVideo(iCallId);
    return ret;
  }

  public static int Mtc_CallPeerOfferAudio(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallPeerOfferAudio(iCallId);
    return ret;
  }

  /// <summary>
  /// The mute getter and Mtc_CallSetMicMute both use int, so a value read here can be written back
  /// as is. The speaker pair below follows the same pattern.
  /// </summary>
  public static int Mtc_CallGetMicMute(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallGetMicMute(iCallId);
    return ret;
  }

  public static int Mtc_CallSetMicMute(uint iCallId, int bMute) {
    int ret = MtcCallPINVOKE.Mtc_CallSetMicMute(iCallId, bMute);
    return ret;
  }

  /// <summary>
  /// Scale is float in both directions. No clamping happens here, so negative, huge or NaN values
  /// reach the native side unchanged.
  /// </summary>
  public static float Mtc_CallGetMicScale(uint iCallId) {
    float ret = MtcCallPINVOKE.Mtc_CallGetMicScale(iCallId);
    return ret;
  }

  public static int Mtc_CallSetMicScale(uint iCallId, float fScale) {
    int ret = MtcCallPINVOKE.Mtc_CallSetMicScale(iCallId, fScale);
    return ret;
  }

  public static int Mtc_CallGetSpkMute(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallGetSpkMute(iCallId);
    return ret;
  }

  public static int Mtc_CallSetSpkMute(uint iCallId, int bMute) {
    int ret = MtcCallPINVOKE.Mtc_CallSetSpkMute(iCallId, bMute);
    return ret;
  }

  public static float Mtc_CallGetSpkScale(uint iCallId) {
    float ret = MtcCallPINVOKE.Mtc_CallGetSpkScale(iCallId);
    return ret;
  }

  public static int Mtc_CallSetSpkScale(uint iCallId, float fScale) {
    int ret = MtcCallPINVOKE.Mtc_CallSetSpkScale(iCallId, fScale);
    return ret;
  }

  /// <summary>
  /// Speaker volume is a uint, unlike the float scale, so a negative int must be cast and wraps
  /// around: for example, (uint)-1 becomes 4294967295.
  /// </summary>
  public static uint Mtc_CallGetSpkVol(uint iCallId) {
    uint ret = MtcCallPINVOKE.Mtc_CallGetSpkVol(iCallId);
    return ret;
  }

  public static int Mtc_CallSetSpkVol(uint iCallId, uint iVol) {
    int ret = MtcCallPINVOKE.Mtc_CallSetSpkVol(iCallId, iVol);
    return ret;
  }

  /// <summary>
  /// Mix-voice state uses int for both the getter and Mtc_CallSetMixVoice, so a read value
  /// round-trips without conversion.
  /// </summary>
  public static int Mtc_CallGetMixVoice(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallGetMixVoice(iCallId);
    return ret;
  }

  public static int Mtc_CallSetMixVoice(uint iCallId, int bEnable) {
    int ret = MtcCallPINVOKE.Mtc_CallSetMixVoice(iCallId, bEnable);
    return ret;
  }

  /// <summary>
  /// Peer name, display name and URI come from three separate native calls, and each returned
  /// string is passed on untouched.
  /// </summary>
  public static string Mtc_CallGetPeerName(uint iCallId) {
    string ret = MtcCallPINVOKE.Mtc_CallGetPeerName(iCallId);
    return ret;
  }

  public static string Mtc_CallGetPeerDisplayName(uint iCallId) {
    string ret = MtcCallPINVOKE.Mtc_CallGetPeerDisplayName(iCallId);
    return ret;
  }

  public static string Mtc_CallGetPeerUri(uint iCallId) {
    string ret = MtcCallPINVOKE.Mtc_CallGetPeerUri(iCallId);
    return ret;
  }

  /// <summary>
  /// All of these statistics arrive as strings. This class parses none of them, so any numbers
  /// inside must be extracted by the caller.
  /// </summary>
  public static string Mtc_CallGetAudioStat(uint iCallId) {
    string ret = MtcCallPINVOKE.Mtc_CallGetAudioStat(iCallId);
    return ret;
  }

  public static string Mtc_CallGetVideoStat(uint iCallId) {
    string ret = MtcCallPINVOKE.Mtc_CallGetVideoStat(iCallId);
    return ret;
  }

  public static string Mtc_CallGetVideoRealtimeJson(uint iCallId) {
    string ret = MtcCallPINVOKE.Mtc_CallGetVideoRealtimeJson(iCallId);
    return ret;
  }

  public static string Mtc_CallGetMptStat(uint iCallId) {
    string ret = MtcCallPINVOKE.Mtc_CallGetMptStat(iCallId);
    return ret;
  }

  /// <summary>
  /// Key and value are both plain strings, and nothing here checks that pcKey matches anything
  /// reported by Mtc_CallGetMptStat.
  /// </summary>
  public static int Mtc_CallSetMpt(uint iCallId, string pcKey, string pcValue) {
    int ret = MtcCallPINVOKE.Mtc_CallSetMpt(iCallId, pcKey, pcValue);
    return ret;
  }

  /// <summary>
  /// The audio and video status getters take the same uint flag shape and return a string, so any
  /// numeric reading must be parsed from that text by the caller.
  /// </summary>
  public static string Mtc_CallAudioGetStatus(uint iCallId, uint iFlag) {
    string ret = MtcCallPINVOKE.Mtc_CallAudioGetStatus(iCallId, iFlag);
    return ret;
  }

  public static string Mtc_CallVideoGetStatus(uint iCallId, uint iFlag) {
    string ret = MtcCallPINVOKE.Mtc_CallVideoGetStatus(iCallId, iFlag);
    return ret;
  }

  /// <summary>
  /// The five doubles travel unchanged. With no range or NaN check here, a zoom of 0 or a negative
  /// offset is left for the native side to accept or reject.
  /// </summary>
  public static int Mtc_CallMangify(uint iCallId, double dCenterX, double dCenterY, double dZoom, double dOffsetX, double dOffsetY) {
    int ret = MtcCallPINVOKE.Mtc_CallMangify(iCallId, dCenterX, dCenterY, dZoom, dOffsetX, dOffsetY);
    return ret;
  }

  /// <summary>
  /// ucFileType is a byte, so only 0 to 255 can be expressed; a wider int must be cast and wraps,
  /// e.g. (byte)256 becomes 0.
  /// </summary>
  public static int Mtc_CallRecCallStart(uint iCallId, string pcFileName, byte ucFileType) {
    int ret = MtcCallPINVOKE.Mtc_CallRecCallStart(iCallId, pcFileName, ucFileType);
    return ret;
  }

  public static int Mtc_CallRecCallStop(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallRecCallStop(iCallId);
    return ret;
  }

  /// <summary>
  /// Receive-side and send-side video recording both take a uint width and height plus a free-form
  /// pcParms string. Each has its own Stop method that takes only the call id.
  /// </summary>
  public static int Mtc_CallRecRecvVideoStart(uint iCallId, string pcFileName, uint iWidth, uint iHeight, string pcParms) {
    int ret = MtcCallPINVOKE.Mtc_CallRecRecvVideoStart(iCallId, pcFileName, iWidth, iHeight, pcParms);
    return ret;
  }

  public static int Mtc_CallRecRecvVideoStop(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallRecRecvVideoStop(iCallId);
    return ret;
  }

  public static int Mtc_CallRecSendVideoStart(uint iCallId, string pcFileName, uint iWidth, uint iHeight, string pcParms) {
    int ret = MtcCallPINVOKE.Mtc_CallRecSendVideoStart(iCallId, pcFileName, iWidth, iHeight, pcParms);
    return ret;
  }

  public static int Mtc_CallRecSendVideoStop(uint iCallId) {
    int ret = MtcCallPINVOKE.Mtc_CallRecSendVideoStop(iCallId);
    return ret;
  }

  /// <summary>
  /// Camera recording is the only recording whose stop needs an id beyond the call, so the
  /// pcCameraId given here has to be kept and passed to Mtc_CallRecCameraStop.
  /// </summary>
  public static int Mtc_CallRecCameraStart(uint iCallId, string pcFileName, string pcCameraId, uint iWidth, uint iHeight, string pcParms) {
    int ret = MtcCallPINVOKE.Mtc_CallRecCameraStart(iCallId, pcFileName, pcCameraId, iWidth, iHeight, pcParms);
    return ret;
  }

  public static int Mtc_CallRecCameraStop(uint iCallId, string pcCameraId) {
    int ret = MtcCallPINVOKE.Mtc_CallRecCameraStop(iCallId, pcCameraId);
    return ret;
  }

  /// <summary>
  /// Render and capture snapshots each take only a file name, and the path is neither checked nor
  /// created in this class.
  /// </summary>
  public static int Mtc_CallRenderSnapshot(uint iCallId, string pcFileName) {
    int ret = MtcCallPINVOKE.Mtc_CallRenderSnapshot(iCallId, pcFileName);
    return ret;
  }

  public static int Mtc_CallCaptureSnapshot(uint iCallId, string pcFileName) {
    int ret = MtcCallPINVOKE.Mtc_CallCaptureSnapshot(iCallId, pcFileName);
    return ret;
  }

  /// <summary>
  /// bReliable is an int, and pcName and pcValue are plain strings; only an int status comes back
  /// from the native call.
  /// </summary>
  public static int Mtc_CallSendStreamData(uint iCallId, int bReliable, string pcName, string pcValue) {
    int ret = MtcCallPINVOKE.Mtc_CallSendStreamData(iCallId, bReliable, pcName, pcValue);
    return ret;
  }

  /// <summary>
  /// All four strings go through unchanged, and nothing here checks that pcFileName relates to
  /// pcFilePath or that the file exists.
  /// </summary>
  public static int Mtc_CallSendStreamFile(uint iCallId, string pcFileName, string pcFilePath, string pcUserData) {
    int ret = MtcCallPINVOKE.Mtc_CallSendStreamFile(iCallId, pcFileName, pcFilePath, pcUserData);
    return ret;
  }

  /// <summary>
  /// Takes a cookie, like the call-control methods at the top, plus a float aspect that is not
  /// validated, so 0 or NaN reaches the native side as is.
  /// </summary>
  public static int Mtc_CallResetPeerFixedAspect(uint iCallId, uint zCookie, float fFixedAspect) {
    int ret = MtcCallPINVOKE.Mtc_CallResetPeerFixedAspect(iCallId, zCookie, fFixedAspect);
    return ret;
  }

}

}
