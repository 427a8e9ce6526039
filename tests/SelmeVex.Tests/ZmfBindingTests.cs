/*
 * Calls the native video and audio functions through the Zenvato.Zmf bindings and compares their
 * return codes with ErrorCode.Zero. Device ids are read from the library at index 0 and passed
 * back into capture calls, so strings must marshal in both directions.
 */
using Xunit;
using Zenvato.Zmf;

namespace SelmeVex.Tests
{
    /// <summary>
    /// Calls the native media library through Zenvato.Zmf as the app does; each test fails when a
    /// DllImport does not match its native function (entry point, string or by-reference marshaling).
    /// </summary>
    public class ZmfBindingTests
    {
        [Fact]
        public void CameraIdReadFromTheLibraryStartsAndStopsItsCapture()
        {
            // CameraGetName fills the two slots: index 0 is used as the id and index 1 as the
            // name.
            string[] idName = new string[2];
            Assert.Equal((int)ErrorCode.Zero, ZmfVideo.CameraGetName(0, idName));
            Assert.False(string.IsNullOrEmpty(idName[1]));

            Assert.Equal((int)ErrorCode.Zero, ZmfVideo.CaptureStart(idName[0], 640, 360, 15));
            Assert.Equal((int)ErrorCode.Zero, ZmfVideo.CaptureStop(idName[0]));
        }

        [Fact]
        public void CaptureOrientationSetIsReadBackThroughRefParameters()
        {
            string cameraId = ZmfVideo.CameraGetDeviceId(0);
            ZmfVideo.CaptureFace(cameraId, (int)ZmfVideo.FaceType.Back);
            ZmfVideo.CaptureRotate(cameraId, 270);

            // Both start at 0 and must come back set by the native call through ref.
            int face = 0, angle = 0;
            Assert.Equal((int)ErrorCode.Zero, ZmfVideo.CaptureGetOrient(cameraId, ref face, ref angle));
            Assert.Equal((int)ZmfVideo.FaceType.Back, face);
            Assert.Equal(270, angle);
        }

        [Fact]
        public void DesktopCaptureStartedForScreenShareStopsOnceById()
        {
            string desktopId = ZmfVideo.DesktopGetDeviceId(0);
            Assert.Equal((int)ErrorCode.Zero, ZmfVideo.DesktopCaptureStart(desktopId, 16, 100, 500, 200, 900));
            Assert.Equal((int)ErrorCode.Zero, ZmfVideo.CaptureStop(desktopId));
            // Stopping the same id a second time must fail, which shows that the first stop ended
            // that capture.
            Assert.NotEqual((int)ErrorCode.Zero, ZmfVideo.CaptureStop(desktopId));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(100)]
        public void SliderVolumesAreAccepted(int percent)
        {
            // 0 and 100 are the two ends of the volume slider.
            Assert.Equal((int)ErrorCode.Zero, ZmfAudio.InputSetVolume(percent));
            Assert.Equal((int)ErrorCode.Zero, ZmfAudio.OutputSetVolume(percent));
        }
    }
}
