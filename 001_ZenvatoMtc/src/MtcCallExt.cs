/*
 * A static facade over the MtcCallExtPINVOKE layer for per-call media controls: video sizes,
 * recording, receive-side audio processing, ARS tuning, codec switching and file playback in place
 * of the mic or camera. Every method passes its arguments through unchanged and returns the native
 * result as is, adding no validation, state or locking. Values come back to callers through ref
 * parameters, so callers pass variables and read them after the call. The string fields are read
 * from native getters once, when the class is first initialized.
 */
namespace Zenvato.Mtc {
public class MtcCallExt {
  /// <summary>
  /// These static readonly initializers run during type initialization, so the first use of any
  /// MtcCallExt member calls into native code; an exception thrown here surfaces as a
  /// TypeInitializationException and leaves the type unusable for the rest of the process.
  /// </summary>
  public static readonly string MTC_CALL_REC_FILE_PCM = MtcCallExtPINVOKE.MTC_CALL_REC_FILE_PCM_get();
  public static readonly string MTC_CALL_REC_FILE_WAV = MtcCallExtPINVOKE.MTC_CALL_REC_FILE_WAV_get();
  public static readonly string MTC_CALL_CONNECTION_STATE_INVALID = MtcCallExtPINVOKE.MTC_CALL_CONNECTION_STATE_INVALID_get();
  public static readonly string MTC_CALL_CONNECTION_STATE_IDLE = MtcCallExtPINVOKE.MTC_CALL_CONNECTION_STATE_IDLE_get();
  public static readonly string MTC_CALL_CONNECTION_STATE_CONNECTING = MtcCallExtPINVOKE.MTC_CALL_CONNECTION_STATE_CONNECTING_get();
  public static readonly string MTC_CALL_CONNECTION_STATE_CONNECTED = MtcCallExtPINVOKE.MTC_CALL_CONNECTION_STATE_CONNECTED_get();

  /// <summary>
  /// Width and height come back through the ref parameters, which C# requires to be assigned before
  /// the call; the int result is the native return value, not a size.
  /// </summary>
  public static int Mtc_CallGetVideoSize(uint iCallId, ref uint piWidth, ref uint piHeight) {
    int ret = MtcCallExtPINVOKE.Mtc_CallGetVideoSize(iCallId, ref piWidth, ref piHeight);
    return ret;
  }

  public static int Mtc_CallGetVideoRemoteSize(uint iCallId, ref uint piWidth, ref uint piHeight) {
    int ret = MtcCallExtPINVOKE.Mtc_CallGetVideoRemoteSize(iCallId, ref piWidth, ref piHeight);
    return ret;
  }

  /// <summary>
  /// Same shape as the two size getters above it; only the native entry point differs.
  /// </summary>
  public static int Mtc_CallGetVideoLocalSize(uint iCallId, ref uint piWidth, ref uint piHeight) {
    int ret = MtcCallExtPINVOKE.Mtc_CallGetVideoLocalSize(iCallId, ref piWidth, ref piHeight);
    return ret;
  }

  /// <summary>
  /// The string is returned exactly as the marshalling layer produced it, with no null or empty
  /// check in this wrapper.
  /// </summary>
  public static string Mtc_CallGetServerCallId(uint iCallId) {
    string ret = MtcCallExtPINVOKE.Mtc_CallGetServerCallId(iCallId);
    return ret;
  }

  public static string Mtc_CallGetPeerUid(uint iCallId) {
    string ret = MtcCallExtPINVOKE.Mtc_CallGetPeerUid(iCallId);
    return ret;
  }

  /// <summary>
  /// Takes no call id, so it is not tied to a particular call; it is paired with Mtc_CallRecMicStop
  /// below, which also takes no arguments.
  /// </summary>
  public static int Mtc_CallRecMicStart(string pcFileName, byte ucFileType) {
    int ret = MtcCallExtPINVOKE.Mtc_CallRecMicStart(pcFileName, ucFileType);
    return ret;
  }

