/*
 * Declares static extern bindings to extra call functions in the native "mtc" library: recording
 * to files, switches and levels for received audio, video sizes and limits, codec switching, and
 * playing a file in place of the microphone or camera. Each method is a direct platform call with
 * no managed logic, so arguments and results go straight through the runtime marshaler. Strings
 * use the default Ansi character set, which is UTF-8 on non-Windows .NET. The size and parameter
 * getters hand their values back through ref arguments that the native function writes. The class
 * has no fields, so nothing is cached between calls.
 */
namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcCallExtPINVOKE {
  /// <summary>
  /// A string return type makes the runtime copy the returned C string into a new managed string
  /// and then free the native pointer with CoTaskMemFree. This applies to every string-returning
  /// method in this class.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CALL_REC_FILE_PCM_get")]
  public static extern string MTC_CALL_REC_FILE_PCM_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CALL_REC_FILE_WAV_get")]
  public static extern string MTC_CALL_REC_FILE_WAV_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CALL_CONNECTION_STATE_INVALID_get")]
  public static extern string MTC_CALL_CONNECTION_STATE_INVALID_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CALL_CONNECTION_STATE_IDLE_get")]
  public static extern string MTC_CALL_CONNECTION_STATE_IDLE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CALL_CONNECTION_STATE_CONNECTING_get")]
  public static extern string MTC_CALL_CONNECTION_STATE_CONNECTING_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_CALL_CONNECTION_STATE_CONNECTED_get")]
  public static extern string MTC_CALL_CONNECTION_STATE_CONNECTED_get();

  /// <summary>
  /// The runtime passes the two ref arguments as pointers to the caller's own uint variables, and
  /// the native function writes the width and height there. The int return is a separate value, so
  /// one call yields a status and two sizes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetVideoSize")]
  public static extern int Mtc_CallGetVideoSize(uint iCallId, ref uint piWidth, ref uint piHeight);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetVideoRemoteSize")]
  public static extern int Mtc_CallGetVideoRemoteSize(uint iCallId, ref uint piWidth, ref uint piHeight);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetVideoLocalSize")]
  public static extern int Mtc_CallGetVideoLocalSize(uint iCallId, ref uint piWidth, ref uint piHeight);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetServerCallId")]
  public static extern string Mtc_CallGetServerCallId(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetPeerUid")]
  public static extern string Mtc_CallGetPeerUid(uint iCallId);

  /// <summary>
  /// This takes no call id, unlike Mtc_CallRecPlayStart below. The file type is a byte, while the
  /// MTC_CALL_REC_FILE getters above return strings, so those strings cannot be passed here as the
  /// type argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRecMicStart")]
  public static extern int Mtc_CallRecMicStart(string pcFileName, byte ucFileType);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRecMicStop")]
  public static extern int Mtc_CallRecMicStop();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRecPlayStart")]
  public static extern int Mtc_CallRecPlayStart(uint iCallId, string pcFileName, byte ucFileType);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRecPlayStop")]
  public static extern int Mtc_CallRecPlayStop(uint iCallId);

  /// <summary>
  /// Enable flags such as bEnable are declared int, not bool, so the managed caller converts its
  /// own bool. The value reaches the C function as a plain 32-bit int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetRxAgcEnable")]
  public static extern int Mtc_CallSetRxAgcEnable(uint iCallId, int bEnable);

  /// <summary>
  /// The current flag is written into pbEnable through the ref int. C# requires the caller's
  /// variable to be assigned before it is passed by ref, so a default must be set before the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetRxAgcEnable")]
  public static extern int Mtc_CallGetRxAgcEnable(uint iCallId, ref int pbEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetRxAgcMode")]
  public static extern int Mtc_CallSetRxAgcMode(uint iCallId, byte ucMode);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetRxAgcMode")]
  public static extern int Mtc_CallGetRxAgcMode(uint iCallId, ref byte pucMode);

  /// <summary>
  /// The target is a ushort, so only 0 to 65535 can be expressed. A negative decibel figure such as
  /// -3, cast unchecked to ushort, arrives as 65533.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetRxAgcTarget")]
  public static extern int Mtc_CallSetRxAgcTarget(uint iCallId, ushort wTargetDb);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetRxAgcTarget")]
  public static extern int Mtc_CallGetRxAgcTarget(uint iCallId, ref ushort pwTargetDb);

  /// <summary>
  /// This pair takes iStrmId as its first argument where the neighbouring Rx calls take iCallId.
  /// Both are uint, so the compiler accepts either kind of id, and the caller must pass the kind
  /// named here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetRxAgcGain")]
  public static extern int Mtc_CallSetRxAgcGain(uint iStrmId, ushort wGainDb);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetRxAgcGain")]
  public static extern int Mtc_CallGetRxAgcGain(uint iStrmId, ref ushort pwGainDb);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetRxAnrEnable")]
  public static extern int Mtc_CallSetRxAnrEnable(uint iCallId, int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetRxAnrEnable")]
  public static extern int Mtc_CallGetRxAnrEnable(uint iCallId, ref int pbEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetRxAnrMode")]
  public static extern int Mtc_CallSetRxAnrMode(uint iCallId, byte ucMode);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetRxAnrMode")]
  public static extern int Mtc_CallGetRxAnrMode(uint iCallId, ref byte pucMode);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetVadEnable")]
  public static extern int Mtc_CallSetVadEnable(uint iCallId, int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetVadEnable")]
  public static extern int Mtc_CallGetVadEnable(uint iCallId, ref int pbEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSetVadMode")]
  public static extern int Mtc_CallSetVadMode(uint iCallId, byte ucMode);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetVadMode")]
  public static extern int Mtc_CallGetVadMode(uint iCallId, ref byte pucMode);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallEnhanceColor")]
  public static extern int Mtc_CallEnhanceColor(uint iCallId, int bEnable);

  /// <summary>
  /// Seven uint limits follow the call id in a fixed order, from delay to aggregation index.
  /// Swapping two of them still compiles, so callers must keep this order exactly.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallVideoSetTptLimit")]
  public static extern int Mtc_CallVideoSetTptLimit(uint iCallId, uint iDelayMs, uint iJitterMs, uint iLostRatio, uint iBwBps, uint iOutOfOrder, uint iMaxBufferLen, uint iAggregationIndex);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallArsEnableCpuCtrl")]
  public static extern int Mtc_CallArsEnableCpuCtrl(uint iCallId, int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallArsSetCupCtrlTgt")]
  public static extern int Mtc_CallArsSetCupCtrlTgt(uint iCallId, uint iLoad);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallArsEnableBem")]
  public static extern int Mtc_CallArsEnableBem(uint iCallId, int bEnable);

  /// <summary>
  /// Four values are filled through ref arguments in the order low bitrate, high bitrate, low frame
  /// rate, high frame rate. Mtc_CallArsSetVideoParm takes the same four by value in the same order,
  /// so values read here can be passed back unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallArsGetVideoParm")]
  public static extern int Mtc_CallArsGetVideoParm(uint iCallId, ref uint piLowBitrate, ref uint piHighBitrate, ref uint piLowFramerate, ref uint piHighFramerate);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallArsSetVideoParm")]
  public static extern int Mtc_CallArsSetVideoParm(uint iCallId, uint iLowBitrate, uint iHighBitrate, uint iLowFramerate, uint iHighFramerate);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallQueryMissed")]
  public static extern int Mtc_CallQueryMissed();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallMediaState")]
  public static extern string Mtc_CallMediaState(uint iCallId);

  /// <summary>
  /// The negotiated codecs come back as one managed string per call. The switch calls below also
  /// take a codec as a string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetNegoedAudioCodecs")]
  public static extern string Mtc_CallGetNegoedAudioCodecs(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallGetNegoedVideoCodecs")]
  public static extern string Mtc_CallGetNegoedVideoCodecs(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSwitchSendAudioCodec")]
  public static extern int Mtc_CallSwitchSendAudioCodec(uint iCallId, string pcCodec);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallSwitchSendVideoCodec")]
  public static extern int Mtc_CallSwitchSendVideoCodec(uint iCallId, string pcCodec);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRecRtpStart")]
  public static extern int Mtc_CallRecRtpStart(uint iCallId, string pcInfo);

  /// <summary>
  /// This stop returns void, unlike every other start or stop in this class, so the caller gets no
  /// status from it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallRecRtpStop")]
  public static extern void Mtc_CallRecRtpStop(uint iCallId);

  /// <summary>
  /// These two getters, like the other constant getters, read from native code on every call.
  /// Nothing is stored in this class, so a caller that needs the value often can keep it in a
  /// variable.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcParmRecRtpAudioSendFileName_get")]
  public static extern string MtcParmRecRtpAudioSendFileName_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcParmRecRtpAudioRecvFileName_get")]
  public static extern string MtcParmRecRtpAudioRecvFileName_get();

  /// <summary>
  /// bLoop and bMix are int flags passed by value. The file type here is a string (pcType), whereas
  /// the recording calls above take a byte, so the two type arguments are not interchangeable.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallStartPlayAsMic")]
  public static extern int Mtc_CallStartPlayAsMic(uint iCallId, string pcFileName, string pcType, int bLoop, int bMix);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallStopPlayAsMic")]
  public static extern int Mtc_CallStopPlayAsMic(uint iCallId);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallStartPlayAsCamera")]
  public static extern int Mtc_CallStartPlayAsCamera(uint iCallId, string pcFileName);

  /// <summary>
  /// Unlike Mtc_CallStopPlayAsMic, stopping camera playback takes a file name as well as the call
  /// id, so the caller has to supply one here too.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallStopPlayAsCamera")]
  public static extern int Mtc_CallStopPlayAsCamera(uint iCallId, string pcFileName);

}

}
