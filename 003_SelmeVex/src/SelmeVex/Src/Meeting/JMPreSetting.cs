/*
 * Holds the choices for joining one meeting: microphone and camera state, password, display name
 * and a capacity defaulting to 25. Microphone and camera start from the shared JMSetting values.
 */
using System;
using SelmeVex.Src.Settings;
using SelmeVex.Src.CustomControls;

namespace SelmeVex.Src.Meeting
{
    public class JMPresetting
    {
        /// <summary>
        /// Read once when the instance is created, so later changes to the shared setting do not
        /// reach an existing object.
        /// </summary>
        bool micon = JMSetting.Shard().IsMicrophoneOnWhenJoinMeeting;
        public bool MicOn
        {
            get
            {
                return micon;
            }
            set
            {
                if (micon != value)
                {
                    micon = value;
                }
            }

        }
        bool cameraon = JMSetting.Shard().IsCameraOnWhenJoinMeeting;
        public bool Cameraon
        {
            get
            {
                return cameraon;
            }
            set
            {
                if (cameraon != value)
                {
                    cameraon = value;
                }
            }

        }
        public string Password = null;
        public string DisplayName = null;

        public Int32 Capacity = 25;

    }
}
