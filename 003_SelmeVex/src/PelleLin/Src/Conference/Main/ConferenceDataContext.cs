/*
 * Keeps the meeting screen's bindable state and tells WPF bindings when each value changes through
 * PropertyChanged. Meeting number and start time are read live from the shared conference on every
 * get, so they refresh only when a change for them is raised. One dispatcher timer refreshes the
 * elapsed-time texts from the moment StartDurationTime is called, and a second one counts
 * recording seconds while IsRecording is true. Setting ShareScreenId also sets HasShareScreen, and
 * setting IsRecording starts or stops the recording counter, so callers only set the source value.
 */
using System;
using JCSDK;
using System.ComponentModel;
using System.Windows.Threading;
using System.Windows;
namespace PelleLin.Src.Conference.Main
{
    public class ConferenceDataContext : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached; every property here routes its change
        /// notices through this method.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Local clock time taken by StartDurationTime; duration() measures elapsed time from it.
        /// </summary>
        DateTime _joinedTime;

        DispatcherTimer mTimer;

        /// <summary>
        /// Read from the shared conference manager on each access, so it reflects whatever
        /// conference is current rather than a copy.
        /// </summary>
        public JCConference.JCConferenceInfo ConferenceInfo
        {
            get { return JCConfManager.Shared.Conference.ConferenceInfo; }
        }

        /// <summary>
        /// ConfNumber gets a one-time copy, while ConfId reads the live info again, so raising
        /// ConfId here makes bound text pick up the new number.
        /// </summary>
        public void LoadConfInfo()
        {
            ConfNumber = ConferenceInfo.ConfNumber;
            OnPropertyChanged("ConfId");
        }

        public string ConfNumber { get; set; }

        public string HostName { get; set; }

