/*
 * Binds the native audio engine: device counting and naming, start and stop for capture and
 * playout, volume, pushing and pulling external audio, and raw capture callbacks. One of the
 * Initialize overloads registers a single static callback with the engine and records where events
 * go, either a UI dispatcher plus a handler or a handler called directly. Each incoming event is
 * copied out of native memory, decoded as UTF-8 JSON and forwarded. Terminate shuts the engine
 * down and clears that routing so that initialization can be done again. The name helpers read
 * device ids and names from fixed 512-byte buffers.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Zenvato.Zmf
{
    public class ZmfAudio
    {

#region Enum

        /// <summary>
        /// Values run from 1 to 4 because Active is set to 1 and the rest follow in order.
        /// </summary>
        public enum AudioDeviceStateMode
        {
            //
            // Summary:
            //     The endpoint device is active.
            Active = 1,
            //
            // Summary:
            //     The endpoint device is disabled.
            Disabled,
            //
            // Summary:
            //     The endpoint device is not present because the audio adapter that connects
            //     to the endpoint device has been removed from the system, or the user has disabled
            //     the adapter device in Device Manager.
            NotPresent,
            //
            // Summary:
            //     The endpoint device is unplugged. For a render device, the jack can be either
            //     a speaker or a headphone. For a capture device, the jack can be either a microphone
            //     or a line-in connector.
            Unplugged,
        }

        /// <summary>
        /// Passed unchanged to Zmf_AudioInitialize2; the members are 0 and 1 in declaration order.
        /// </summary>
        public enum ZmfAudioDeviceType
        {
            ZmfWinAudioDeviceWave,
            ZmfWinAudioDeviceCore
        }
        /// <summary>
        /// Sent to InputStart as its integer value, where -1 leaves the choice to the engine.
        /// </summary>
        public enum AecMode
        {
            Auto = -1,
            Off = 0,
            On = 1,
        }
        public enum AgcMode 
        {
            Auto = -1,
            Off = 0,
            On = 1,
        }
#endregion
        #region DLL
        /// <summary>
        /// Both initializers take the listener as a function pointer; the wrappers pass null when
        /// no handler is given.
        /// </summary>
        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioInitialize", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int Zmf_AudioInitialize([MarshalAs(UnmanagedType.FunctionPtr)] _ZmfEventHandler listener);

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioInitialize2", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int Zmf_AudioInitialize2([MarshalAs(UnmanagedType.FunctionPtr)] _ZmfEventHandler listener, ZmfAudioDeviceType deviceType);

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioTerminate", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int Zmf_AudioTerminate();

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioInputGetCount", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int InputGetCount();

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioInputSetVolume", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int InputSetVolume(int percent);

        /// <summary>
        /// Fills inputId as ANSI text through the StringBuilder and inputName as raw bytes, which
        /// the wrappers decode as UTF-8; the callers size both buffers at 512.
        /// </summary>
        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioInputGetName",CharSet = CharSet.Ansi,CallingConvention = CallingConvention.Cdecl)]
        public static extern int InputGetName(int iIndex, StringBuilder inputId, [Out] byte[] inputName);

        /// <summary>
        /// Private because the public overload below takes the AEC and AGC modes as plain ints and
        /// casts them.
        /// </summary>
        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioInputStart", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int InputStart(string inputId, int iSamplingRate, int iChannelNumber, AecMode enAecMode, AgcMode enAgcMode);

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioInputStop", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int InputStop(string inputId);

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioInputStopAll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int InputStopAll();

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioOutputGetCount", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int OutputGetCount();

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioOutputSetVolume", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int OutputSetVolume(int percent);

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioOutputGetName", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int OutputGetName(int iIndex, StringBuilder outputId, [Out] byte[] outputName);

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioOutputStart", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int OutputStart(string outputId, int iSamplingRate, int iChannelNumber);

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioOutputStop", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int OutputStop(string outputId);

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioOutputStopAll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int OutputStopAll();

        /// <summary>
        /// Pushes one block of captured audio into the engine; micLevel is passed by reference so
        /// the engine can write a new level back.
        /// </summary>
        [DllImport(Zmf.DLL, EntryPoint = "Zmf_OnAudioInput", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void OnAudioInput(string inputId, int sampleRateHz, int iChannels, [In] byte[] buf, int len, ref int micLevel, int playDelayMS, int recDelayMS, int clockDrift);

        /// <summary>
        /// The engine writes up to len bytes of playout audio into buf, which the caller allocates.
        /// </summary>
        [DllImport(Zmf.DLL, EntryPoint = "Zmf_OnAudioOutput", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void OnAudioOutput(string outputId, int sampleRateHz, int iChannels, [Out] byte[] buf, int len);

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_OnAudioOutputDidStop", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void OnAudioOutputDidStop(string outputId);

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_OnAudioInputDidStop", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void OnAudioInputDidStop(string inputId);

        /// <summary>
        /// Registers a raw capture callback keyed by pUser, and the same pUser removes it. The
        /// delegate must stay referenced on the managed side while it is registered, or the garbage
        /// collector may free it.
        /// </summary>
        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioInputAddCallback", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int AudioIputAddCallback(IntPtr pUser, AudioInputCallback pfnCb);

        [DllImport(Zmf.DLL, EntryPoint = "Zmf_AudioInputRemoveCallback", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int AudioIputRemoveCallback(IntPtr pUser);
        #endregion

        #region member
        /// <summary>
        /// Held in a static readonly field so the delegate handed to native code stays reachable
        /// for the life of the process; a delegate referenced only by native code could be
        /// collected while the engine still calls it.
        /// </summary>
        static readonly _ZmfEventHandler _callback = new _ZmfEventHandler(_Callback);

        /// <summary>
        /// Runs on whatever thread the engine raises the event on. The payload is copied into a
        /// managed array of len bytes and decoded as UTF-8. If a dispatcher delegate exists, the
        /// dispatcher-bound handler is queued through it; otherwise the direct handler, if any, is
        /// called on this same thread. When both routes were set up, only the dispatcher route is
        /// used.
        /// </summary>
        private static void _Callback(int eventId, IntPtr json, int len)
        {
            byte[] allsData = new byte[len];
            Marshal.Copy(json, allsData, 0, len);

            if (_invoke != null)
            {
                // This must async, otherwise the UI will blocked by DLL
                if (_handler != null)
                    _invoke(_handler, eventId, Encoding.UTF8.GetString(allsData));
            }
            else if (_handler2 != null)
                _handler2(eventId, Encoding.UTF8.GetString(allsData));
        }

        /// <summary>
        /// Set only by the dispatcher overloads, together with _handler; _handler2 belongs to the
        /// direct overloads. Terminate resets all three.
        /// </summary>
        static BeginInvoke _invoke = null;
        static ZmfEventHandler _handler = null;
        static ZmfEventHandler _handler2 = null;
        #endregion

        #region Method
        // Summary:
        //     Initializes the internal audio required API. The host process of the Zmf should
        //     call this method before call any other audio API.
        //
        // Parameters:
        //   app:
        //     WPF UI dispatcher.
        //
        //   handler:
        //     The event handler.
        //
        // Returns:
        //     Zero is success.
        public static int Initialize(Object app, ZmfEventHandler handler)
        {
            // A second dispatcher-based initialization is refused with -1 until Terminate clears
            // the stored state.
            if((_invoke != null) || (_handler != null))
                return -1;

			// With no dispatcher or no handler, the engine is still initialized but with a null
			// listener, so no events reach managed code and nothing is recorded here.
			if(app == null || handler == null)
				return ZmfAudio.Zmf_AudioInitialize(null);
			
			// On failure _invoke stays null, the engine is not initialized and -1 is returned, so
			// the call can be retried with another object.
			_invoke = Zmf.CreateDelegate(app);
            if(_invoke == null)
				return -1;

            // The handler is stored before the native call so that events raised during
            // initialization already find both fields set.
            _handler = handler;
            return ZmfAudio.Zmf_AudioInitialize(_callback);
        }

        /// <summary>
        /// Same as Initialize(app, handler), but it also passes deviceType to the native
        /// initializer.
        /// </summary>
        public static int Initialize2(Object app, ZmfEventHandler handler, ZmfAudioDeviceType deviceType)
        {
            if ((_invoke != null) || (_handler != null))
                return -1;

            if (app == null || handler == null)
                return ZmfAudio.Zmf_AudioInitialize2(null, deviceType);

            _invoke = Zmf.CreateDelegate(app);
            if (_invoke == null)
                return -1;

            _handler = handler;
            return ZmfAudio.Zmf_AudioInitialize2(_callback, deviceType);
        }

        /// <summary>
        /// Direct-routing variant: the handler runs on the engine's thread, so any UI work inside
        /// it needs its own marshaling. The guard checks only _handler2 and ignores the dispatcher
        /// route.
        /// </summary>
        public static int Initialize(ZmfEventHandler handler)
        {
            if(_handler2 != null)
                return -1;
				
			if(handler == null)
				return ZmfAudio.Zmf_AudioInitialize(null);
			
			_handler2 = handler;
			
            return ZmfAudio.Zmf_AudioInitialize(_callback);
        }

        /// <summary>
        /// Direct-routing counterpart of Initialize2, with the same guard and null handling as
        /// Initialize(handler).
        /// </summary>
        public static int Initialize2(ZmfEventHandler handler, ZmfAudioDeviceType deviceType)
        {
            if (_handler2 != null)
                return -1;

            if (handler == null)
                return ZmfAudio.Zmf_AudioInitialize2(null, deviceType);

            _handler2 = handler;

            return ZmfAudio.Zmf_AudioInitialize2(_callback, deviceType);
        }

        // Summary:
        //     Terminates the internal audio required API. The host process of the Zmf should
        //     call this method after no more use of audio API.
        public static void Terminate()
        {
            // The engine is shut down before the routing fields are cleared, so events raised
            // during shutdown can still be delivered.
            ZmfAudio.Zmf_AudioTerminate();
            _invoke = null;
            _handler = null;
            _handler2 = null;
        }

        // Summary:
        //     Returns the identifier and name of an capturing device in a zero-based index
        //     value.
        //
        // Parameters:
        //   iIndex:
        //     The capture device index to get it's identifier and name
        //
        //   idName:
        //     Receives a two-element string array, first element was the identifier, second
        //     element was the name.
        //
        // Returns:
        //     Zero is success.
        public static int InputGetName(int iIndex, [Out]string[] idName)
        {
            // New 512-element buffers are allocated on every call; the id comes back as ANSI text
            // and the name as UTF-8 bytes.
            StringBuilder szId = new StringBuilder(512);
            byte[] szName = new byte[512];

            int rst = ZmfAudio.InputGetName(iIndex, szId, szName);
            if (rst == (int)ErrorCode.Zero)
            {
                int j = 0;
                idName[0] = szId.ToString();
                // Finds the length of the zero-terminated name: for the bytes 'M','i','c',0 the
                // loop stops at j = 3, and only those three bytes are decoded.
                for (; szName[j] != 0; j++) ;
                idName[1] = Encoding.UTF8.GetString(szName, 0, j);
            }
            else
            {
                // On any nonzero result both entries become null, so callers should check the
                // return code first. idName must have at least two elements.
                idName[0] = idName[1] = null;
            }

            return rst;
        }

        // Summary:
        //     Returns the identifier of an capturing device in a zero-based index value.
        //
        // Parameters:
        //   iIndex:
        //     The capture device index to get it's identifier.
        //
        // Returns:
        //     Returns the identifier on successful, or empty string otherwise.
        public static string InputGetDeviceId(int iIndex)
        {
            // Unlike the string[] overload, failure yields an empty string rather than null; the
            // name buffer is required by the native call but then discarded.
            string deviceId = "";
            StringBuilder szId = new StringBuilder(512);
            byte[] szName = new byte[512];

            if (InputGetName(iIndex, szId, szName) == (int)ErrorCode.Zero)
            {
                deviceId = szId.ToString();
            }
            return deviceId;
        }

        // Summary:
        //     Returns the name of an capturing device in a zero-based index value.
        //
        // Parameters:
        //   iIndex:
        //     The capture device index to get it's name.
        //
        // Returns:
        //     Returns the name on successful, or empty string otherwise.
        public static string InputGetDeviceName(int iIndex)
        {
            string deviceName = "";
            StringBuilder szId = new StringBuilder(512);
            byte[] szName = new byte[512];

            if (InputGetName(iIndex, szId, szName) == (int)ErrorCode.Zero)
            {
                int j = 0;
                for (; szName[j] != 0; j++) ;
                deviceName = Encoding.UTF8.GetString(szName, 0, j);
            }
            return deviceName;
        }

        // Summary:
        //     Starts the audio capture/playout.
        //
        // Parameters:
        //   inputId:
        //     Pass the capture device identifier to capture, or empty string to automatic
        //     select device.
        //
        //   iSamplingRate:
        //     The sampling rate.
        //
        //   iChannelNumber:
        //     Channel number.
        //
        //   iAecMode:
        //     The AEC mode. 0:off, 1:on, -1: automatic
        //
        //   iAgcMode:
        //     The AGC mode. 0:off, 1:on, -1: automatic
        //
        // Returns:
        //     Return 0:if success, others fail
        public static int InputStart(string inputId, int iSamplingRate, int iChannelNumber, int iAecMode, int iAgcMode)
        {
            // The casts accept any integer, so a value such as 2 reaches the engine unchanged,
            // because C# does not range-check enum casts.
            return InputStart(inputId, iSamplingRate, iChannelNumber, (AecMode)iAecMode, (AgcMode)iAgcMode);
        }

        // Summary:
        //     Returns the identifier and name of an render device in a zero-based index value.
        //
        // Parameters:
        //   iIndex:
        //     The render device index to get it's identifier and name.
        //
        //   idName:
        //     Receives a two-element string array, first element was the identifier, second
        //     element was the name.
        //
        // Returns:
        //     Zero is success.
        public static int OutputGetName(int iIndex, [Out]string[] idName)
        {
            // Mirrors InputGetName for render devices: the same 512-byte buffers, a
            // zero-terminated UTF-8 name, and null entries on failure.
            StringBuilder szId = new StringBuilder(512);
            byte[] szName = new byte[512];

            int rst = ZmfAudio.OutputGetName(iIndex, szId, szName);
            if (rst == (int)ErrorCode.Zero)
            {
                int j = 0;
                idName[0] = szId.ToString();
                for (; szName[j] != 0; j++) ;
                idName[1] = Encoding.UTF8.GetString(szName, 0, j);
            }
            else
            {
                idName[0] = idName[1] = null;
            }

            return rst;
        }

        // Summary:
        //     Returns the identifier of an render device in a zero-based index value.
        //
        // Parameters:
        //   iIndex:
        //     The render device index to get it's identifier.
        //
        // Returns:
        //     Returns the identifier on successful, or empty string otherwise.
        public static string OutputGetDeviceId(int iIndex)
        {
            // Returns an empty string on failure, like InputGetDeviceId.
            string deviceId = "";
            StringBuilder szId = new StringBuilder(512);
            byte[] szName = new byte[512];

            if (OutputGetName(iIndex, szId, szName) == (int)ErrorCode.Zero)
            {
                deviceId = szId.ToString();
            }
            return deviceId;
        }

        // Summary:
        //     Returns the name of an render device in a zero-based index value.
        //
        // Parameters:
        //   iIndex:
        //     The render device index to get it's name.
        //
        // Returns:
        //     Returns the name on successful, or empty string otherwise.
        public static string OutputGetDeviceName(int iIndex)
        {
            // Decodes only the bytes before the first zero, like InputGetDeviceName.
            string deviceName = "";
            StringBuilder szId = new StringBuilder(512);
            byte[] szName = new byte[512];

            if (OutputGetName(iIndex, szId, szName) == (int)ErrorCode.Zero)
            {
                int j = 0;
                for (; szName[j] != 0; j++) ;
                deviceName = Encoding.UTF8.GetString(szName, 0, j);
            }
            return deviceName;
        }
        #endregion

        /// <summary>
        /// Cdecl must match the native caller. buf and micLevel arrive as raw pointers, so reading
        /// them requires Marshal calls.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void AudioInputCallback(IntPtr pUser, string inputId, int iSampleRateHz, int iChannels, IntPtr buf, int len, IntPtr micLevel, int playDelayMS, int recDelayMS, int clockDrift);
    }
}