  public static int Mtc_CallRecMicStop() {
    int ret = MtcCallExtPINVOKE.Mtc_CallRecMicStop();
    return ret;
  }

  /// <summary>
  /// Takes a call id, and Mtc_CallRecPlayStop ends it for that same id.
  /// </summary>
  public static int Mtc_CallRecPlayStart(uint iCallId, string pcFileName, byte ucFileType) {
    int ret = MtcCallExtPINVOKE.Mtc_CallRecPlayStart(iCallId, pcFileName, ucFileType);
    return ret;
  }

  public static int Mtc_CallRecPlayStop(uint iCallId) {
    int ret = MtcCallExtPINVOKE.Mtc_CallRecPlayStop(iCallId);
    return ret;
  }

  /// <summary>
  /// Flags such as bEnable are ints, not bools, and are forwarded with no conversion, so whatever
  /// integer the caller passes reaches native code.
  /// </summary>
  public static int Mtc_CallSetRxAgcEnable(uint iCallId, int bEnable) {
    int ret = MtcCallExtPINVOKE.Mtc_CallSetRxAgcEnable(iCallId, bEnable);
    return ret;
  }

  public static int Mtc_CallGetRxAgcEnable(uint iCallId, ref int pbEnable) {
    int ret = MtcCallExtPINVOKE.Mtc_CallGetRxAgcEnable(iCallId, ref pbEnable);
    return ret;
  }

  public static int Mtc_CallSetRxAgcMode(uint iCallId, byte ucMode) {
    int ret = MtcCallExtPINVOKE.Mtc_CallSetRxAgcMode(iCallId, ucMode);
    return ret;
  }

  public static int Mtc_CallGetRxAgcMode(uint iCallId, ref byte pucMode) {
    int ret = MtcCallExtPINVOKE.Mtc_CallGetRxAgcMode(iCallId, ref pucMode);
    return ret;
  }

  public static int Mtc_CallSetRxAgcTarget(uint iCallId, ushort wTargetDb) {
    int ret = MtcCallExtPINVOKE.Mtc_CallSetRxAgcTarget(iCallId, wTargetDb);
    return ret;
  }

  public static int Mtc_CallGetRxAgcTarget(uint iCallId, ref ushort pwTargetDb) {
    int ret = MtcCallExtPINVOKE.Mtc_CallGetRxAgcTarget(iCallId, ref pwTargetDb);
    return ret;
  }

  /// <summary>
  /// Unlike its neighbours, this pair takes a value named iStrmId rather than iCallId and forwards
  /// it unchanged.
  /// </summary>
  public static int Mtc_CallSetRxAgcGain(uint iStrmId, ushort wGainDb) {
    int ret = MtcCallExtPINVOKE.Mtc_CallSetRxAgcGain(iStrmId, wGainDb);
    return ret;
  }

  public static int Mtc_CallGetRxAgcGain(uint iStrmId, ref ushort pwGainDb) {
    int ret = MtcCallExtPINVOKE.Mtc_CallGetRxAgcGain(iStrmId, ref pwGainDb);
    return ret;
  }

  /// <summary>
  /// The ANR and VAD pairs below follow the same set/get pattern as AGC: setters take a value, and
  /// getters return it through a ref parameter.
  /// </summary>
  public static int Mtc_CallSetRxAnrEnable(uint iCallId, int bEnable) {
    int ret = MtcCallExtPINVOKE.Mtc_CallSetRxAnrEnable(iCallId, bEnable);
    return ret;
  }

  public static int Mtc_CallGetRxAnrEnable(uint iCallId, ref int pbEnable) {
    int ret = MtcCallExtPINVOKE.Mtc_CallGetRxAnrEnable(iCallId, ref pbEnable);
    return ret;
  }

  public static int Mtc_CallSetRxAnrMode(uint iCallId, byte ucMode) {
    int ret = MtcCallExtPINVOKE.Mtc_CallSetRxAnrMode(iCallId, ucMode);
    return ret;
  }

