/*
 * Declares static extern bindings to the native "mtc" library's call settings: mostly matched
 * getters and setters covering audio processing, audio and video codecs, video sizing and
 * adaptation, RTP/RTCP transport and SRTP, plus readers for privacy and jitter-buffer constants.
 * No managed state or caching exists, so every read and write goes to native code on each call.
 * Types are fixed by the signatures: on/off values cross as int, modes and targets as byte,
 * counts, rates and ids as uint, ports as ushort and one ratio as float. Multi-value reads fill
 * caller variables passed by ref. No CharSet or CallingConvention is given, so the DllImport
 * defaults (ANSI strings, Winapi convention) apply to every entry.
 */
namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcCallDbPINVOKE {
  /// <summary>
  /// Returns a uint (0 to 4294967295), so a value read here can be passed straight back to
  /// Mtc_CallDbSetDtmfPayload without conversion.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetDtmfPayload")]
  public static extern uint Mtc_CallDbGetDtmfPayload();

  /// <summary>
  /// An int from other code needs an explicit cast; in an unchecked context (uint)(-1) becomes
  /// 4294967295 rather than raising an error.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetDtmfPayload")]
  public static extern int Mtc_CallDbSetDtmfPayload(uint iPayload);

  /// <summary>
  /// The marshaller does no bool conversion on an int return, so the raw 32-bit value reaches the
  /// caller, who turns it into a bool if needed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetDtmfWatch")]
  public static extern int Mtc_CallDbGetDtmfWatch();

  /// <summary>
  /// bWatch is a plain int, so a C# bool cannot be passed directly; a caller converts it, e.g. flag
  /// ? 1 : 0.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetDtmfWatch")]
  public static extern int Mtc_CallDbSetDtmfWatch(int bWatch);

  /// <summary>
  /// Same int-for-flag shape as the DTMF watch setter; every bEnable parameter in this class
  /// follows it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetArsEnable")]
  public static extern int Mtc_CallDbSetArsEnable(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetArsEnable")]
  public static extern int Mtc_CallDbGetArsEnable();

  /// <summary>
  /// High and low bitrates are two uint arguments in that order; swapping them compiles without
  /// complaint because both have the same type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVoiceArsParam")]
  public static extern int Mtc_CallDbSetVoiceArsParam(uint iBitrateHigh, uint iBitrateLow);

  /// <summary>
  /// C# requires both ref variables to be definitely assigned before the call; their addresses are
  /// passed, so native code can overwrite either, and any value it leaves untouched stays as the
  /// caller set it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVoiceArsParam")]
  public static extern int Mtc_CallDbGetVoiceArsParam(ref uint piBitrateHigh, ref uint piBitrateLow);

  /// <summary>
  /// Four outputs in the order Aec, Anr, Agc, Vad; the caller declares and initializes each, e.g.
  /// int aec = 0, anr = 0, agc = 0, vad = 0, then passes them with ref.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAudioQos")]
  public static extern int Mtc_CallDbGetAudioQos(ref int pbAec, ref int pbAnr, ref int pbAgc, ref int pbVad);

  /// <summary>
  /// Takes the same four values in the same order as Mtc_CallDbGetAudioQos, so values read there
  /// can be changed and written back in one call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAudioQos")]
  public static extern int Mtc_CallDbSetAudioQos(int bAec, int bAnr, int bAgc, int bVad);

  /// <summary>
  /// Single-setting counterpart to the Aec slot of Mtc_CallDbSetAudioQos; both are separate native
  /// entry points.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAecEnable")]
  public static extern int Mtc_CallDbSetAecEnable(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAecEnable")]
  public static extern int Mtc_CallDbGetAecEnable();

  /// <summary>
  /// ucMode is a byte, so only 0 to 255 can be expressed; in an unchecked context (byte)300 wraps
  /// to 44 before reaching native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAecMode")]
  public static extern int Mtc_CallDbSetAecMode(byte ucMode);

  /// <summary>
  /// The byte result widens to int or uint without loss if the caller stores it in a wider
  /// variable.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAecMode")]
  public static extern byte Mtc_CallDbGetAecMode();

  /// <summary>
  /// Int flag setter with the same shape as the Aec enable call above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVadEnable")]
  public static extern int Mtc_CallDbSetVadEnable(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVadEnable")]
  public static extern int Mtc_CallDbGetVadEnable();

  /// <summary>
  /// Byte mode, the same 0 to 255 range as the Aec mode.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVadMode")]
  public static extern int Mtc_CallDbSetVadMode(byte ucMode);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVadMode")]
  public static extern byte Mtc_CallDbGetVadMode();

  /// <summary>
  /// Agc group: an int enable flag, a byte mode and a byte target, each with its own getter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAgcEnable")]
  public static extern int Mtc_CallDbSetAgcEnable(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAgcEnable")]
  public static extern int Mtc_CallDbGetAgcEnable();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAgcMode")]
  public static extern int Mtc_CallDbSetAgcMode(byte ucMode);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAgcMode")]
  public static extern byte Mtc_CallDbGetAgcMode();

  /// <summary>
  /// ucTargetDb is a byte, so a negative target cannot cross this boundary; values outside 0 to 255
  /// must be clamped or cast by the caller first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAgcTarget")]
  public static extern int Mtc_CallDbSetAgcTarget(byte ucTargetDb);

  /// <summary>
  /// Returns the target as a byte, matching the setter's type, so a read-then-write round trip
  /// needs no cast.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAgcTarget")]
  public static extern byte Mtc_CallDbGetAgcTarget();

  /// <summary>
  /// The Rx group mirrors the Agc group one for one (enable, mode, target) with identical types,
  /// but uses separate native entry points.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetRxAgcEnable")]
  public static extern int Mtc_CallDbSetRxAgcEnable(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetRxAgcEnable")]
  public static extern int Mtc_CallDbGetRxAgcEnable();

  /// <summary>
  /// Byte mode for the Rx group; the same 0 to 255 limits apply as for Mtc_CallDbSetAgcMode.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetRxAgcMode")]
  public static extern int Mtc_CallDbSetRxAgcMode(byte ucMode);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetRxAgcMode")]
  public static extern byte Mtc_CallDbGetRxAgcMode();

  /// <summary>
  /// Byte target, with the same range as the non-Rx target setter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetRxAgcTarget")]
  public static extern int Mtc_CallDbSetRxAgcTarget(byte ucTargetDb);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetRxAgcTarget")]
  public static extern byte Mtc_CallDbGetRxAgcTarget();

  /// <summary>
  /// Anr group: an int enable flag and a byte mode, with no target call, unlike Agc.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAnrEnable")]
  public static extern int Mtc_CallDbSetAnrEnable(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAnrEnable")]
  public static extern int Mtc_CallDbGetAnrEnable();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAnrMode")]
  public static extern int Mtc_CallDbSetAnrMode(byte ucMode);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAnrMode")]
  public static extern byte Mtc_CallDbGetAnrMode();

  /// <summary>
  /// Rx variant of the Anr group, identical in types to the calls just above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetRxAnrEnable")]
  public static extern int Mtc_CallDbSetRxAnrEnable(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetRxAnrEnable")]
  public static extern int Mtc_CallDbGetRxAnrEnable();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetRxAnrMode")]
  public static extern int Mtc_CallDbSetRxAnrMode(byte ucMode);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetRxAnrMode")]
  public static extern byte Mtc_CallDbGetRxAnrMode();

  /// <summary>
  /// Int flag setter; its getter below returns the same int type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAudioRed")]
  public static extern int Mtc_CallDbSetAudioRed(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAudioRed")]
  public static extern int Mtc_CallDbGetAudioRed();

  /// <summary>
  /// Delay and max size go in as two uint values, while Mtc_CallDbGetAudioJitterBuffer returns one
  /// string, so at the type level the getter is not the inverse of this setter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAudioJitterBuffer")]
  public static extern int Mtc_CallDbSetAudioJitterBuffer(uint iDelay, uint iMaxSize);

  /// <summary>
  /// A string return makes the marshaller build a new managed string from the native characters,
  /// read with the default ANSI character set because no CharSet is given.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAudioJitterBuffer")]
  public static extern string Mtc_CallDbGetAudioJitterBuffer();

  /// <summary>
  /// A uint count; comparing it with an int loop counter in C# promotes both to long, so the
  /// comparison does not overflow past 2147483647.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetSuptAudioCodecCount")]
  public static extern uint Mtc_CallDbGetSuptAudioCodecCount();

  /// <summary>
  /// The index is a uint, so a negative int index must be cast and wraps, e.g. (uint)(-1) is
  /// 4294967295.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetSuptAudioCodec")]
  public static extern string Mtc_CallDbGetSuptAudioCodec(uint iIndex);

  /// <summary>
  /// Count of codecs as uint, separate from the count of supported codecs above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAudioCodecCount")]
  public static extern uint Mtc_CallDbGetAudioCodecCount();

  /// <summary>
  /// Priority is a byte (0 to 255) while Mtc_CallDbGetAudioCodecCount returns a uint, so a loop
  /// over priorities casts its counter to byte.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAudioCodecByPriority")]
  public static extern string Mtc_CallDbGetAudioCodecByPriority(byte ucPriority);

  /// <summary>
  /// pcCodec is marshalled as a null-terminated ANSI string by default, and a C# null reference
  /// goes across as a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAudioCodecEnable")]
  public static extern int Mtc_CallDbSetAudioCodecEnable(string pcCodec, int bEnable);

  /// <summary>
  /// String-plus-byte pairing: the codec name and its priority, using the same byte range as the
  /// priority getter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAudioCodecByPriority")]
  public static extern int Mtc_CallDbSetAudioCodecByPriority(string pcName, byte ucPriority);

  /// <summary>
  /// Volume as a uint; the setter below takes the same type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetSpkDftVol")]
  public static extern uint Mtc_CallDbGetSpkDftVol();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetSpkDftVol")]
  public static extern int Mtc_CallDbSetSpkDftVol(uint iVol);

  /// <summary>
  /// The video codec calls use the same uint-index and byte-priority shapes as the audio codec
  /// calls above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetSuptVideoCodecCount")]
  public static extern uint Mtc_CallDbGetSuptVideoCodecCount();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetSuptVideoCodec")]
  public static extern string Mtc_CallDbGetSuptVideoCodec(uint iIndex);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoCodecCount")]
  public static extern uint Mtc_CallDbGetVideoCodecCount();

  /// <summary>
  /// Byte priority, so the same cast applies when looping from a uint count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoCodecByPriority")]
  public static extern string Mtc_CallDbGetVideoCodecByPriority(byte ucPriority);

  /// <summary>
  /// String name plus int flag, marshalled the same way as Mtc_CallDbSetAudioCodecEnable.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoCodecEnable")]
  public static extern int Mtc_CallDbSetVideoCodecEnable(string pcCodec, int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoCodecByPriority")]
  public static extern int Mtc_CallDbSetVideoCodecByPriority(string pcCodec, byte ucPriority);

  /// <summary>
  /// Int flag getter; the An-prefixed group below mixes int flags with uint levels, rates and
  /// sizes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAnUsePresetVideoParams")]
  public static extern int Mtc_CallDbGetAnUsePresetVideoParams();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAnUsePresetVideoParams")]
  public static extern int Mtc_CallDbSetAnUsePresetVideoParams(int bEnable);

  /// <summary>
  /// Level as uint, read and written with the same type so no conversion is needed on a round trip.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAnVideoSendLevel")]
  public static extern uint Mtc_CallDbGetAnVideoSendLevel();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAnVideoSendLevel")]
  public static extern int Mtc_CallDbSetAnVideoSendLevel(uint iLevel);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAnVideoRecvLevel")]
  public static extern uint Mtc_CallDbGetAnVideoRecvLevel();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAnVideoRecvLevel")]
  public static extern int Mtc_CallDbSetAnVideoRecvLevel(uint iLevel);

  /// <summary>
  /// Mode here is a uint, not a byte as in the audio mode calls, so values above 255 pass through
  /// unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAnBitrateMode")]
  public static extern uint Mtc_CallDbGetAnBitrateMode();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAnBitrateMode")]
  public static extern int Mtc_CallDbSetAnBitrateMode(uint iMode);

  /// <summary>
  /// Frame rate as uint; the send and receive sides have separate getters and setters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAnVideoSendFramerate")]
  public static extern uint Mtc_CallDbGetAnVideoSendFramerate();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAnVideoSendFramerate")]
  public static extern int Mtc_CallDbSetAnVideoSendFramerate(uint iFrameRate);

  /// <summary>
  /// Width then height come back through ref uint; a caller passing w = 0, h = 0 keeps those zeros
  /// if native code writes nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAnVideoSendResolution")]
  public static extern int Mtc_CallDbGetAnVideoSendResolution(ref uint piWidth, ref uint piHeight);

  /// <summary>
  /// Takes width first, then height, in the same order as the getter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAnVideoSendResolution")]
  public static extern int Mtc_CallDbSetAnVideoSendResolution(uint iWidth, uint iHeight);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAnVideoRecvFramerate")]
  public static extern uint Mtc_CallDbGetAnVideoRecvFramerate();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAnVideoRecvFramerate")]
  public static extern int Mtc_CallDbSetAnVideoRecvFramerate(uint iFrameRate);

  /// <summary>
  /// Receive-side resolution with the same ref uint width-then-height shape as the send side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAnVideoRecvResolution")]
  public static extern int Mtc_CallDbGetAnVideoRecvResolution(ref uint piWidth, ref uint piHeight);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAnVideoRecvResolution")]
  public static extern int Mtc_CallDbSetAnVideoRecvResolution(uint iWidth, uint iHeight);

  /// <summary>
  /// Bitrate as uint, independent of the An-prefixed values above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoBitrate")]
  public static extern uint Mtc_CallDbGetVideoBitrate();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoBitrate")]
  public static extern int Mtc_CallDbSetVideoBitrate(uint iBitRate);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoFramerate")]
  public static extern uint Mtc_CallDbGetVideoFramerate();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoFramerate")]
  public static extern int Mtc_CallDbSetVideoFramerate(uint iFrameRate);

  /// <summary>
  /// Same ref uint width-then-height pattern as the An resolution getters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoResolution")]
  public static extern int Mtc_CallDbGetVideoResolution(ref uint piWidth, ref uint piHeight);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoResolution")]
  public static extern int Mtc_CallDbSetVideoResolution(uint iWidth, uint iHeight);

  /// <summary>
  /// A second, string form of the resolution, read with the default ANSI marshalling.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoResolutionX")]
  public static extern string Mtc_CallDbGetVideoResolutionX();

  /// <summary>
  /// pcName goes out as an ANSI string and is separate at the managed level from the width and
  /// height setter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoResolutionX")]
  public static extern int Mtc_CallDbSetVideoResolutionX(string pcName);

  /// <summary>
  /// Int flag; the setter's parameter is named bFullScreen but has the same int type as the other
  /// flags.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetFullScreen")]
  public static extern int Mtc_CallDbGetFullScreen();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetFullScreen")]
  public static extern int Mtc_CallDbSetFullScreen(int bFullScreen);

  /// <summary>
  /// Reads an int flag and a 32-bit float together; a ratio such as 16/9 arrives as about
  /// 1.7777778.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAdaptiveAspect")]
  public static extern int Mtc_CallDbGetAdaptiveAspect(ref int pbEnable, ref float pfAdaptiveAspect);

  /// <summary>
  /// fAdaptiveAspect is a float, so a caller passes 16f / 9f, not 16 / 9, which is integer division
  /// and gives 1.0f.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAdaptiveAspect")]
  public static extern int Mtc_CallDbSetAdaptiveAspect(int bEnable, float fAdaptiveAspect);

  /// <summary>
  /// Resolution control has an int on/off flag plus a separate uint mode.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetResolutionControl")]
  public static extern int Mtc_CallDbGetResolutionControl();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetResolutionControl")]
  public static extern int Mtc_CallDbSetResolutionControl(int bEnable);

  /// <summary>
  /// Uint mode, read and written independently of the on/off flag.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetResolutionControlMode")]
  public static extern uint Mtc_CallDbGetResolutionControlMode();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetResolutionControlMode")]
  public static extern int Mtc_CallDbSetResolutionControlMode(uint iMode);

  /// <summary>
  /// Int flag with the same shape as the resolution control flag.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetFramerateControl")]
  public static extern int Mtc_CallDbGetFramerateControl();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetFramerateControl")]
  public static extern int Mtc_CallDbSetFramerateControl(int bEnable);

  /// <summary>
  /// CPU load control pairs an int flag with a uint target read and written through separate calls.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetCpuLoadControl")]
  public static extern int Mtc_CallDbGetCpuLoadControl();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetCpuLoadControl")]
  public static extern int Mtc_CallDbSetCpuLoadControl(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetCpuLoadTarget")]
  public static extern uint Mtc_CallDbGetCpuLoadTarget();

  /// <summary>
  /// iTarget is a uint, so a negative int target must be cast and wraps to a large value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetCpuLoadTarget")]
  public static extern int Mtc_CallDbSetCpuLoadTarget(uint iTarget);

  /// <summary>
  /// Int flag pair; the ByInfo variant below is a separate entry point with the same types.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetFir")]
  public static extern int Mtc_CallDbGetFir();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetFir")]
  public static extern int Mtc_CallDbSetFir(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetFirByInfo")]
  public static extern int Mtc_CallDbGetFirByInfo();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetFirByInfo")]
  public static extern int Mtc_CallDbSetFirByInfo(int bEnable);

  /// <summary>
  /// Time length as a uint; the unit is not shown by the signature.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetKeyPeriod")]
  public static extern uint Mtc_CallDbGetKeyPeriod();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetKeyPeriod")]
  public static extern int Mtc_CallDbSetKeyPeriod(uint iTimeLen);

  /// <summary>
  /// Count as uint, separate from the period above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetKeyRepeat")]
  public static extern uint Mtc_CallDbGetKeyRepeat();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetKeyRepeat")]
  public static extern int Mtc_CallDbSetKeyRepeat(uint iCount);

  /// <summary>
  /// Int flag get and set pair.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoBem")]
  public static extern int Mtc_CallDbGetVideoBem();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoBem")]
  public static extern int Mtc_CallDbSetVideoBem(int bEnable);

  /// <summary>
  /// Order is down first, then up, both as ref uint, which is the reverse of an up-then-down
  /// reading.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoBandwidth")]
  public static extern int Mtc_CallDbGetVideoBandwidth(ref uint piDownBps, ref uint piUpBps);

  /// <summary>
  /// Takes down then up, in the same order as the getter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoBandwidth")]
  public static extern int Mtc_CallDbSetVideoBandwidth(uint iDownBps, uint iUpBps);

  /// <summary>
  /// VideoOrient, PictureId, Tts, Tto, VideoRotateAngle and Vdc each share one shape: an int Send
  /// flag, an int Recv flag and a uint Id, each with its own get and set.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoOrientSend")]
  public static extern int Mtc_CallDbGetVideoOrientSend();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoOrientSend")]
  public static extern int Mtc_CallDbSetVideoOrientSend(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoOrientRecv")]
  public static extern int Mtc_CallDbGetVideoOrientRecv();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoOrientRecv")]
  public static extern int Mtc_CallDbSetVideoOrientRecv(int bEnable);

  /// <summary>
  /// The Id is a uint, unlike the two int flags in this group.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoOrientId")]
  public static extern uint Mtc_CallDbGetVideoOrientId();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoOrientId")]
  public static extern int Mtc_CallDbSetVideoOrientId(uint iId);

  /// <summary>
  /// PictureId group, with the same Send, Recv and Id shape.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetPictureIdSend")]
  public static extern int Mtc_CallDbGetPictureIdSend();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetPictureIdSend")]
  public static extern int Mtc_CallDbSetPictureIdSend(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetPictureIdRecv")]
  public static extern int Mtc_CallDbGetPictureIdRecv();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetPictureIdRecv")]
  public static extern int Mtc_CallDbSetPictureIdRecv(int bEnable);

  /// <summary>
  /// Uint Id read from native code on each call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetPictureIdId")]
  public static extern uint Mtc_CallDbGetPictureIdId();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetPictureIdId")]
  public static extern int Mtc_CallDbSetPictureIdId(uint iId);

  /// <summary>
  /// Tts group, with the same three-part shape.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetTtsSend")]
  public static extern int Mtc_CallDbGetTtsSend();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetTtsSend")]
  public static extern int Mtc_CallDbSetTtsSend(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetTtsRecv")]
  public static extern int Mtc_CallDbGetTtsRecv();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetTtsRecv")]
  public static extern int Mtc_CallDbSetTtsRecv(int bEnable);

  /// <summary>
  /// Uint Id getter, matched by the uint setter below.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetTtsId")]
  public static extern uint Mtc_CallDbGetTtsId();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetTtsId")]
  public static extern int Mtc_CallDbSetTtsId(uint iId);

  /// <summary>
  /// Tto group, with types identical to the Tts group.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetTtoSend")]
  public static extern int Mtc_CallDbGetTtoSend();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetTtoSend")]
  public static extern int Mtc_CallDbSetTtoSend(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetTtoRecv")]
  public static extern int Mtc_CallDbGetTtoRecv();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetTtoRecv")]
  public static extern int Mtc_CallDbSetTtoRecv(int bEnable);

  /// <summary>
  /// Uint Id for the Tto group.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetTtoId")]
  public static extern uint Mtc_CallDbGetTtoId();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetTtoId")]
  public static extern int Mtc_CallDbSetTtoId(uint iId);

  /// <summary>
  /// Despite the Angle name, the send and receive calls here carry int flags; the angle group's Id
  /// is the uint value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoRotateAngleSend")]
  public static extern int Mtc_CallDbGetVideoRotateAngleSend();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoRotateAngleSend")]
  public static extern int Mtc_CallDbSetVideoRotateAngleSend(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoRotateAngleRecv")]
  public static extern int Mtc_CallDbGetVideoRotateAngleRecv();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoRotateAngleRecv")]
  public static extern int Mtc_CallDbSetVideoRotateAngleRecv(int bEnable);

  /// <summary>
  /// Uint Id for the rotate-angle group.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoRotateAngleId")]
  public static extern uint Mtc_CallDbGetVideoRotateAngleId();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoRotateAngleId")]
  public static extern int Mtc_CallDbSetVideoRotateAngleId(uint iId);

  /// <summary>
  /// Vdc group, the last of the six with the Send, Recv and Id shape.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVdcSend")]
  public static extern int Mtc_CallDbGetVdcSend();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVdcSend")]
  public static extern int Mtc_CallDbSetVdcSend(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVdcRecv")]
  public static extern int Mtc_CallDbGetVdcRecv();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVdcRecv")]
  public static extern int Mtc_CallDbSetVdcRecv(int bEnable);

  /// <summary>
  /// Uint Id for the Vdc group.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVdcId")]
  public static extern uint Mtc_CallDbGetVdcId();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVdcId")]
  public static extern int Mtc_CallDbSetVdcId(uint iId);

  /// <summary>
  /// Video ARS on/off as an int, separate from the audio-level Mtc_CallDbSetArsEnable.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoArs")]
  public static extern int Mtc_CallDbGetVideoArs();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoArs")]
  public static extern int Mtc_CallDbSetVideoArs(int bEnable);

  /// <summary>
  /// Fixed bitrate as a uint, read and written separately from the enable flag.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoArsFixBitrate")]
  public static extern uint Mtc_CallDbGetVideoArsFixBitrate();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoArsFixBitrate")]
  public static extern int Mtc_CallDbSetVideoArsFixBitrate(uint iBitrate);

  /// <summary>
  /// Byte mode for ARS, so the same 0 to 255 range applies as for the audio mode setters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetArsMode")]
  public static extern int Mtc_CallDbSetArsMode(byte ucMode);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetArsMode")]
  public static extern byte Mtc_CallDbGetArsMode();

  /// <summary>
  /// Four ref uint outputs in the order BrHi, BrLo, FrHi, FrLo; each must be initialized before the
  /// call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoArsParm")]
  public static extern int Mtc_CallDbGetVideoArsParm(ref uint piBrHi, ref uint piBrLo, ref uint piFrHi, ref uint piFrLo);

  /// <summary>
  /// Takes the same four uint values in the same order as the getter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoArsParm")]
  public static extern int Mtc_CallDbSetVideoArsParm(uint iBrHi, uint iBrLo, uint iFrHi, uint iFrLo);

  /// <summary>
  /// bNetWorkType is an int; unlike the setter above it takes no bitrate or frame-rate values.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoArsParmX")]
  public static extern int Mtc_CallDbSetVideoArsParmX(int bNetWorkType);

  /// <summary>
  /// Int flag setter; its getter follows with the same type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoRedFec")]
  public static extern int Mtc_CallDbSetVideoRedFec(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoRedFec")]
  public static extern int Mtc_CallDbGetVideoRedFec();

  /// <summary>
  /// Four ushort ports, audio min and max then video min and max; ushort caps each at 65535, and an
  /// int 70000 cast to ushort wraps to 4464.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetRtpPort")]
  public static extern int Mtc_CallDbGetRtpPort(ref ushort pwAMinPort, ref ushort pwAMaxPort, ref ushort pwVMinPort, ref ushort pwVMaxPort);

  /// <summary>
  /// Same audio-then-video, min-then-max order as the getter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetRtpPort")]
  public static extern int Mtc_CallDbSetRtpPort(ushort wAMinPort, ushort wAMaxPort, ushort wVMinPort, ushort wVMaxPort);

  /// <summary>
  /// Time length as uint, matched by the setter below.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetRtpBreakTime")]
  public static extern uint Mtc_CallDbGetRtpBreakTime();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetRtpBreakTime")]
  public static extern int Mtc_CallDbSetRtpBreakTime(uint iTimeLen);

  /// <summary>
  /// Crypto type as a uint, separate from the three SRTP int flags that follow.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetSrtpCryptoType")]
  public static extern uint Mtc_CallDbGetSrtpCryptoType();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetSrtpCryptoType")]
  public static extern int Mtc_CallDbSetSrtpCryptoType(uint iType);

  /// <summary>
  /// SRTP has three independent int flags (auth RTP, encrypt RTP, encrypt RTCP), each with its own
  /// get and set.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetSrtpAuthRtp")]
  public static extern int Mtc_CallDbGetSrtpAuthRtp();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetSrtpAuthRtp")]
  public static extern int Mtc_CallDbSetSrtpAuthRtp(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetSrtpEncryptRtp")]
  public static extern int Mtc_CallDbGetSrtpEncryptRtp();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetSrtpEncryptRtp")]
  public static extern int Mtc_CallDbSetSrtpEncryptRtp(int bEnable);

  /// <summary>
  /// Separate from the RTP encryption flag, so RTP and RTCP can be set apart.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetSrtpEncryptRtcp")]
  public static extern int Mtc_CallDbGetSrtpEncryptRtcp();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetSrtpEncryptRtcp")]
  public static extern int Mtc_CallDbSetSrtpEncryptRtcp(int bEnable);

  /// <summary>
  /// Audio retransmission and NACK flags are separate int flags with their own entry points.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAudioRtxEnable")]
  public static extern int Mtc_CallDbGetAudioRtxEnable();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAudioRtxEnable")]
  public static extern int Mtc_CallDbSetAudioRtxEnable(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAudioNackEnable")]
  public static extern int Mtc_CallDbGetAudioNackEnable();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAudioNackEnable")]
  public static extern int Mtc_CallDbSetAudioNackEnable(int bEnable);

  /// <summary>
  /// Video NACK flag, separate from the audio one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoNackEnable")]
  public static extern int Mtc_CallDbGetVideoNackEnable();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoNackEnable")]
  public static extern int Mtc_CallDbSetVideoNackEnable(int bEnable);

  /// <summary>
  /// Two ref uint outputs, low then high.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoNackRttRange")]
  public static extern int Mtc_CallDbGetVideoNackRttRange(ref uint piLow, ref uint piHigh);

  /// <summary>
  /// Takes low then high, in the same order as the getter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoNackRttRange")]
  public static extern int Mtc_CallDbSetVideoNackRttRange(uint iLow, uint iHigh);

  /// <summary>
  /// Int flag get and set pair.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetTmmbrEnable")]
  public static extern int Mtc_CallDbGetTmmbrEnable();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetTmmbrEnable")]
  public static extern int Mtc_CallDbSetTmmbrEnable(int bEnable);

  /// <summary>
  /// The audio and video RTCP mux flags are set separately.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAudioRtcpMuxEnable")]
  public static extern int Mtc_CallDbGetAudioRtcpMuxEnable();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAudioRtcpMuxEnable")]
  public static extern int Mtc_CallDbSetAudioRtcpMuxEnable(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoRtcpMuxEnable")]
  public static extern int Mtc_CallDbGetVideoRtcpMuxEnable();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoRtcpMuxEnable")]
  public static extern int Mtc_CallDbSetVideoRtcpMuxEnable(int bEnable);

  /// <summary>
  /// Int flag pair, the same shape as the other enable calls.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetRpsiEnable")]
  public static extern int Mtc_CallDbGetRpsiEnable();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetRpsiEnable")]
  public static extern int Mtc_CallDbSetRpsiEnable(int bEnable);

  /// <summary>
  /// Int flag pair.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetSmallNaluEnable")]
  public static extern int Mtc_CallDbGetSmallNaluEnable();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetSmallNaluEnable")]
  public static extern int Mtc_CallDbSetSmallNaluEnable(int bEnable);

  /// <summary>
  /// Time length as uint for the local side; the peer and max values below use separate calls.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetPtime")]
  public static extern uint Mtc_CallDbGetPtime();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetPtime")]
  public static extern int Mtc_CallDbSetPtime(uint iTimeLen);

  /// <summary>
  /// Peer value, stored apart from the local value above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetPeerPtime")]
  public static extern uint Mtc_CallDbGetPeerPtime();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetPeerPtime")]
  public static extern int Mtc_CallDbSetPeerPtime(uint iTimeLen);

  /// <summary>
  /// Max value as a uint; this class applies no ordering check between it and the other time
  /// lengths.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetMaxPtime")]
  public static extern uint Mtc_CallDbGetMaxPtime();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetMaxPtime")]
  public static extern int Mtc_CallDbSetMaxPtime(uint iMaxPtime);

  /// <summary>
  /// The mode set crosses as a whole uint, with no masking in managed code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAmrModeSet")]
  public static extern uint Mtc_CallDbGetAmrModeSet();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAmrModeSet")]
  public static extern int Mtc_CallDbSetAmrModeSet(uint iModeSet);

  /// <summary>
  /// Int flag pair.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetArcRudpMode")]
  public static extern int Mtc_CallDbGetArcRudpMode();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetArcRudpMode")]
  public static extern int Mtc_CallDbSetArcRudpMode(int bEnable);

  /// <summary>
  /// Unlike the int flag calls, this getter and setter use uint, so values other than 0 and 1 pass
  /// through at the type level.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetAutoAcceptCall")]
  public static extern uint Mtc_CallDbGetAutoAcceptCall();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetAutoAcceptCall")]
  public static extern int Mtc_CallDbSetAutoAcceptCall(uint iType);

  /// <summary>
  /// Int flag pair.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetSymNego")]
  public static extern int Mtc_CallDbGetSymNego();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetSymNego")]
  public static extern int Mtc_CallDbSetSymNego(int bEnable);

  /// <summary>
  /// Int flag pair.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetSdpComp")]
  public static extern int Mtc_CallDbGetSdpComp();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetSdpComp")]
  public static extern int Mtc_CallDbSetSdpComp(int bEnable);

  /// <summary>
  /// Int flag pair.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetDataTransmission")]
  public static extern int Mtc_CallDbGetDataTransmission();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetDataTransmission")]
  public static extern int Mtc_CallDbSetDataTransmission(int bEnable);

  /// <summary>
  /// Int flag pair.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetStsEnable")]
  public static extern int Mtc_CallDbGetStsEnable();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetStsEnable")]
  public static extern int Mtc_CallDbSetStsEnable(int bEnable);

  /// <summary>
  /// Length as a uint, matched by the setter below.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetSessTmrLen")]
  public static extern uint Mtc_CallDbGetSessTmrLen();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetSessTmrLen")]
  public static extern int Mtc_CallDbSetSessTmrLen(uint iLen);

  /// <summary>
  /// Int flag pair.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetDirectConnectEnable")]
  public static extern int Mtc_CallDbGetDirectConnectEnable();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetDirectConnectEnable")]
  public static extern int Mtc_CallDbSetDirectConnectEnable(int bEnable);

  /// <summary>
  /// MTU size as a uint, so values above 65535 pass through unchanged at this boundary.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbGetVideoMtuSize")]
  public static extern uint Mtc_CallDbGetVideoMtuSize();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallDbSetVideoMtuSize")]
  public static extern int Mtc_CallDbSetVideoMtuSize(uint iMtuSize);

  /// <summary>
  /// The privacy constants are not compile-time values: each _get call asks native code, so they
  /// cannot appear in a switch case or const field, and a caller can read them once into static
  /// readonly fields.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_PRIVACY_NONE_get")]
  public static extern int MTC_PRIVACY_NONE_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_PRIVACY_ID_get")]
  public static extern int MTC_PRIVACY_ID_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_PRIVACY_HEADER_get")]
  public static extern int MTC_PRIVACY_HEADER_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_PRIVACY_SESSION_get")]
  public static extern int MTC_PRIVACY_SESSION_get();

  /// <summary>
  /// Last of the five privacy readers, all returning int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_PRIVACY_CRITICAL_get")]
  public static extern int MTC_PRIVACY_CRITICAL_get();

  /// <summary>
  /// Returns a new managed string on each call; compare such strings with == (by value), not by
  /// reference.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallDbJitterBufferDelay_get")]
  public static extern string MtcCallDbJitterBufferDelay_get();

  /// <summary>
  /// Read from native code on each call, like the delay constant; the two are distinct entry points
  /// with no shared managed state.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcCallDbJitterBuffMaxPacket_get")]
  public static extern string MtcCallDbJitterBuffMaxPacket_get();

}

}
