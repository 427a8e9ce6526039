/*
 * Binds the shared parts of the native engine. It names the library that every import uses,
 * defines the integer event ids and JSON key strings that arrive through the engine's event
 * callback, and exposes the version and API-level queries. CreateDelegate turns a UI object into a
 * BeginInvoke delegate, so the audio wrapper can post native events onto that object's dispatcher
 * instead of running handlers on the engine's thread.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Zenvato.Zmf
{
    public class Zmf
    {
        /// <summary>
        /// Every DllImport in these wrappers names this file, so changing it redirects all native
        /// calls at once.
        /// </summary>
        internal const string DLL = "zmf.dll";

        #region Const
        //
        // Summary:
        //     Audio event. The application request the capture start. You should start the
        //     capture with the m_zmf member.
        public const int AudioInputRequestStart = 1;
        //
        // Summary:
        //     Audio event. The application request the capture stop. You should stop the
        //     capture with the m_zmf member.
        public const int AudioInputRequestStop = 2;
        //
        // Summary:
        //     Audio event. After you called the Zmf.AudioInputStart, the capture did started.
        public const int AudioInputDidStart = 3;
        //
        // Summary:
        //     Audio event. The application request the output start. You should start the
        //     output with the m_zmf member.
        public const int AudioOutputRequestStart = 4;
        //
        // Summary:
        //     Audio event. The application request the output stop. You should stop the output
        //     with the m_zmf member.
        public const int AudioOutputRequestStop = 5;
        //
        // Summary:
        //     Audio event. After you called the Zmf.OutputStart, the output did started.
        public const int AudioOutputDidStart = 6;
        //
        // Summary:
        //     Audio event. Fired when an audio error occurred.
        public const int AudioErrorOccurred = 7;
        //
        // Summary:
        //     Audio event. Fired when the state of an IOLE audio device changed.
        public const int AudioOutputStateChanged = 8;

        //
        // Summary:
        //     JSON key. The device name of audio capture.
        public const string AudioInput = "AudioInput";
        //
        // Summary:
        //     JSON key. The device name of audio output.
        public const string AudioOutput = "AudioOutput";
        //
        // Summary:
        //     JSON key. The sampling rate.
        public const string SamplingRate = "SamplingRate";
        //
        // Summary:
        //     JSON key. The channel number.
        public const string ChannelNumber = "ChannelNumber";
        //
        // Summary:
        //     JSON key. AGC mode.
        public const string AutoGainControl = "AutoGainControl";
        //
        // Summary:
        //     JSON key. AEC mode.
        public const string AcousticEchoCancel = "AcousticEchoCancel";
        //
        // Summary:
        //     JSON key. The error no.
        public const string AudioError = "AudioError";
        //
        // Summary:
        //     JSON key. The device state mode.
        public const string AudioDeviceState = "State";

        //
        // Summary:
        //     Video events.
        public const int VideoCaptureRequestStart = 20;
        /// <summary>
        /// The video ids are not consecutive: capture ids are 20 to 22 and 30, render ids are 25 to
        /// 29, and errors and snapshots are 31 and 34, so compare against the names rather than
        /// ranges.
        /// </summary>
        public const int VideoCaptureRequestChange = 30;
        public const int VideoCaptureRequestStop = 21;
        public const int VideoCaptureDidStart = 22;
        public const int VideoRenderRequestAdd = 25;
        public const int VideoRenderDidReceive = 26;
        public const int VideoRenderDidStart = 27;
        public const int VideoRenderDidResize = 28;
        public const int VideoRenderRequestRemove = 29;
        public const int VideoErrorOccurred = 31;
        public const int VideoSnapshotCompleted = 34;

        //
        // Summary:
        //     Video JSON keys.
        public const string File = "File";
        public const string Capture = "Capture";
        public const string Face = "Face";
        public const string Width = "Width";
        public const string Height = "Height";
        public const string Render = "Render";
        public const string SourceType = "SourceType";
        public const string Window = "Window";
        public const string FrameRate = "FrameRate";
        public const string VideoError = "VideoError";
        #endregion

        /// <summary>
        /// Returns a pointer to a native ANSI string; it is private so that callers go through
        /// GetVersion, which copies the text into a managed string.
        /// </summary>
        [DllImport(DLL,EntryPoint = "Zmf_GetVersion",CharSet = CharSet.Ansi,CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr Zmf_GetVersion();

        /// <summary>
        /// Returns the engine's API level as a plain integer, so no marshaling is involved.
        /// </summary>
        [DllImport(DLL,EntryPoint = "Zmf_GetApiLevel",CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetApiLevel();

        #region Construct delegate
        /// <summary>
        /// Builds a BeginInvoke delegate bound to the given object so that native events can be
        /// posted asynchronously. If the object has a Dispatcher property, as WPF windows and the
        /// Application do, the dispatcher becomes the target; otherwise the object itself must have
        /// BeginInvoke(Delegate, object[]). Any reflection failure, including a null object or a
        /// missing method, is caught and yields null, which the callers treat as an initialization
        /// error.
        /// </summary>
        internal static BeginInvoke CreateDelegate(object app)
        {
            try {
                Type t = app.GetType();

                System.Reflection.PropertyInfo pi = t.GetProperty("Dispatcher");
                if (pi != null)
                {
                    app = pi.GetValue(app,null);
                    t = app.GetType();
                }

                // The parameter types must match exactly; the WPF Dispatcher's
                // BeginInvoke(Delegate, params object[]) fits, so queued calls return to the
                // engine immediately.
                System.Reflection.MethodInfo mi = t.GetMethod("BeginInvoke", new Type[] { typeof(Delegate), typeof(object[]) });
                return (BeginInvoke)Delegate.CreateDelegate(typeof(BeginInvoke), app, mi);
            } catch {
                return null;
            }
        }
        #endregion

        #region T
        public static string GetVersion()
        {
            // The pointer is read up to its terminating zero and copied into a new string; a null
            // pointer gives null.
            return Marshal.PtrToStringAnsi(Zmf_GetVersion());
        }
        #endregion
    }
}