  public static int Mtc_CallGetRxAnrMode(uint iCallId, ref byte pucMode) {
    int ret = MtcCallExtPINVOKE.Mtc_CallGetRxAnrMode(iCallId, ref pucMode);
    return ret;
  }

  public static int Mtc_CallSetVadEnable(uint iCallId, int bEnable) {
    int ret = MtcCallExtPINVOKE.Mtc_CallSetVadEnable(iCallId, bEnable);
    return ret;
  }

  public static int Mtc_CallGetVadEnable(uint iCallId, ref int pbEnable) {
    int ret = MtcCallExtPINVOKE.Mtc_CallGetVadEnable(iCallId, ref pbEnable);
    return ret;
  }

  public static int Mtc_CallSetVadMode(uint iCallId, byte ucMode) {
    int ret = MtcCallExtPINVOKE.Mtc_CallSetVadMode(iCallId, ucMode);
    return ret;
  }

  public static int Mtc_CallGetVadMode(uint iCallId, ref byte pucMode) {
    int ret = MtcCallExtPINVOKE.Mtc_CallGetVadMode(iCallId, ref pucMode);
    return ret;
  }

  /// <summary>
  /// Only a setter is shown for this flag; there is no matching getter in this class.
  /// </summary>
  public static int Mtc_CallEnhanceColor(uint iCallId, int bEnable) {
    int ret = MtcCallExtPINVOKE.Mtc_CallEnhanceColor(iCallId, bEnable);
    return ret;
  }

  /// <summary>
  /// All eight parameters are uint, so the compiler will not catch swapped arguments; the order
  /// here must match the native declaration exactly.
  /// </summary>
  public static int Mtc_CallVideoSetTptLimit(uint iCallId, uint iDelayMs, uint iJitterMs, uint iLostRatio, uint iBwBps, uint iOutOfOrder, uint iMaxBufferLen, uint iAggregationIndex) {
    int ret = MtcCallExtPINVOKE.Mtc_CallVideoSetTptLimit(iCallId, iDelayMs, iJitterMs, iLostRatio, iBwBps, iOutOfOrder, iMaxBufferLen, iAggregationIndex);
    return ret;
  }

  public static int Mtc_CallArsEnableCpuCtrl(uint iCallId, int bEnable) {
    int ret = MtcCallExtPINVOKE.Mtc_CallArsEnableCpuCtrl(iCallId, bEnable);
    return ret;
  }

  /// <summary>
  /// The load target is forwarded as a uint with no range check in this wrapper.
  /// </summary>
  public static int Mtc_CallArsSetCupCtrlTgt(uint iCallId, uint iLoad) {
    int ret = MtcCallExtPINVOKE.Mtc_CallArsSetCupCtrlTgt(iCallId, iLoad);
    return ret;
  }

  public static int Mtc_CallArsEnableBem(uint iCallId, int bEnable) {
    int ret = MtcCallExtPINVOKE.Mtc_CallArsEnableBem(iCallId, bEnable);
    return ret;
  }

  /// <summary>
  /// The four ref outputs come in the order low/high bitrate, then low/high framerate, the same
  /// order Mtc_CallArsSetVideoParm takes its inputs.
  /// </summary>
  public static int Mtc_CallArsGetVideoParm(uint iCallId, ref uint piLowBitrate, ref uint piHighBitrate, ref uint piLowFramerate, ref uint piHighFramerate) {
    int ret = MtcCallExtPINVOKE.Mtc_CallArsGetVideoParm(iCallId, ref piLowBitrate, ref piHighBitrate, ref piLowFramerate, ref piHighFramerate);
    return ret;
  }

  public static int Mtc_CallArsSetVideoParm(uint iCallId, uint iLowBitrate, uint iHighBitrate, uint iLowFramerate, uint iHighFramerate) {
    int ret = MtcCallExtPINVOKE.Mtc_CallArsSetVideoParm(iCallId, iLowBitrate, iHighBitrate, iLowFramerate, iHighFramerate);
    return ret;
  }

