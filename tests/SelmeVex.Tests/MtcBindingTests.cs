using Xunit;
using Zenvato.Mtc;

namespace SelmeVex.Tests
{
    // Each test goes through a Zenvato.Mtc binding into the native library and fails when the
    // declaration does not match the native function.
    public class MtcBindingTests
    {
        [Fact]
        public void UidSetThroughUeDbIsTheUeUid()
        {
            Assert.Equal(0, MtcUeDb.Mtc_UeDbSetUid("uid-42"));

            Assert.Equal("uid-42", MtcUe.Mtc_UeGetUid());
        }

        [Fact]
        public void AudioQosComesBackThroughRefArguments()
        {
            MtcCallDb.Mtc_CallDbSetAudioQos(1, 0, 1, 1);
            int aec = -1, anr = -1, agc = -1, vad = -1;

            Assert.Equal(0, MtcCallDb.Mtc_CallDbGetAudioQos(ref aec, ref anr, ref agc, ref vad));
            Assert.Equal(new[] { 1, 0, 1, 1 }, new[] { aec, anr, agc, vad });
        }

        [Fact]
        public void ConstantsAreReadThroughTheirGetters()
        {
            Assert.Equal(155, MtcConf.MTC_CONF_TEST_MIC);
            Assert.Equal("MtcConfScreenVideoSizeKey", MtcConf.MtcConfScreenVideoSizeKey);
        }
    }
}
