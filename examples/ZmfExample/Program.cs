/*
 * Calls the media library through Zenvato.Zmf the way the meeting app does: lists the devices,
 * sets the microphone and speaker volume, starts and stops a camera capture and a desktop
 * capture, turns the camera and reads its orientation back, and prints every result.
 * Only Zmf, ZmfAudio and ZmfVideo are used, because they need no WPF.
 */
using System;
using Zenvato.Zmf;

namespace ZmfExample
{
    class Program
    {
        static void Main(string[] args)
        {
            string[] idName = new string[2];

            for (int i = 0; i < ZmfAudio.InputGetCount(); i++)
            {
                ZmfAudio.InputGetName(i, idName);
                Console.WriteLine("microphone {0}: id={1} name={2}", i, idName[0], idName[1]);
            }
            for (int i = 0; i < ZmfAudio.OutputGetCount(); i++)
            {
                ZmfAudio.OutputGetName(i, idName);
                Console.WriteLine("speaker {0}: id={1} name={2}", i, idName[0], idName[1]);
            }
            for (int i = 0; i < ZmfVideo.CameraGetCount(); i++)
            {
                ZmfVideo.CameraGetName(i, idName);
                Console.WriteLine("camera {0}: id={1} name={2}", i, idName[0], idName[1]);
            }
            for (int i = 0; i < ZmfVideo.DesktopGetCount(); i++)
            {
                ZmfVideo.DesktopGetName(i, idName);
                Console.WriteLine("desktop {0}: id={1} name={2}", i, idName[0], idName[1]);
            }

            // The settings page passes the slider values, which it keeps within 0 to 100.
            Console.WriteLine("InputSetVolume(80) = {0}", ZmfAudio.InputSetVolume(80));
            Console.WriteLine("OutputSetVolume(60) = {0}", ZmfAudio.OutputSetVolume(60));

            string cameraId = ZmfVideo.CameraGetDeviceId(0);
            Console.WriteLine("CaptureStart({0}, 640, 360, 15) = {1}", cameraId, ZmfVideo.CaptureStart(cameraId, 640, 360, 15));
            Console.WriteLine("CaptureFace({0}, Back) = {1}", cameraId, ZmfVideo.CaptureFace(cameraId, (int)ZmfVideo.FaceType.Back));
            Console.WriteLine("CaptureRotate({0}, 90) = {1}", cameraId, ZmfVideo.CaptureRotate(cameraId, 90));
            int face = 0, angle = 0;
            int ret = ZmfVideo.CaptureGetOrient(cameraId, ref face, ref angle);
            Console.WriteLine("CaptureGetOrient({0}) = {1}: face={2} angle={3}", cameraId, ret, (ZmfVideo.FaceType)face, angle);
            Console.WriteLine("CaptureStop({0}) = {1}", cameraId, ZmfVideo.CaptureStop(cameraId));
            Console.WriteLine("CaptureStop({0}) again = {1}", cameraId, ZmfVideo.CaptureStop(cameraId));

            // Screen sharing starts the desktop capture at 16 frames per second on a region given
            // as top, bottom, left, right, and stops it by the same id.
            string desktopId = ZmfVideo.DesktopGetDeviceId(0);
            Console.WriteLine("DesktopCaptureStart({0}, 16, 0, 1080, 0, 1920) = {1}", desktopId, ZmfVideo.DesktopCaptureStart(desktopId, 16, 0, 1080, 0, 1920));
            Console.WriteLine("CaptureStop({0}) = {1}", desktopId, ZmfVideo.CaptureStop(desktopId));
        }
    }
}
