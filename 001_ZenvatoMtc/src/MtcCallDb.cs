/*
 * Exposes a native library's call settings to C# as static methods, and each one passes its
 * arguments straight to the member of MtcCallDbPINVOKE with the same name. Arguments go in
 * unchanged and the native result comes back unchanged. Nothing is checked, converted, cached or
 * remembered here, so the native side owns all state and decides what each setting means. Most
 * settings come as Get/Set pairs, settings with several values travel through ref parameters, and
 * list-like settings are read as a count plus an index or priority lookup. Five privacy integers
 * and two strings are fetched from native code once, when the class's static fields initialize.
 */
namespace Zenvato.Mtc {
/// <summary>
/// The class holds no instance fields and no mutable static fields. Calls from different threads
/// therefore share only whatever state the native library keeps, and whether a Set is visible to a
/// later Get is decided there.
/// </summary>
public class MtcCallDb {
  /// <summary>
  /// The uint comes back exactly as native code reports it. The int-returning setters in this class
  /// hand back a native result whose codes are not mapped to anything here, so any test for success
  /// or failure is left to the caller.
  /// </summary>
  public static uint Mtc_CallDbGetDtmfPayload() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetDtmfPayload();
    return ret;
  }

  /// <summary>
  /// The parameter is a uint, so a negative number needs an explicit cast. In an unchecked context
  /// (uint)-1 reaches native code as 4294967295.
  /// </summary>
  public static int Mtc_CallDbSetDtmfPayload(uint iPayload) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetDtmfPayload(iPayload);
    return ret;
  }

  /// <summary>
  /// On/off settings use int rather than bool in both directions, so no true/false conversion
  /// happens in this layer. Whatever integer the caller passes, such as 2, reaches native code as
  /// 2, and a getter's int is returned as it arrives.
  /// </summary>
  public static int Mtc_CallDbGetDtmfWatch() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetDtmfWatch();
    return ret;
  }

  public static int Mtc_CallDbSetDtmfWatch(int bWatch) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetDtmfWatch(bWatch);
    return ret;
  }

  /// <summary>
  /// Like the other setters, it makes one native call and returns its int. A repeated call with the
  /// same value is forwarded again rather than skipped.
  /// </summary>
  public static int Mtc_CallDbSetArsEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetArsEnable(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetArsEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetArsEnable();
    return ret;
  }

  /// <summary>
  /// The two bitrates are forwarded in the order given. Nothing here checks that iBitrateHigh is at
  /// least iBitrateLow, so swapped values go through as they are.
  /// </summary>
  public static int Mtc_CallDbSetVoiceArsParam(uint iBitrateHigh, uint iBitrateLow) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVoiceArsParam(iBitrateHigh, iBitrateLow);
    return ret;
  }

  /// <summary>
  /// The parameters are ref rather than out, so C# requires both variables to be assigned before
  /// the call. The wrapper does not reset them, so after the call they hold whatever the native
  /// side left in them.
  /// </summary>
  public static int Mtc_CallDbGetVoiceArsParam(ref uint piBitrateHigh, ref uint piBitrateLow) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVoiceArsParam(ref piBitrateHigh, ref piBitrateLow);
    return ret;
  }

  /// <summary>
  /// Reads four flags in one native call. The parameter order matches Mtc_CallDbSetAudioQos, so the
  /// values read here can be passed back to it position by position.
  /// </summary>
  public static int Mtc_CallDbGetAudioQos(ref int pbAec, ref int pbAnr, ref int pbAgc, ref int pbVad) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetAudioQos(ref pbAec, ref pbAnr, ref pbAgc, ref pbVad);
    return ret;
  }

  /// <summary>
  /// Sets four flags in one native call. Per-flag setters with similar names follow, and since this
  /// layer keeps no copy, what happens when both routes are mixed is up to native code.
  /// </summary>
  public static int Mtc_CallDbSetAudioQos(int bAec, int bAnr, int bAgc, int bVad) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAudioQos(bAec, bAnr, bAgc, bVad);
    return ret;
  }

  /// <summary>
  /// Each Enable setter below is a one-argument int pass-through. Its getter returns the native int
  /// directly, not through a ref parameter.
  /// </summary>
  public static int Mtc_CallDbSetAecEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAecEnable(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetAecEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetAecEnable();
    return ret;
  }

  /// <summary>
  /// ucMode is a byte, so only 0 to 255 can be passed. A wider value must be cast first, and in an
  /// unchecked context 300 becomes 44 (300 − 256) before it crosses into native code.
  /// </summary>
  public static int Mtc_CallDbSetAecMode(byte ucMode) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAecMode(ucMode);
    return ret;
  }

  /// <summary>
  /// Returns the mode as a raw byte. This class has no enum or named constants for the mode values.
  /// </summary>
  public static byte Mtc_CallDbGetAecMode() {
    byte ret = MtcCallDbPINVOKE.Mtc_CallDbGetAecMode();
    return ret;
  }

  public static int Mtc_CallDbSetVadEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVadEnable(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetVadEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVadEnable();
    return ret;
  }

  /// <summary>
  /// Same byte limit as Mtc_CallDbSetAecMode: 0 to 255 at this boundary, with no range check beyond
  /// what the type enforces.
  /// </summary>
  public static int Mtc_CallDbSetVadMode(byte ucMode) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVadMode(ucMode);
    return ret;
  }

  public static byte Mtc_CallDbGetVadMode() {
    byte ret = MtcCallDbPINVOKE.Mtc_CallDbGetVadMode();
    return ret;
  }

  public static int Mtc_CallDbSetAgcEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAgcEnable(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetAgcEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetAgcEnable();
    return ret;
  }

  public static int Mtc_CallDbSetAgcMode(byte ucMode) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAgcMode(ucMode);
    return ret;
  }

  public static byte Mtc_CallDbGetAgcMode() {
    byte ret = MtcCallDbPINVOKE.Mtc_CallDbGetAgcMode();
    return ret;
  }

  /// <summary>
  /// The target is a byte, which limits it to 0 to 255 at this boundary. Any sign convention or
  /// scaling for the value lives on the native side.
  /// </summary>
  public static int Mtc_CallDbSetAgcTarget(byte ucTargetDb) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAgcTarget(ucTargetDb);
    return ret;
  }

  public static byte Mtc_CallDbGetAgcTarget() {
    byte ret = MtcCallDbPINVOKE.Mtc_CallDbGetAgcTarget();
    return ret;
  }

  /// <summary>
  /// The Rx-prefixed settings have their own native entry points, separate from the unprefixed ones
  /// above. Changing one through this wrapper does not touch the other.
  /// </summary>
  public static int Mtc_CallDbSetRxAgcEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetRxAgcEnable(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetRxAgcEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetRxAgcEnable();
    return ret;
  }

  public static int Mtc_CallDbSetRxAgcMode(byte ucMode) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetRxAgcMode(ucMode);
    return ret;
  }

  public static byte Mtc_CallDbGetRxAgcMode() {
    byte ret = MtcCallDbPINVOKE.Mtc_CallDbGetRxAgcMode();
    return ret;
  }

  /// <summary>
  /// Same byte range as Mtc_CallDbSetAgcTarget, but forwarded to a different native function.
  /// </summary>
  public static int Mtc_CallDbSetRxAgcTarget(byte ucTargetDb) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetRxAgcTarget(ucTargetDb);
    return ret;
  }

  public static byte Mtc_CallDbGetRxAgcTarget() {
    byte ret = MtcCallDbPINVOKE.Mtc_CallDbGetRxAgcTarget();
    return ret;
  }

  public static int Mtc_CallDbSetAnrEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAnrEnable(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetAnrEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetAnrEnable();
    return ret;
  }

  public static int Mtc_CallDbSetAnrMode(byte ucMode) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAnrMode(ucMode);
    return ret;
  }

  public static byte Mtc_CallDbGetAnrMode() {
    byte ret = MtcCallDbPINVOKE.Mtc_CallDbGetAnrMode();
    return ret;
  }

  /// <summary>
  /// Works like Mtc_CallDbSetAnrEnable but goes through a separate native call, so the two values
  /// are stored and read independently as far as this layer is concerned.
  /// </summary>
  public static int Mtc_CallDbSetRxAnrEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetRxAnrEnable(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetRxAnrEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetRxAnrEnable();
    return ret;
  }

  public static int Mtc_CallDbSetRxAnrMode(byte ucMode) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetRxAnrMode(ucMode);
    return ret;
  }

  public static byte Mtc_CallDbGetRxAnrMode() {
    byte ret = MtcCallDbPINVOKE.Mtc_CallDbGetRxAnrMode();
    return ret;
  }

  /// <summary>
  /// The getter and setter names have no Enable suffix, but the shape matches the other toggles:
  /// int in, native int out.
  /// </summary>
  public static int Mtc_CallDbSetAudioRed(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAudioRed(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetAudioRed() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetAudioRed();
    return ret;
  }

  /// <summary>
  /// Takes two uints, while the matching getter returns a single string. Reading the setting back
  /// does not give the same two numbers in the same form.
  /// </summary>
  public static int Mtc_CallDbSetAudioJitterBuffer(uint iDelay, uint iMaxSize) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAudioJitterBuffer(iDelay, iMaxSize);
    return ret;
  }

  /// <summary>
  /// Returns the string produced by the PINVOKE layer. No parsing or formatting is done here.
  /// </summary>
  public static string Mtc_CallDbGetAudioJitterBuffer() {
    string ret = MtcCallDbPINVOKE.Mtc_CallDbGetAudioJitterBuffer();
    return ret;
  }

  /// <summary>
  /// The count and the item lookup are separate native calls with nothing held between them. A loop
  /// over the count therefore sees native state as it is at each call, not one snapshot.
  /// </summary>
  public static uint Mtc_CallDbGetSuptAudioCodecCount() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetSuptAudioCodecCount();
    return ret;
  }

  /// <summary>
  /// iIndex is a uint, so a negative index cannot be passed without a cast. This layer does not
  /// compare the index against the count returned by the method above.
  /// </summary>
  public static string Mtc_CallDbGetSuptAudioCodec(uint iIndex) {
    string ret = MtcCallDbPINVOKE.Mtc_CallDbGetSuptAudioCodec(iIndex);
    return ret;
  }

  /// <summary>
  /// Counts a list separate from the supported codecs above, with its own native call. The two
  /// counts can differ.
  /// </summary>
  public static uint Mtc_CallDbGetAudioCodecCount() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetAudioCodecCount();
    return ret;
  }

  /// <summary>
  /// Priority is a byte while the matching count is a uint. Only priorities 0 to 255 can be
  /// addressed here, even if a larger count were reported.
  /// </summary>
  public static string Mtc_CallDbGetAudioCodecByPriority(byte ucPriority) {
    string ret = MtcCallDbPINVOKE.Mtc_CallDbGetAudioCodecByPriority(ucPriority);
    return ret;
  }

  /// <summary>
  /// The codec is named by a string rather than an index. The string goes to the PINVOKE layer as
  /// given, with no trimming or case change here.
  /// </summary>
  public static int Mtc_CallDbSetAudioCodecEnable(string pcCodec, int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAudioCodecEnable(pcCodec, bEnable);
    return ret;
  }

  /// <summary>
  /// A name plus a byte priority, forwarded together in one native call. Any reordering of other
  /// codecs that follows is done natively.
  /// </summary>
  public static int Mtc_CallDbSetAudioCodecByPriority(string pcName, byte ucPriority) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAudioCodecByPriority(pcName, ucPriority);
    return ret;
  }

  public static uint Mtc_CallDbGetSpkDftVol() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetSpkDftVol();
    return ret;
  }

  /// <summary>
  /// The volume is a plain uint. No scale or upper bound is enforced in this layer.
  /// </summary>
  public static int Mtc_CallDbSetSpkDftVol(uint iVol) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetSpkDftVol(iVol);
    return ret;
  }

  /// <summary>
  /// Mirrors the audio codec calls above through separate native entry points. The same
  /// count-then-lookup pattern and the same byte limit on priorities apply.
  /// </summary>
  public static uint Mtc_CallDbGetSuptVideoCodecCount() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetSuptVideoCodecCount();
    return ret;
  }

  public static string Mtc_CallDbGetSuptVideoCodec(uint iIndex) {
    string ret = MtcCallDbPINVOKE.Mtc_CallDbGetSuptVideoCodec(iIndex);
    return ret;
  }

  public static uint Mtc_CallDbGetVideoCodecCount() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoCodecCount();
    return ret;
  }

  public static string Mtc_CallDbGetVideoCodecByPriority(byte ucPriority) {
    string ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoCodecByPriority(ucPriority);
    return ret;
  }

  public static int Mtc_CallDbSetVideoCodecEnable(string pcCodec, int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoCodecEnable(pcCodec, bEnable);
    return ret;
  }

  public static int Mtc_CallDbSetVideoCodecByPriority(string pcCodec, byte ucPriority) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoCodecByPriority(pcCodec, ucPriority);
    return ret;
  }

  /// <summary>
  /// The An-prefixed video settings are read and written through their own native calls, distinct
  /// from the unprefixed video bitrate, framerate and resolution calls further down.
  /// </summary>
  public static int Mtc_CallDbGetAnUsePresetVideoParams() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetAnUsePresetVideoParams();
    return ret;
  }

  public static int Mtc_CallDbSetAnUsePresetVideoParams(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAnUsePresetVideoParams(bEnable);
    return ret;
  }

  public static uint Mtc_CallDbGetAnVideoSendLevel() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetAnVideoSendLevel();
    return ret;
  }

  /// <summary>
  /// The send and receive levels are independent uint values, each with its own getter and setter
  /// pair.
  /// </summary>
  public static int Mtc_CallDbSetAnVideoSendLevel(uint iLevel) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAnVideoSendLevel(iLevel);
    return ret;
  }

  public static uint Mtc_CallDbGetAnVideoRecvLevel() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetAnVideoRecvLevel();
    return ret;
  }

  public static int Mtc_CallDbSetAnVideoRecvLevel(uint iLevel) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAnVideoRecvLevel(iLevel);
    return ret;
  }

  public static uint Mtc_CallDbGetAnBitrateMode() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetAnBitrateMode();
    return ret;
  }

  /// <summary>
  /// The mode is a uint code. Its valid values are not defined in this class.
  /// </summary>
  public static int Mtc_CallDbSetAnBitrateMode(uint iMode) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAnBitrateMode(iMode);
    return ret;
  }

  public static uint Mtc_CallDbGetAnVideoSendFramerate() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetAnVideoSendFramerate();
    return ret;
  }

  public static int Mtc_CallDbSetAnVideoSendFramerate(uint iFrameRate) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAnVideoSendFramerate(iFrameRate);
    return ret;
  }

  /// <summary>
  /// Width and height come back through ref parameters in that order. The int return is a separate
  /// native result from the two dimensions.
  /// </summary>
  public static int Mtc_CallDbGetAnVideoSendResolution(ref uint piWidth, ref uint piHeight) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetAnVideoSendResolution(ref piWidth, ref piHeight);
    return ret;
  }

  /// <summary>
  /// Width and height travel as two uints, so 1280 by 720 is passed as (1280, 720). Nothing here
  /// packs the values or checks their aspect.
  /// </summary>
  public static int Mtc_CallDbSetAnVideoSendResolution(uint iWidth, uint iHeight) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAnVideoSendResolution(iWidth, iHeight);
    return ret;
  }

  public static uint Mtc_CallDbGetAnVideoRecvFramerate() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetAnVideoRecvFramerate();
    return ret;
  }

  public static int Mtc_CallDbSetAnVideoRecvFramerate(uint iFrameRate) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAnVideoRecvFramerate(iFrameRate);
    return ret;
  }

  public static int Mtc_CallDbGetAnVideoRecvResolution(ref uint piWidth, ref uint piHeight) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetAnVideoRecvResolution(ref piWidth, ref piHeight);
    return ret;
  }

  public static int Mtc_CallDbSetAnVideoRecvResolution(uint iWidth, uint iHeight) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAnVideoRecvResolution(iWidth, iHeight);
    return ret;
  }

  public static uint Mtc_CallDbGetVideoBitrate() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoBitrate();
    return ret;
  }

  /// <summary>
  /// Changes the unprefixed video bitrate only. The An-prefixed and ARS bitrate calls elsewhere in
  /// the class are separate native functions.
  /// </summary>
  public static int Mtc_CallDbSetVideoBitrate(uint iBitRate) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoBitrate(iBitRate);
    return ret;
  }

  public static uint Mtc_CallDbGetVideoFramerate() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoFramerate();
    return ret;
  }

  public static int Mtc_CallDbSetVideoFramerate(uint iFrameRate) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoFramerate(iFrameRate);
    return ret;
  }

  /// <summary>
  /// The variables must be assigned before the call because they are ref. They keep whatever native
  /// code leaves in them.
  /// </summary>
  public static int Mtc_CallDbGetVideoResolution(ref uint piWidth, ref uint piHeight) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoResolution(ref piWidth, ref piHeight);
    return ret;
  }

  public static int Mtc_CallDbSetVideoResolution(uint iWidth, uint iHeight) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoResolution(iWidth, iHeight);
    return ret;
  }

  /// <summary>
  /// Offers the resolution as a named string alongside the numeric width/height pair above. The two
  /// forms use different native calls and are not reconciled here.
  /// </summary>
  public static string Mtc_CallDbGetVideoResolutionX() {
    string ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoResolutionX();
    return ret;
  }

  public static int Mtc_CallDbSetVideoResolutionX(string pcName) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoResolutionX(pcName);
    return ret;
  }

  public static int Mtc_CallDbGetFullScreen() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetFullScreen();
    return ret;
  }

  public static int Mtc_CallDbSetFullScreen(int bFullScreen) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetFullScreen(bFullScreen);
    return ret;
  }

  /// <summary>
  /// Reads an int flag and a float in one call. The float is single precision, so a ratio such as
  /// 16/9 comes back as about 1.7777778, not the exact fraction.
  /// </summary>
  public static int Mtc_CallDbGetAdaptiveAspect(ref int pbEnable, ref float pfAdaptiveAspect) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetAdaptiveAspect(ref pbEnable, ref pfAdaptiveAspect);
    return ret;
  }

  /// <summary>
  /// The flag and the float are forwarded together. The float is not rounded or range-checked here.
  /// </summary>
  public static int Mtc_CallDbSetAdaptiveAspect(int bEnable, float fAdaptiveAspect) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAdaptiveAspect(bEnable, fAdaptiveAspect);
    return ret;
  }

  public static int Mtc_CallDbGetResolutionControl() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetResolutionControl();
    return ret;
  }

  public static int Mtc_CallDbSetResolutionControl(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetResolutionControl(bEnable);
    return ret;
  }

  /// <summary>
  /// A uint mode code, kept apart from the int toggle read by Mtc_CallDbGetResolutionControl.
  /// </summary>
  public static uint Mtc_CallDbGetResolutionControlMode() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetResolutionControlMode();
    return ret;
  }

  public static int Mtc_CallDbSetResolutionControlMode(uint iMode) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetResolutionControlMode(iMode);
    return ret;
  }

  public static int Mtc_CallDbGetFramerateControl() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetFramerateControl();
    return ret;
  }

  public static int Mtc_CallDbSetFramerateControl(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetFramerateControl(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetCpuLoadControl() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetCpuLoadControl();
    return ret;
  }

  public static int Mtc_CallDbSetCpuLoadControl(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetCpuLoadControl(bEnable);
    return ret;
  }

  public static uint Mtc_CallDbGetCpuLoadTarget() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetCpuLoadTarget();
    return ret;
  }

  /// <summary>
  /// The target is a uint, so negative targets cannot be expressed without a cast.
  /// </summary>
  public static int Mtc_CallDbSetCpuLoadTarget(uint iTarget) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetCpuLoadTarget(iTarget);
    return ret;
  }

  /// <summary>
  /// These two toggles each have their own native calls. Nothing here links them, so setting one
  /// leaves the other untouched as far as this layer is concerned.
  /// </summary>
  public static int Mtc_CallDbGetFir() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetFir();
    return ret;
  }

  public static int Mtc_CallDbSetFir(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetFir(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetFirByInfo() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetFirByInfo();
    return ret;
  }

  public static int Mtc_CallDbSetFirByInfo(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetFirByInfo(bEnable);
    return ret;
  }

  /// <summary>
  /// A uint length with no unit conversion done here. Mtc_CallDbSetKeyRepeat below takes an
  /// unrelated uint count through its own call.
  /// </summary>
  public static uint Mtc_CallDbGetKeyPeriod() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetKeyPeriod();
    return ret;
  }

  public static int Mtc_CallDbSetKeyPeriod(uint iTimeLen) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetKeyPeriod(iTimeLen);
    return ret;
  }

  public static uint Mtc_CallDbGetKeyRepeat() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetKeyRepeat();
    return ret;
  }

  public static int Mtc_CallDbSetKeyRepeat(uint iCount) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetKeyRepeat(iCount);
    return ret;
  }

  public static int Mtc_CallDbGetVideoBem() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoBem();
    return ret;
  }

  public static int Mtc_CallDbSetVideoBem(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoBem(bEnable);
    return ret;
  }

  /// <summary>
  /// The order is down first, then up, in both the getter and the setter. Passing the two values
  /// the other way round swaps them silently.
  /// </summary>
  public static int Mtc_CallDbGetVideoBandwidth(ref uint piDownBps, ref uint piUpBps) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoBandwidth(ref piDownBps, ref piUpBps);
    return ret;
  }

  public static int Mtc_CallDbSetVideoBandwidth(uint iDownBps, uint iUpBps) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoBandwidth(iDownBps, iUpBps);
    return ret;
  }

  /// <summary>
  /// Each of the features from here through Vdc is a trio: a Send toggle, a Recv toggle and a uint
  /// Id, each with its own native call. Enabling one direction leaves the other direction and the
  /// Id unchanged here.
  /// </summary>
  public static int Mtc_CallDbGetVideoOrientSend() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoOrientSend();
    return ret;
  }

  public static int Mtc_CallDbSetVideoOrientSend(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoOrientSend(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetVideoOrientRecv() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoOrientRecv();
    return ret;
  }

  public static int Mtc_CallDbSetVideoOrientRecv(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoOrientRecv(bEnable);
    return ret;
  }

  public static uint Mtc_CallDbGetVideoOrientId() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoOrientId();
    return ret;
  }

  public static int Mtc_CallDbSetVideoOrientId(uint iId) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoOrientId(iId);
    return ret;
  }

  /// <summary>
  /// Same Send/Recv/Id trio, going to native functions separate from the VideoOrient ones above.
  /// </summary>
  public static int Mtc_CallDbGetPictureIdSend() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetPictureIdSend();
    return ret;
  }

  public static int Mtc_CallDbSetPictureIdSend(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetPictureIdSend(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetPictureIdRecv() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetPictureIdRecv();
    return ret;
  }

  public static int Mtc_CallDbSetPictureIdRecv(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetPictureIdRecv(bEnable);
    return ret;
  }

  public static uint Mtc_CallDbGetPictureIdId() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetPictureIdId();
    return ret;
  }

  public static int Mtc_CallDbSetPictureIdId(uint iId) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetPictureIdId(iId);
    return ret;
  }

  /// <summary>
  /// Same Send/Recv/Id trio.
  /// </summary>
  public static int Mtc_CallDbGetTtsSend() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetTtsSend();
    return ret;
  }

  public static int Mtc_CallDbSetTtsSend(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetTtsSend(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetTtsRecv() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetTtsRecv();
    return ret;
  }

  public static int Mtc_CallDbSetTtsRecv(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetTtsRecv(bEnable);
    return ret;
  }

  public static uint Mtc_CallDbGetTtsId() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetTtsId();
    return ret;
  }

  public static int Mtc_CallDbSetTtsId(uint iId) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetTtsId(iId);
    return ret;
  }

  /// <summary>
  /// Same Send/Recv/Id trio, with entry points distinct from the Tts ones just above.
  /// </summary>
  public static int Mtc_CallDbGetTtoSend() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetTtoSend();
    return ret;
  }

  public static int Mtc_CallDbSetTtoSend(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetTtoSend(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetTtoRecv() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetTtoRecv();
    return ret;
  }

  public static int Mtc_CallDbSetTtoRecv(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetTtoRecv(bEnable);
    return ret;
  }

  public static uint Mtc_CallDbGetTtoId() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetTtoId();
    return ret;
  }

  public static int Mtc_CallDbSetTtoId(uint iId) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetTtoId(iId);
    return ret;
  }

  /// <summary>
  /// Same trio, even though the name mentions an angle. The Send and Recv setters still take an int
  /// toggle rather than an angle value.
  /// </summary>
  public static int Mtc_CallDbGetVideoRotateAngleSend() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoRotateAngleSend();
    return ret;
  }

  public static int Mtc_CallDbSetVideoRotateAngleSend(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoRotateAngleSend(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetVideoRotateAngleRecv() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoRotateAngleRecv();
    return ret;
  }

  public static int Mtc_CallDbSetVideoRotateAngleRecv(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoRotateAngleRecv(bEnable);
    return ret;
  }

  public static uint Mtc_CallDbGetVideoRotateAngleId() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoRotateAngleId();
    return ret;
  }

  public static int Mtc_CallDbSetVideoRotateAngleId(uint iId) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoRotateAngleId(iId);
    return ret;
  }

  /// <summary>
  /// Same Send/Recv/Id trio, and the last one in this class.
  /// </summary>
  public static int Mtc_CallDbGetVdcSend() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVdcSend();
    return ret;
  }

  public static int Mtc_CallDbSetVdcSend(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVdcSend(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetVdcRecv() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVdcRecv();
    return ret;
  }

  public static int Mtc_CallDbSetVdcRecv(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVdcRecv(bEnable);
    return ret;
  }

  public static uint Mtc_CallDbGetVdcId() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetVdcId();
    return ret;
  }

  public static int Mtc_CallDbSetVdcId(uint iId) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVdcId(iId);
    return ret;
  }

  /// <summary>
  /// The video ARS toggle is read and set apart from Mtc_CallDbSetArsEnable, which has its own
  /// native call near the top of the class.
  /// </summary>
  public static int Mtc_CallDbGetVideoArs() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoArs();
    return ret;
  }

  public static int Mtc_CallDbSetVideoArs(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoArs(bEnable);
    return ret;
  }

  public static uint Mtc_CallDbGetVideoArsFixBitrate() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoArsFixBitrate();
    return ret;
  }

  public static int Mtc_CallDbSetVideoArsFixBitrate(uint iBitrate) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoArsFixBitrate(iBitrate);
    return ret;
  }

  /// <summary>
  /// ucMode is a byte, so 0 to 255 only. Values outside that range wrap if they are cast in an
  /// unchecked context.
  /// </summary>
  public static int Mtc_CallDbSetArsMode(byte ucMode) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetArsMode(ucMode);
    return ret;
  }

  public static byte Mtc_CallDbGetArsMode() {
    byte ret = MtcCallDbPINVOKE.Mtc_CallDbGetArsMode();
    return ret;
  }

  /// <summary>
  /// Four ref values in the order piBrHi, piBrLo, piFrHi, piFrLo. The setter below takes them in
  /// the same order.
  /// </summary>
  public static int Mtc_CallDbGetVideoArsParm(ref uint piBrHi, ref uint piBrLo, ref uint piFrHi, ref uint piFrLo) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoArsParm(ref piBrHi, ref piBrLo, ref piFrHi, ref piFrLo);
    return ret;
  }

  /// <summary>
  /// No check that a Hi value is at least its Lo counterpart. Each of the four values is forwarded
  /// as given.
  /// </summary>
  public static int Mtc_CallDbSetVideoArsParm(uint iBrHi, uint iBrLo, uint iFrHi, uint iFrLo) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoArsParm(iBrHi, iBrLo, iFrHi, iFrLo);
    return ret;
  }

  /// <summary>
  /// The only setter in this class with no matching getter. Any effect it has can be seen only
  /// through other getters.
  /// </summary>
  public static int Mtc_CallDbSetVideoArsParmX(int bNetWorkType) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoArsParmX(bNetWorkType);
    return ret;
  }

  public static int Mtc_CallDbSetVideoRedFec(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoRedFec(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetVideoRedFec() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoRedFec();
    return ret;
  }

  /// <summary>
  /// Ports are ushort, so only 0 to 65535 fit. The order is pwAMinPort, pwAMaxPort, pwVMinPort,
  /// pwVMaxPort, the same as the setter.
  /// </summary>
  public static int Mtc_CallDbGetRtpPort(ref ushort pwAMinPort, ref ushort pwAMaxPort, ref ushort pwVMinPort, ref ushort pwVMaxPort) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetRtpPort(ref pwAMinPort, ref pwAMaxPort, ref pwVMinPort, ref pwVMaxPort);
    return ret;
  }

  /// <summary>
  /// No check that a minimum is at most its maximum. For example, (20000, 10000, 0, 0) is forwarded
  /// exactly as given.
  /// </summary>
  public static int Mtc_CallDbSetRtpPort(ushort wAMinPort, ushort wAMaxPort, ushort wVMinPort, ushort wVMaxPort) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetRtpPort(wAMinPort, wAMaxPort, wVMinPort, wVMaxPort);
    return ret;
  }

  public static uint Mtc_CallDbGetRtpBreakTime() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetRtpBreakTime();
    return ret;
  }

  public static int Mtc_CallDbSetRtpBreakTime(uint iTimeLen) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetRtpBreakTime(iTimeLen);
    return ret;
  }

  /// <summary>
  /// The crypto type is a uint code. The SRTP flags that follow are separate int toggles with their
  /// own calls.
  /// </summary>
  public static uint Mtc_CallDbGetSrtpCryptoType() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetSrtpCryptoType();
    return ret;
  }

  public static int Mtc_CallDbSetSrtpCryptoType(uint iType) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetSrtpCryptoType(iType);
    return ret;
  }

  public static int Mtc_CallDbGetSrtpAuthRtp() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetSrtpAuthRtp();
    return ret;
  }

  public static int Mtc_CallDbSetSrtpAuthRtp(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetSrtpAuthRtp(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetSrtpEncryptRtp() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetSrtpEncryptRtp();
    return ret;
  }

  public static int Mtc_CallDbSetSrtpEncryptRtp(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetSrtpEncryptRtp(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetSrtpEncryptRtcp() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetSrtpEncryptRtcp();
    return ret;
  }

  public static int Mtc_CallDbSetSrtpEncryptRtcp(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetSrtpEncryptRtcp(bEnable);
    return ret;
  }

  /// <summary>
  /// Audio RTX, audio NACK and video NACK each have their own native toggle. Turning one on does
  /// not change the others in this layer.
  /// </summary>
  public static int Mtc_CallDbGetAudioRtxEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetAudioRtxEnable();
    return ret;
  }

  public static int Mtc_CallDbSetAudioRtxEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAudioRtxEnable(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetAudioNackEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetAudioNackEnable();
    return ret;
  }

  public static int Mtc_CallDbSetAudioNackEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAudioNackEnable(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetVideoNackEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoNackEnable();
    return ret;
  }

  public static int Mtc_CallDbSetVideoNackEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoNackEnable(bEnable);
    return ret;
  }

  /// <summary>
  /// iLow and iHigh are passed in that order in both directions. The setter does not check that low
  /// is at most high.
  /// </summary>
  public static int Mtc_CallDbGetVideoNackRttRange(ref uint piLow, ref uint piHigh) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoNackRttRange(ref piLow, ref piHigh);
    return ret;
  }

  public static int Mtc_CallDbSetVideoNackRttRange(uint iLow, uint iHigh) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoNackRttRange(iLow, iHigh);
    return ret;
  }

  /// <summary>
  /// The RTCP mux and the other transport toggles below follow the same single-int pattern, and
  /// each reaches its own native function.
  /// </summary>
  public static int Mtc_CallDbGetTmmbrEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetTmmbrEnable();
    return ret;
  }

  public static int Mtc_CallDbSetTmmbrEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetTmmbrEnable(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetAudioRtcpMuxEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetAudioRtcpMuxEnable();
    return ret;
  }

  public static int Mtc_CallDbSetAudioRtcpMuxEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAudioRtcpMuxEnable(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetVideoRtcpMuxEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoRtcpMuxEnable();
    return ret;
  }

  public static int Mtc_CallDbSetVideoRtcpMuxEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoRtcpMuxEnable(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetRpsiEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetRpsiEnable();
    return ret;
  }

  public static int Mtc_CallDbSetRpsiEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetRpsiEnable(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetSmallNaluEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetSmallNaluEnable();
    return ret;
  }

  public static int Mtc_CallDbSetSmallNaluEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetSmallNaluEnable(bEnable);
    return ret;
  }

  /// <summary>
  /// Ptime, peer ptime and max ptime are three separate values. Nothing here keeps ptime at or
  /// below max ptime, so a ptime of 60 with a max of 20 is passed through unchanged.
  /// </summary>
  public static uint Mtc_CallDbGetPtime() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetPtime();
    return ret;
  }

  public static int Mtc_CallDbSetPtime(uint iTimeLen) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetPtime(iTimeLen);
    return ret;
  }

  public static uint Mtc_CallDbGetPeerPtime() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetPeerPtime();
    return ret;
  }

  public static int Mtc_CallDbSetPeerPtime(uint iTimeLen) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetPeerPtime(iTimeLen);
    return ret;
  }

  public static uint Mtc_CallDbGetMaxPtime() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetMaxPtime();
    return ret;
  }

  public static int Mtc_CallDbSetMaxPtime(uint iMaxPtime) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetMaxPtime(iMaxPtime);
    return ret;
  }

  /// <summary>
  /// The mode set travels as one uint. Any bit layout inside it is defined natively, not in this
  /// class.
  /// </summary>
  public static uint Mtc_CallDbGetAmrModeSet() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetAmrModeSet();
    return ret;
  }

  public static int Mtc_CallDbSetAmrModeSet(uint iModeSet) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAmrModeSet(iModeSet);
    return ret;
  }

  public static int Mtc_CallDbGetArcRudpMode() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetArcRudpMode();
    return ret;
  }

  public static int Mtc_CallDbSetArcRudpMode(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetArcRudpMode(bEnable);
    return ret;
  }

  /// <summary>
  /// This setting is a uint type code rather than an int toggle, so it can carry more than two
  /// states. The codes are not defined in this class.
  /// </summary>
  public static uint Mtc_CallDbGetAutoAcceptCall() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetAutoAcceptCall();
    return ret;
  }

  public static int Mtc_CallDbSetAutoAcceptCall(uint iType) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetAutoAcceptCall(iType);
    return ret;
  }

  public static int Mtc_CallDbGetSymNego() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetSymNego();
    return ret;
  }

  public static int Mtc_CallDbSetSymNego(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetSymNego(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetSdpComp() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetSdpComp();
    return ret;
  }

  public static int Mtc_CallDbSetSdpComp(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetSdpComp(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetDataTransmission() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetDataTransmission();
    return ret;
  }

  public static int Mtc_CallDbSetDataTransmission(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetDataTransmission(bEnable);
    return ret;
  }

  public static int Mtc_CallDbGetStsEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetStsEnable();
    return ret;
  }

  public static int Mtc_CallDbSetStsEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetStsEnable(bEnable);
    return ret;
  }

  /// <summary>
  /// The session timer length is a uint, so zero and very large values both reach native code
  /// unchecked.
  /// </summary>
  public static uint Mtc_CallDbGetSessTmrLen() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetSessTmrLen();
    return ret;
  }

  public static int Mtc_CallDbSetSessTmrLen(uint iLen) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetSessTmrLen(iLen);
    return ret;
  }

  public static int Mtc_CallDbGetDirectConnectEnable() {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbGetDirectConnectEnable();
    return ret;
  }

  public static int Mtc_CallDbSetDirectConnectEnable(int bEnable) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetDirectConnectEnable(bEnable);
    return ret;
  }

  public static uint Mtc_CallDbGetVideoMtuSize() {
    uint ret = MtcCallDbPINVOKE.Mtc_CallDbGetVideoMtuSize();
    return ret;
  }

  /// <summary>
  /// The MTU size is a plain uint with no minimum or maximum enforced in this layer.
  /// </summary>
  public static int Mtc_CallDbSetVideoMtuSize(uint iMtuSize) {
    int ret = MtcCallDbPINVOKE.Mtc_CallDbSetVideoMtuSize(iMtuSize);
    return ret;
  }

  /// <summary>
  /// These are static readonly fields filled from native getters during type initialization, not
  /// compile-time constants. They cannot appear in switch case labels or attribute arguments. If a
  /// getter throws, C# raises a TypeInitializationException, and the class stays unusable for the
  /// rest of the application domain.
  /// </summary>
  public static readonly int MTC_PRIVACY_NONE = MtcCallDbPINVOKE.MTC_PRIVACY_NONE_get();
  public static readonly int MTC_PRIVACY_ID = MtcCallDbPINVOKE.MTC_PRIVACY_ID_get();
  public static readonly int MTC_PRIVACY_HEADER = MtcCallDbPINVOKE.MTC_PRIVACY_HEADER_get();
  public static readonly int MTC_PRIVACY_SESSION = MtcCallDbPINVOKE.MTC_PRIVACY_SESSION_get();
  public static readonly int MTC_PRIVACY_CRITICAL = MtcCallDbPINVOKE.MTC_PRIVACY_CRITICAL_get();
  /// <summary>
  /// The two strings are fetched once, the same way as the privacy values. The fields are
  /// read-only, so they keep whatever the native getters returned at initialization.
  /// </summary>
  public static readonly string MtcCallDbJitterBufferDelay = MtcCallDbPINVOKE.MtcCallDbJitterBufferDelay_get();
  public static readonly string MtcCallDbJitterBuffMaxPacket = MtcCallDbPINVOKE.MtcCallDbJitterBuffMaxPacket_get();
}
}