        /// <summary>
        /// Splits the number into groups and appends the elapsed time, e.g. "123456789" becomes
        /// "123-456-789". The number needs at least six characters, or Insert(7) throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string ConfId
        {
            get
            {
                if (ConferenceInfo == null) { return null; }
                var confId = ConferenceInfo.ConfNumber;
                confId = confId.Insert(3, "-");
                confId = confId.Insert(7, "-");
                return String.Format("{0}: {1}, {2}：{3}", SelmeVex.Strings.MeetingID,  confId, SelmeVex.Strings.MeetingTime, duration());
            }
        }
        /// <summary>
        /// CreateTime is taken as milliseconds since 1970-01-01 UTC, and the resulting instant is
        /// converted to local time. For example, 3,600,000 in a UTC+0 zone gives "01:00".
        /// </summary>
        public string InfoStartTime
        {
            get
            {
                if (ConferenceInfo == null) { return null; }
                var local = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ConferenceInfo.CreateTime));
                return local.ToString("HH:mm");
            }
        }

        /// <summary>
        /// Clearing the field lets a later StartDurationTime create a fresh timer.
        /// </summary>
        public void StopDurationTime()
        {
            if (mTimer != null)
            {
                mTimer.Stop();
                mTimer = null;
            }
        }

        /// <summary>
        /// Calling this again restarts the clock from now, because _joinedTime is reset and any
        /// running timer is replaced.
        /// </summary>
        public void StartDurationTime()
        {
            _joinedTime = TimeZone.CurrentTimeZone.ToLocalTime(System.DateTime.Now);
            if (mTimer != null)
            {
                mTimer.Stop();
                mTimer = null;
            }
            // Pushes the reset value at once instead of waiting for the first tick.
            OnPropertyChanged("InfoDuration");
            mTimer = new DispatcherTimer();
            mTimer.Interval = new TimeSpan(5); // 5 tick
            // The handler raises both texts because ConfId embeds the same duration as
            // InfoDuration.
            mTimer.Tick += new EventHandler(delegate(Object s, EventArgs ee)
            {
                OnPropertyChanged("InfoDuration");
                OnPropertyChanged("ConfId");
            });
            mTimer.Start();
        }

        /// <summary>
        /// Both sides are local clock times, so the difference is the time since StartDurationTime.
        /// Only the Hours component is shown, so 25 hours reads "01:00:00".
        /// </summary>
        private string duration()
        {
            if (ConferenceInfo == null) { return null; }
            TimeSpan duration = System.DateTime.Now.Subtract(_joinedTime);
            return string.Format("{0:D2}:{1:D2}:{2:D2}", duration.Hours, duration.Minutes, duration.Seconds);
        }
        public string InfoDuration
        {
            get {
                return duration();
            }
        }

        Visibility viewLayoutBtnVisibility;
        /// <summary>
        /// Always raises, even when the value is unchanged; the other setters without an equality
        /// check behave the same.
        /// </summary>
        public Visibility ViewLayoutBtnVisibility {
            get { return viewLayoutBtnVisibility; }
            set {
                viewLayoutBtnVisibility = value;
                OnPropertyChanged("ViewLayoutBtnVisibility");
}
        }

        bool isListLayout;
        public bool IsListLayout { 
            get { return isListLayout; } 
            set {
                if (isListLayout != value)
                {
                    isListLayout = value;
                    OnPropertyChanged("IsListLayout");
                }
            }
        }

        Visibility audioControlVisibility;
        public Visibility AudioControlVisibility {
            get { return audioControlVisibility; } 
            set {
                audioControlVisibility = value;
                OnPropertyChanged("AudioControlVisibility");
            }
        }

        Visibility audioControlBtnVisibility;
        public Visibility AudioControlBtnVisibility
        {
            get { return audioControlBtnVisibility; }
            set
            {
                audioControlBtnVisibility = value;
                OnPropertyChanged("AudioControlBtnVisibility");
            }
        }

        bool isSelfPermitAudio;

        public bool IsSelfPermitAudio { 
            get { return isSelfPermitAudio; }
            set
            {
                if (isSelfPermitAudio != value)
                {
                    isSelfPermitAudio = value;
                    OnPropertyChanged("IsSelfPermitAudio");
                }
            }
        }


        string shareScreenId;
        /// <summary>
        /// Whitespace-only or null ids count as no share, so HasShareScreen follows this value
        /// without a separate setter call.
        /// </summary>
        public string ShareScreenId{
            get { return shareScreenId; }
            set
            {
                if (shareScreenId != value)
                {
                    shareScreenId = value;
                    OnPropertyChanged("ShareScreenId");
                    HasShareScreen = !string.IsNullOrWhiteSpace(shareScreenId); 
                }
            }
        }

        bool hasShareScreen;
        public bool HasShareScreen
        {
            get { return hasShareScreen; }
            set
            {
                if (hasShareScreen != value)
                {
                    hasShareScreen = value;
                    OnPropertyChanged("HasShareScreen");
                }
            }
        }

        /// <summary>
        /// Starts Collapsed, so the mute image takes no layout space until shown.
        /// </summary>
        Visibility imageMuteVisibility = Visibility.Collapsed;

        public Visibility ImageMuteVisibility{
            get{ return imageMuteVisibility;}
        set
        {
            if (imageMuteVisibility != value)
            {
                imageMuteVisibility = value;
                OnPropertyChanged("ImageMuteVisibility");
            }
        }
        
        }
        
        Visibility videoControlVisibility;

        public Visibility VideoControlVisibility
        {
            get { return videoControlVisibility; }
            set
            {
                videoControlVisibility = value;
                OnPropertyChanged("VideoControlVisibility");
            }
        }

        bool isSelfPermitVideo;

        public bool IsSelfPermitVideo
        {
            get { return isSelfPermitVideo; }
            set
            {
                if (isSelfPermitVideo != value)
                {
                    isSelfPermitVideo = value;
                    OnPropertyChanged("IsSelfPermitVideo");
                }
            }
        }

        bool isVolumeOn = true;
        public bool IsVolumeOn { 
            get { return isVolumeOn; }
            set
            {
                if (isVolumeOn != value)
                {
                    isVolumeOn = value;
                    OnPropertyChanged("IsVolumeOn");
                }
            }
        }

        bool isRecording;
        /// <summary>
        /// Raises LabelRecordDurationVisibility too, since that getter is derived from this flag.
        /// Only a real change starts or stops the counter, so setting true twice does not reset it.
        /// </summary>
        public bool IsRecording {
            get { return isRecording; } 
            set
            {
                if (isRecording != value)
                {
                    isRecording = value;
                    OnPropertyChanged("IsRecording");
                    OnPropertyChanged("LabelRecordDurationVisibility");
                    if (isRecording)
                    {
                        StartRecordDuration();
                    }
                    else {
                        StopRecordDuration();
                    }
                }
            }
        }
        /// <summary>
        /// Hidden rather than Collapsed keeps the label's space in the layout when not recording.
        /// </summary>
        public Visibility LabelRecordDurationVisibility
        {
            get
            {
                return IsRecording ? Visibility.Visible : Visibility.Hidden;
            }
        }

        private void StopRecordDuration()
        {
            if (mRecordTimer != null)
            {
                mRecordTimer.Stop();
                mRecordTimer = null;
            }
        }

        /// <summary>
        /// Stops any earlier timer first so only one counter ticks, then resets to zero and raises
        /// the change so the label shows 00:00 at once.
        /// </summary>
        private void StartRecordDuration()
        {
            StopRecordDuration();
            recordDuration = 0;
            OnPropertyChanged("RecordDuration");
            mRecordTimer = new DispatcherTimer();
            // Each one-second tick adds one; the count is whole seconds since recording began.
            mRecordTimer.Interval = TimeSpan.FromSeconds(1);
            mRecordTimer.Tick += new EventHandler(delegate(Object s, EventArgs ee)
            {
                recordDuration++;
                OnPropertyChanged("RecordDuration");
            });
            mRecordTimer.Start();
        }

        int recordDuration;
        DispatcherTimer mRecordTimer;

        /// <summary>
        /// Splits the seconds into minutes and seconds without wrapping minutes, e.g. 125 gives
        /// "02:05" and 6000 gives "100:00".
        /// </summary>
        public string RecordDuration
        {
            get {
                var secoundOfMinute = recordDuration % 60;
                var minute = (recordDuration - secoundOfMinute) / 60;
                return minute.ToString("D2") + ":" + secoundOfMinute.ToString("D2");
            }
        }
        /// <summary>
        /// Starts Hidden, so the control buttons stay invisible until a caller shows them.
        /// </summary>
        Visibility controlButtonsVisibility = Visibility.Hidden;

        public Visibility ControlButtonsVisibility
        {
            get { return controlButtonsVisibility; }
            set
            {
                if (controlButtonsVisibility != value)
                {
                    controlButtonsVisibility = value;
                    OnPropertyChanged("ControlButtonsVisibility");
                }
            }
        }

        Visibility screenShareVisibility;
        public Visibility ScreenShareVisibility
        {
            get { return screenShareVisibility; }
            set
            {
                if (screenShareVisibility != value)
                {
                    screenShareVisibility = value;
                    OnPropertyChanged("ScreenShareVisibility");
                }
            }
        }
    }
}
