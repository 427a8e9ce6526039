/*
 * Runs a few Mtc calls in sequence and prints each result: it sets a uid, stores a NickName
 * extension parameter and saves the provision, sets and reads back audio QoS flags, then starts a
 * microphone test, reads the level and stops the test. Values are read back after being set, so
 * the output shows what the engine kept.
 */
using System;
using Zenvato.Mtc;

namespace MtcExample
{
    // Calls Zenvato.Mtc the way the app does and prints what the engine gives back.
    class Program
    {
        static void Main(string[] args)
        {
            // The first command-line argument is the uid, with a fixed default when none is given.
            string uid = args.Length > 0 ? args[0] : "example-user";
            MtcUeDb.Mtc_UeDbSetUid(uid);
            Console.WriteLine("uid: " + MtcUe.Mtc_UeGetUid());

            MtcProfDb.Mtc_ProfDbSetExtParm("NickName", "Nick of " + uid);
            Console.WriteLine("save provision: " + MtcProf.Mtc_ProfSaveProvision());
            Console.WriteLine("NickName: " + MtcProfDb.Mtc_ProfDbGetExtParm("NickName"));

            MtcCallDb.Mtc_CallDbSetAudioQos(1, 1, 0, 1);
            // The locals start at 0, so any that the getter leaves unwritten print as zero.
            int aec = 0, anr = 0, agc = 0, vad = 0;
            MtcCallDb.Mtc_CallDbGetAudioQos(ref aec, ref anr, ref agc, ref vad);
            Console.WriteLine("audio qos: aec {0} anr {1} agc {2} vad {3}", aec, anr, agc, vad);

            Console.WriteLine("MTC_CONF_TEST_MIC: " + MtcConf.MTC_CONF_TEST_MIC);
            // The test constant is cast to uint for the start and stop calls, and the same flag is
            // used for both.
            Console.WriteLine("mic test start: " + MtcConf.Mtc_ConfTestStart((uint)MtcConf.MTC_CONF_TEST_MIC, null));
            Console.WriteLine("mic level: " + MtcConf.Mtc_ConfDspGetMicLevel());
            Console.WriteLine("mic test stop: " + MtcConf.Mtc_ConfTestStop((uint)MtcConf.MTC_CONF_TEST_MIC));
            MtcUtil.Mtc_AnyLogInfoStr("MtcExample", "done for " + uid);
        }
    }
}