  /// <summary>
  /// Takes no arguments and returns the native int unchanged.
  /// </summary>
  public static int Mtc_CallQueryMissed() {
    int ret = MtcCallExtPINVOKE.Mtc_CallQueryMissed();
    return ret;
  }

  public static string Mtc_CallMediaState(uint iCallId) {
    string ret = MtcCallExtPINVOKE.Mtc_CallMediaState(iCallId);
    return ret;
  }

  public static string Mtc_CallGetNegoedAudioCodecs(uint iCallId) {
    string ret = MtcCallExtPINVOKE.Mtc_CallGetNegoedAudioCodecs(iCallId);
    return ret;
  }

  public static string Mtc_CallGetNegoedVideoCodecs(uint iCallId) {
    string ret = MtcCallExtPINVOKE.Mtc_CallGetNegoedVideoCodecs(iCallId);
    return ret;
  }

  /// <summary>
  /// The codec name is passed as a string; this wrapper does not check it against the negotiated
  /// lists returned by the two getters above.
  /// </summary>
  public static int Mtc_CallSwitchSendAudioCodec(uint iCallId, string pcCodec) {
    int ret = MtcCallExtPINVOKE.Mtc_CallSwitchSendAudioCodec(iCallId, pcCodec);
    return ret;
  }

  public static int Mtc_CallSwitchSendVideoCodec(uint iCallId, string pcCodec) {
    int ret = MtcCallExtPINVOKE.Mtc_CallSwitchSendVideoCodec(iCallId, pcCodec);
    return ret;
  }

  public static int Mtc_CallRecRtpStart(uint iCallId, string pcInfo) {
    int ret = MtcCallExtPINVOKE.Mtc_CallRecRtpStart(iCallId, pcInfo);
    return ret;
  }

  /// <summary>
  /// Unlike the other stop calls this returns void, so callers have no result to check.
  /// </summary>
  public static void Mtc_CallRecRtpStop(uint iCallId) {
    MtcCallExtPINVOKE.Mtc_CallRecRtpStop(iCallId);
  }

  /// <summary>
  /// These fields are initialized with the constants at the top of the class during type
  /// initialization; their place after the methods does not change when they are read.
  /// </summary>
  public static readonly string MtcParmRecRtpAudioSendFileName = MtcCallExtPINVOKE.MtcParmRecRtpAudioSendFileName_get();
  public static readonly string MtcParmRecRtpAudioRecvFileName = MtcCallExtPINVOKE.MtcParmRecRtpAudioRecvFileName_get();

  /// <summary>
  /// bLoop and bMix are int flags forwarded unchanged; playback is ended with Mtc_CallStopPlayAsMic
  /// for the same call id.
  /// </summary>
  public static int Mtc_CallStartPlayAsMic(uint iCallId, string pcFileName, string pcType, int bLoop, int bMix) {
    int ret = MtcCallExtPINVOKE.Mtc_CallStartPlayAsMic(iCallId, pcFileName, pcType, bLoop, bMix);
    return ret;
  }

  public static int Mtc_CallStopPlayAsMic(uint iCallId) {
    int ret = MtcCallExtPINVOKE.Mtc_CallStopPlayAsMic(iCallId);
    return ret;
  }

  public static int Mtc_CallStartPlayAsCamera(uint iCallId, string pcFileName) {
    int ret = MtcCallExtPINVOKE.Mtc_CallStartPlayAsCamera(iCallId, pcFileName);
    return ret;
  }

  /// <summary>
  /// Unlike Mtc_CallStopPlayAsMic, stopping camera playback also takes a file name, so callers pass
  /// one here as well.
  /// </summary>
  public static int Mtc_CallStopPlayAsCamera(uint iCallId, string pcFileName) {
    int ret = MtcCallExtPINVOKE.Mtc_CallStopPlayAsCamera(iCallId, pcFileName);
    return ret;
  }

}

}
