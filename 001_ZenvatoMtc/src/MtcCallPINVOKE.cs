/*
 * Declares the core call bindings to the native "mtc" library: placing, alerting, answering and
 * ending calls, sending DTMF, attaching a camera, and reading or setting mute, scale and volume.
 * It also covers statistics, recording, snapshots, and streamed data and files. A large share of
 * the class is string getters for key and notification names, plus six int status constants. Each
 * method forwards straight to the C export named in its EntryPoint, and the class keeps no state
 * of its own. The uint returned by Mtc_Call or Mtc_CallJ has the same type as the iCallId that
 * most other methods take first.
 */
namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcCallPINVOKE {
  /// <summary>
  /// No CallingConvention is set, so the exports must use the platform default (Winapi). The
  /// library is found by name on first use: a missing library raises DllNotFoundException and a
  /// missing export raises EntryPointNotFoundException. Mtc_Call returns a uint directly rather
  /// than a status, and zCookie is passed through by value with no managed handling.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_Call")]
  public static extern uint Mtc_Call(string pcUri, uint zCookie, int bAudio, int bVideo);

  /// <summary>
  /// This variant replaces the two int media flags with a single info string. Its return has the
  /// same uint type as Mtc_Call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallJ")]
  public static extern uint Mtc_CallJ(string pcUri, uint zCookie, string pcInfo);

  /// <summary>
  /// This acts on an existing call id rather than a URI and reports an int status.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallOut")]
  public static extern int Mtc_CallOut(uint iCallId, uint zCookie);

  /// <summary>
  /// iType and bReliable are copied by value. bReliable is an int, not bool, so the caller does the
  /// conversion.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallAlert")]
  public static extern int Mtc_CallAlert(uint iCallId, uint zCookie, uint iType, int bReliable);

  /// <summary>
  /// The arguments come in the order call id, cookie, audio flag, video flag. The two flags have
  /// the same int type as those of Mtc_Call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallAnswer")]
  public static extern int Mtc_CallAnswer(uint iCallId, uint zCookie, int bAudio, int bVideo);

  /// <summary>
  /// pcDesc is marshaled into a temporary null-terminated buffer that lives only for the duration
  /// of the call. A C# null string reaches native code as a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallTerm")]
  public static extern int Mtc_CallTerm(uint iCallId, uint iReason, string pcDesc);

  /// <summary>
  /// iDtmfType is a uint and bInBand an int flag, and both are copied by value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDtmf")]
  public static extern int Mtc_CallDtmf(uint iCallId, uint iDtmfType, int bInBand);

  /// <summary>
  /// Unlike the key getters below, these six status constants come back as int. Each read is still
  /// a separate native call returning a number.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CALL_STATUS_SEND_BITRATE_get")]
  public static extern int MTC_CALL_STATUS_SEND_BITRATE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CALL_STATUS_RECV_BITRATE_get")]
  public static extern int MTC_CALL_STATUS_RECV_BITRATE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CALL_STATUS_SEND_FRAMERATE_get")]
  public static extern int MTC_CALL_STATUS_SEND_FRAMERATE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CALL_STATUS_RECV_FRAMERATE_get")]
  public static extern int MTC_CALL_STATUS_RECV_FRAMERATE_get();

  /// <summary>
  /// The send and receive resolution constants follow the same pattern as the bitrate and
  /// frame-rate ones above: one int getter for each direction.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CALL_STATUS_SEND_RESOLUTION_get")]
  public static extern int MTC_CALL_STATUS_SEND_RESOLUTION_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CALL_STATUS_RECV_RESOLUTION_get")]
  public static extern int MTC_CALL_STATUS_RECV_RESOLUTION_get();

  /// <summary>
  /// From here on, the key getters return strings. Each call crosses into native code and the
  /// marshaler builds a fresh managed string, so values are not shared between calls.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcSendBitRateKey_get")]
  public static extern string MtcSendBitRateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcRecvBitRateKey_get")]
  public static extern string MtcRecvBitRateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcSendFrameRateKey_get")]
  public static extern string MtcSendFrameRateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcRecvFrameRateKey_get")]
  public static extern string MtcRecvFrameRateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcSendResolutionKey_get")]
  public static extern string MtcSendResolutionKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcRecvResolutionKey_get")]
  public static extern string MtcRecvResolutionKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallIdKey_get")]
  public static extern string MtcCallIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallBodyKey_get")]
  public static extern string MtcCallBodyKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallWidthKey_get")]
  public static extern string MtcCallWidthKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallHeightKey_get")]
  public static extern string MtcCallHeightKey_get();

  /// <summary>
  /// The EntryPoint text is looked up letter for letter against the exported C symbol. The C#
  /// method name can change freely, but changing this text makes the lookup fail with
  /// EntryPointNotFoundException on first use.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallOrentationKey_get")]
  public static extern string MtcCallOrentationKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallFrameRateKey_get")]
  public static extern string MtcCallFrameRateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallBitRateKey_get")]
  public static extern string MtcCallBitRateKey_get();

  /// <summary>
  /// The FEC and NACK bitrate keys are separate getters from MtcCallBitRateKey_get, and each
  /// returns its own string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallBitRateFecKey_get")]
  public static extern string MtcCallBitRateFecKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallBitRateNackKey_get")]
  public static extern string MtcCallBitRateNackKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallIsVideoKey_get")]
  public static extern string MtcCallIsVideoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallIsSendKey_get")]
  public static extern string MtcCallIsSendKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallNetworkStatusKey_get")]
  public static extern string MtcCallNetworkStatusKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallStatusCodeKey_get")]
  public static extern string MtcCallStatusCodeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallDescriptionKey_get")]
  public static extern string MtcCallDescriptionKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallSendAdviceKey_get")]
  public static extern string MtcCallSendAdviceKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallVideoStatusKey_get")]
  public static extern string MtcCallVideoStatusKey_get();

  /// <summary>
  /// The receive and send metric keys (RTT, lost ratio, jitter, estimated bandwidth, current
  /// bitrate) are each a separate native call. Reading them all costs one call per key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallReceiveRttKey_get")]
  public static extern string MtcCallReceiveRttKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallReceiveLostRatioKey_get")]
  public static extern string MtcCallReceiveLostRatioKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallReceiveJitterKey_get")]
  public static extern string MtcCallReceiveJitterKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallReceiveEstBandwidthKey_get")]
  public static extern string MtcCallReceiveEstBandwidthKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallSendEstBandwidthKey_get")]
  public static extern string MtcCallSendEstBandwidthKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallReceiveCurBitRateKey_get")]
  public static extern string MtcCallReceiveCurBitRateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallSendCurBitRateKey_get")]
  public static extern string MtcCallSendCurBitRateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallDtmfKey_get")]
  public static extern string MtcCallDtmfKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallAlertTypeKey_get")]
  public static extern string MtcCallAlertTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallImageTimeStampKey_get")]
  public static extern string MtcCallImageTimeStampKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallNoLogKey_get")]
  public static extern string MtcCallNoLogKey_get();

  /// <summary>
  /// MtcCallUserDataParmKey_get, MtcCallUserDataKey_get and MtcCallServerUserDataKey_get are three
  /// distinct entry points. Their results are distinct strings fetched separately.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallUserDataParmKey_get")]
  public static extern string MtcCallUserDataParmKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallUserDataKey_get")]
  public static extern string MtcCallUserDataKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallServerUserDataKey_get")]
  public static extern string MtcCallServerUserDataKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallDataNameKey_get")]
  public static extern string MtcCallDataNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallDataValueKey_get")]
  public static extern string MtcCallDataValueKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallFileNameKey_get")]
  public static extern string MtcCallFileNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallFilePathKey_get")]
  public static extern string MtcCallFilePathKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallServerIdKey_get")]
  public static extern string MtcCallServerIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallStartTimeKey_get")]
  public static extern string MtcCallStartTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallPeerNameKey_get")]
  public static extern string MtcCallPeerNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallPeerUriKey_get")]
  public static extern string MtcCallPeerUriKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallPeerUidKey_get")]
  public static extern string MtcCallPeerUidKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallTermReasonKey_get")]
  public static extern string MtcCallTermReasonKey_get();

  /// <summary>
  /// Notification name getters start here. Like the keys, each is a string read from native code on
  /// every call, so matching an incoming name means calling the getter or holding its result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallMissedNotification_get")]
  public static extern string MtcCallMissedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallOutgoingNotification_get")]
  public static extern string MtcCallOutgoingNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallIncomingNotification_get")]
  public static extern string MtcCallIncomingNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallReferInNotification_get")]
  public static extern string MtcCallReferInNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallReferOutNotification_get")]
  public static extern string MtcCallReferOutNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallTryingNotification_get")]
  public static extern string MtcCallTryingNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallAlertedNotification_get")]
  public static extern string MtcCallAlertedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallForwardedNotification_get")]
  public static extern string MtcCallForwardedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallPrackNotification_get")]
  public static extern string MtcCallPrackNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallAnsweringNotification_get")]
  public static extern string MtcCallAnsweringNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallConnectingNotification_get")]
  public static extern string MtcCallConnectingNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallTalkingNotification_get")]
  public static extern string MtcCallTalkingNotification_get();

  /// <summary>
  /// DidTerm and Termed are two separate notification getters, each with its own export. They are
  /// not aliases of one value in this binding.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallDidTermNotification_get")]
  public static extern string MtcCallDidTermNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallTermedNotification_get")]
  public static extern string MtcCallTermedNotification_get();

  /// <summary>
  /// Hold and unhold results are split into Ok and Failed getters, four in all, plus the Held and
  /// Unheld pair below. That makes six strings for this area.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallHoldOkNotification_get")]
  public static extern string MtcCallHoldOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallHoldFailedNotification_get")]
  public static extern string MtcCallHoldFailedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallUnholdOkNotification_get")]
  public static extern string MtcCallUnholdOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallUnholdFailedNotification_get")]
  public static extern string MtcCallUnholdFailedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallHeldNotification_get")]
  public static extern string MtcCallHeldNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallUnheldNotification_get")]
  public static extern string MtcCallUnheldNotification_get();

  /// <summary>
  /// The audio media-change names come as Ok, Failed and Request getters for adding, and Ok and
  /// Failed for removal. The video group below follows the same layout.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallAddAudioOkNotification_get")]
  public static extern string MtcCallAddAudioOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallAddAudioFailedNotification_get")]
  public static extern string MtcCallAddAudioFailedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallRmvAudioOkNotification_get")]
  public static extern string MtcCallRmvAudioOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallRmvAudioFailedNotification_get")]
  public static extern string MtcCallRmvAudioFailedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallAddAudioRequestNotification_get")]
  public static extern string MtcCallAddAudioRequestNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallAddVideoOkNotification_get")]
  public static extern string MtcCallAddVideoOkNotification_get();

  /// <summary>
  /// This EntryPoint must stay exactly as written, because the runtime matches it against the
  /// exported symbol. It is spelled differently from its neighbours, so it should not be normalised
  /// to match them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallAddVideoFaieldNotification_get")]
  public static extern string MtcCallAddVideoFaieldNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallRmvVideoOkNotification_get")]
  public static extern string MtcCallRmvVideoOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallRmvVideoFailedNotification_get")]
  public static extern string MtcCallRmvVideoFailedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallAddVideoRequestNotification_get")]
  public static extern string MtcCallAddVideoRequestNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallReferedNotification_get")]
  public static extern string MtcCallReferedNotification_get();

  /// <summary>
  /// Transfer outcomes (accepted, ended, failed) and the redirect and replace names are separate
  /// exports, one native call each.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallTransferAcceptedNotification_get")]
  public static extern string MtcCallTransferAcceptedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallTransferEndedNotification_get")]
  public static extern string MtcCallTransferEndedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallTransferFailedNotification_get")]
  public static extern string MtcCallTransferFailedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallRedirectedNotification_get")]
  public static extern string MtcCallRedirectedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallReplacedNotification_get")]
  public static extern string MtcCallReplacedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallReplaceOkNotification_get")]
  public static extern string MtcCallReplaceOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallReplaceFailedNotification_get")]
  public static extern string MtcCallReplaceFailedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallInfoReceivedNotification_get")]
  public static extern string MtcCallInfoReceivedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallCamDisconnedNotification_get")]
  public static extern string MtcCallCamDisconnedNotification_get();

  /// <summary>
  /// Video size, status and capture change names are separate getters from the video size calls in
  /// MtcCallExtPINVOKE. These only return name strings and read no sizes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallVideoSizeChangedNotification_get")]
  public static extern string MtcCallVideoSizeChangedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallVideoIncomingStaNotification_get")]
  public static extern string MtcCallVideoIncomingStaNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallVideoOutgoingStaNotification_get")]
  public static extern string MtcCallVideoOutgoingStaNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallVideoProtectStatusNotification_get")]
  public static extern string MtcCallVideoProtectStatusNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallCaptureFramerateNotification_get")]
  public static extern string MtcCallCaptureFramerateNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallCaptureSizeNotification_get")]
  public static extern string MtcCallCaptureSizeNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallNetworkStatusChangedNotification_get")]
  public static extern string MtcCallNetworkStatusChangedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallRenderDidStartNotification_get")]
  public static extern string MtcCallRenderDidStartNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallVideoSendAdviceChangedNotification_get")]
  public static extern string MtcCallVideoSendAdviceChangedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallVideoReceiveStatusChangedNotification_get")]
  public static extern string MtcCallVideoReceiveStatusChangedNotification_get();

  /// <summary>
  /// As with the other entry points, the EntryPoint text here has to match the native export
  /// exactly for the lookup to succeed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallReceivedMangifiedImageNotification_get")]
  public static extern string MtcCallReceivedMangifiedImageNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallDtmfReceivedNotification_get")]
  public static extern string MtcCallDtmfReceivedNotification_get();

  /// <summary>
  /// The stream data and file names sit alongside Mtc_CallSendStreamData and Mtc_CallSendStreamFile
  /// further down. Those methods take strings and return int statuses.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallStreamDataReceivedNotification_get")]
  public static extern string MtcCallStreamDataReceivedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallStreamFileSendOkNotification_get")]
  public static extern string MtcCallStreamFileSendOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallStreamFileSendDidFailNotification_get")]
  public static extern string MtcCallStreamFileSendDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallStreamFileReceivedNotification_get")]
  public static extern string MtcCallStreamFileReceivedNotification_get();

  /// <summary>
  /// This is the last notification name getter, and it follows the same string-return pattern.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallErrorNotification_get")]
  public static extern string MtcCallErrorNotification_get();

  /// <summary>
  /// A further key group with the CallInfo prefix. These are string getters like the ones above and
  /// are read the same way.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallInfoHasVideoKey_get")]
  public static extern string MtcCallInfoHasVideoKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallInfoDisplayNameKey_get")]
  public static extern string MtcCallInfoDisplayNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallInfoPreferedUriKey_get")]
  public static extern string MtcCallInfoPreferedUriKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallInfoPeerDisplayNameKey_get")]
  public static extern string MtcCallInfoPeerDisplayNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallInfoUserDataKey_get")]
  public static extern string MtcCallInfoUserDataKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallInfoServerUserDataKey_get")]
  public static extern string MtcCallInfoServerUserDataKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallInfoCallParamsKey_get")]
  public static extern string MtcCallInfoCallParamsKey_get();

  /// <summary>
  /// pcInfo is copied into a temporary native buffer that is released when the call returns, so
  /// native code cannot keep that pointer afterwards.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallInfo")]
  public static extern int Mtc_CallInfo(uint iCallId, string pcInfo);

  /// <summary>
  /// Attach takes a name string. Detach takes only the call id, so the name passed here is not
  /// needed again to detach.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallCameraAttach")]
  public static extern int Mtc_CallCameraAttach(uint iCallId, string pcName);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallCameraDetach")]
  public static extern int Mtc_CallCameraDetach(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetName")]
  public static extern string Mtc_CallGetName(uint iCallId);

  /// <summary>
  /// This returns IntPtr instead of string or uint, so the marshaler neither copies nor frees
  /// anything. The caller receives the raw native pointer value and must interpret it itself.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallFromName")]
  public static extern global::System.IntPtr Mtc_CallFromName(string pcName);

  /// <summary>
  /// The send state is set and read as a uint. The setter returns an int status, while
  /// Mtc_CallVideoGetSend returns the state itself, so it has no separate status value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallVideoSetSend")]
  public static extern int Mtc_CallVideoSetSend(uint iCallId, uint iState);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallVideoGetSend")]
  public static extern uint Mtc_CallVideoGetSend(uint iCallId);

  /// <summary>
  /// The advice and the network status getters that follow return int directly, with no ref
  /// arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallVideoGetSendAdvice")]
  public static extern int Mtc_CallVideoGetSendAdvice(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallVideoGetRecv")]
  public static extern uint Mtc_CallVideoGetRecv(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetVideoNetSta")]
  public static extern int Mtc_CallGetVideoNetSta(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetAudioNetSta")]
  public static extern int Mtc_CallGetAudioNetSta(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetState")]
  public static extern int Mtc_CallGetState(uint iCallId);

  /// <summary>
  /// These four report their answer as an int rather than bool, so the caller tests the int itself.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallHasVideo")]
  public static extern int Mtc_CallHasVideo(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallHasAudio")]
  public static extern int Mtc_CallHasAudio(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallPeerOfferVideo")]
  public static extern int Mtc_CallPeerOfferVideo(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallPeerOfferAudio")]
  public static extern int Mtc_CallPeerOfferAudio(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetMicMute")]
  public static extern int Mtc_CallGetMicMute(uint iCallId);

  /// <summary>
  /// bMute is an int flag. The getter above returns the mute value as int, and this setter returns
  /// an int status.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetMicMute")]
  public static extern int Mtc_CallSetMicMute(uint iCallId, int bMute);

  /// <summary>
  /// Scales are 32-bit floats passed and returned by value. Each getter returns the scale itself,
  /// while its setter returns an int status.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetMicScale")]
  public static extern float Mtc_CallGetMicScale(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetMicScale")]
  public static extern int Mtc_CallSetMicScale(uint iCallId, float fScale);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetSpkMute")]
  public static extern int Mtc_CallGetSpkMute(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetSpkMute")]
  public static extern int Mtc_CallSetSpkMute(uint iCallId, int bMute);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetSpkScale")]
  public static extern float Mtc_CallGetSpkScale(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetSpkScale")]
  public static extern int Mtc_CallSetSpkScale(uint iCallId, float fScale);

  /// <summary>
  /// Volume is a uint. The getter returns it directly and the setter returns an int status.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetSpkVol")]
  public static extern uint Mtc_CallGetSpkVol(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetSpkVol")]
  public static extern int Mtc_CallSetSpkVol(uint iCallId, uint iVol);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetMixVoice")]
  public static extern int Mtc_CallGetMixVoice(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetMixVoice")]
  public static extern int Mtc_CallSetMixVoice(uint iCallId, int bEnable);

  /// <summary>
  /// The peer name, display name and URI each come back as a fresh managed string from one native
  /// call each.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetPeerName")]
  public static extern string Mtc_CallGetPeerName(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetPeerDisplayName")]
  public static extern string Mtc_CallGetPeerDisplayName(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetPeerUri")]
  public static extern string Mtc_CallGetPeerUri(uint iCallId);

  /// <summary>
  /// The statistics getters return their data as one string per call. This binding does no parsing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetAudioStat")]
  public static extern string Mtc_CallGetAudioStat(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetVideoStat")]
  public static extern string Mtc_CallGetVideoStat(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetVideoRealtimeJson")]
  public static extern string Mtc_CallGetVideoRealtimeJson(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetMptStat")]
  public static extern string Mtc_CallGetMptStat(uint iCallId);

  /// <summary>
  /// Both the key and the value are string arguments in that order. Both are marshaled into
  /// temporary buffers that exist only during the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetMpt")]
  public static extern int Mtc_CallSetMpt(uint iCallId, string pcKey, string pcValue);

  /// <summary>
  /// Audio and video status take a uint flag and return a string. The MTC_CALL_STATUS getters above
  /// return int, so passing one here needs an explicit cast to uint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallAudioGetStatus")]
  public static extern string Mtc_CallAudioGetStatus(uint iCallId, uint iFlag);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallVideoGetStatus")]
  public static extern string Mtc_CallVideoGetStatus(uint iCallId, uint iFlag);

  /// <summary>
  /// Five doubles follow the call id in the order center x, center y, zoom, offset x, offset y.
  /// They all share one type, so only the argument order keeps them apart.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallMangify")]
  public static extern int Mtc_CallMangify(uint iCallId, double dCenterX, double dCenterY, double dZoom, double dOffsetX, double dOffsetY);

  /// <summary>
  /// The file type is a byte, as in the Ext recording calls. Start returns an int status and the
  /// stop below takes only the call id.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRecCallStart")]
  public static extern int Mtc_CallRecCallStart(uint iCallId, string pcFileName, byte ucFileType);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRecCallStop")]
  public static extern int Mtc_CallRecCallStop(uint iCallId);

  /// <summary>
  /// Width and height are uint, and pcParms is an extra string. The send variant below has the same
  /// shape, so only the method name separates receive from send.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRecRecvVideoStart")]
  public static extern int Mtc_CallRecRecvVideoStart(uint iCallId, string pcFileName, uint iWidth, uint iHeight, string pcParms);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRecRecvVideoStop")]
  public static extern int Mtc_CallRecRecvVideoStop(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRecSendVideoStart")]
  public static extern int Mtc_CallRecSendVideoStart(uint iCallId, string pcFileName, uint iWidth, uint iHeight, string pcParms);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRecSendVideoStop")]
  public static extern int Mtc_CallRecSendVideoStop(uint iCallId);

  /// <summary>
  /// Camera recording takes a camera id string after the file name. The matching stop also needs
  /// that camera id, unlike the receive and send video stop calls, which take only the call id.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRecCameraStart")]
  public static extern int Mtc_CallRecCameraStart(uint iCallId, string pcFileName, string pcCameraId, uint iWidth, uint iHeight, string pcParms);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRecCameraStop")]
  public static extern int Mtc_CallRecCameraStop(uint iCallId, string pcCameraId);

  /// <summary>
  /// Render and capture snapshots share one signature, a call id and a file name string. Only the
  /// entry point differs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRenderSnapshot")]
  public static extern int Mtc_CallRenderSnapshot(uint iCallId, string pcFileName);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallCaptureSnapshot")]
  public static extern int Mtc_CallCaptureSnapshot(uint iCallId, string pcFileName);

  /// <summary>
  /// bReliable is an int flag placed before the name and value strings.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSendStreamData")]
  public static extern int Mtc_CallSendStreamData(uint iCallId, int bReliable, string pcName, string pcValue);

  /// <summary>
  /// The three strings come in the order file name, file path, user data. All are string type, so
  /// swapping two still compiles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSendStreamFile")]
  public static extern int Mtc_CallSendStreamFile(uint iCallId, string pcFileName, string pcFilePath, string pcUserData);

  /// <summary>
  /// zCookie is a uint passed by value as in the call setup methods, and fFixedAspect is a 32-bit
  /// float passed by value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallResetPeerFixedAspect")]
  public static extern int Mtc_CallResetPeerFixedAspect(uint iCallId, uint zCookie, float fFixedAspect);

}

}
