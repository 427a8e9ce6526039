/*
 * Settings panel for choosing the microphone and speaker, setting their volumes, and running a
 * microphone or speaker test. The constructor fills each combo box from the device list and keeps
 * a parallel id list: the selection handlers turn a combo index into an id for JMSetting, and
 * JMSetting's DeviceChanged event turns an id back into an index. The tests share the
 * MicrophoneCount and SpeakerCount reference counts on JMSetting. A test raises them when it
 * starts and lowers them when it stops, and a device is stopped only when its count reaches zero.
 * Each test button stops the other test before starting its own. Hiding the panel stops running
 * tests, and showing it again re-enables the test buttons and reloads the volumes.
 */
using JCSDK;
using Zenvato.Mtc;
using Zenvato.Zmf;
using SelmeVex.Src.CustomControls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

namespace SelmeVex.Src.Settings
{
    /// <summary>
    /// AudioSetting.xaml 的交互逻辑
    /// </summary>
    public partial class AudioSetting : UserControl
    {
        /// <summary>
        /// Poll timers that exist only while a test runs. Every 100 ms they copy the engine's
        /// current level into the wave control, and the matching Stop method sets them back to
        /// null.
        /// </summary>
        private DispatcherTimer microphonetestTimer;
        private DispatcherTimer speakertestTimer;
        private DispatcherTimer microphoneTipTimer;
        private DispatcherTimer speakerTipTimer;

        /// <summary>
        /// True while the matching test is running, when its button shows the stop label. Stop uses
        /// it so the reference counts are lowered once per successful start.
        /// </summary>
        private bool isStopMicTest = false;
        private bool isStopSpeakerTest = false;

        /// <summary>
        /// Index i of each list is the device id for combo item i. Both lists stay empty when no
        /// device exists, so the selection handlers' range checks reject the placeholder item.
        /// </summary>
        private List<string> _inputIds = new List<string>();
        private List<string> _outputIds = new List<string>();

        private bool isMicTipFirstShow = true;
        private bool isSpeakerTipFirstShow = true;

        public AudioSetting()
        {
            InitializeComponent();
            
            // Shows the saved space-key setting before any click handler can change it.
            clickSpaceTurnOnMicBtn.IsChecked = JMSetting.Shard().IsClickSpaceToTurnOnMic;
            this.IsVisibleChanged += AudioSetting_IsVisibleChanged;

            JMSetting.Shard().DeviceChanged += AudioSetting_DeviceChanged;

            List<JCMediaDevice.JCMediaDeviceInput> mediaInputs = JCManager.Shared().MediaDevice.audioInputDevices;
            // With no microphone, the box shows a single disabled placeholder, _inputIds stays
            // empty, and the user is warned for 3 seconds.
            if (!JCManager.Shared().HasInputDevice)
            {
                InputBox.SelectedIndex = 0;
                InputBox.IsEnabled = false;
                InputBox.ItemsSource = new string[] { Strings.NoMicrophone };

                MessageWindow.ShowWarningOnWindow(Window.GetWindow(this), Strings.NoMicrophoneDescription, 3);
            }
            else
            {
                InputBox.IsEnabled = true;
                List<string> inputNames = new List<string>(mediaInputs.Count);
                // The manager's current default input is used below to preselect its entry in the
                // box.
                JCMediaDevice.JCMediaDeviceInput input = JCManager.Shared().DefaultInput();
                for (int i = 0; i < mediaInputs.Count; ++i)
                {
                    JCMediaDevice.JCMediaDeviceInput input2 = mediaInputs[i];
                    // Loopback entries are skipped, so combo indexes can fall behind mediaInputs
                    // indexes. For example, with loopback at position 0 and the default device at
                    // position 2, the default device becomes item 1.
                    if (input2.inputId == JCManager.InputLoopback)
                    {
                        continue;
                    }
                    if (input2.inputId == JCManager.InputDefault)
                    {
                        // The system-default entry is shown under the localized "same as system"
                        // label instead of its device name.
                        input2.inputName = Strings.SameAsSystem;
                    }

                    _inputIds.Add(input2.inputId);
                    inputNames.Add(input2.inputName);

                    if (input.inputId == input2.inputId)
                    {
                        // Uses the count of names added so far, not i, because skipped loopback
                        // entries would otherwise shift the index.
                        InputBox.SelectedIndex = inputNames.Count - 1;
                    }
                }

                InputBox.ItemsSource = inputNames;
            }

            List<JCMediaDevice.JCMediaDeviceOutput> mediaOutputs = JCManager.Shared().MediaDevice.audioOutputDevices;
            if (mediaOutputs.Count == 0)
            {
                OutputBox.SelectedIndex = 0;
                OutputBox.IsEnabled = false;
                OutputBox.ItemsSource = new string[] { Strings.NoSpeaker };

                MessageWindow.ShowWarningOnWindow(Window.GetWindow(this), Strings.NoSpeakerDescription, 3);
            }
            else
            {
                OutputBox.IsEnabled = true;
                List<string> outputNames = new List<string>(mediaOutputs.Count);
                JCMediaDevice.JCMediaDeviceOutput output = JCManager.Shared().DefaultOutput();
                for (int i = 0; i < mediaOutputs.Count; ++i)
                {
                    JCMediaDevice.JCMediaDeviceOutput output2 = mediaOutputs[i];
                    // On the output side the default entry is matched by the literal id "default"
                    // and no entry is skipped.
                    if (output2.outputId == "default")
                    {
                        output2.outputName = Strings.SameAsSystem;
                    }

                    _outputIds.Add(output2.outputId);
                    outputNames.Add(output2.outputName);

                    if (output.outputId == output2.outputId)
                    {
                        // Here i is a valid combo index because every output is added, so names
                        // and devices stay aligned.
                        OutputBox.SelectedIndex = i;
                    }
                }

                OutputBox.ItemsSource = outputNames;
            }

            // Handlers are attached only after the initial preselection. That selection therefore
            // neither reports a device change nor stops a test.
            InputBox.SelectionChanged += InputBox_SelectionChanged;
            OutputBox.SelectionChanged += OutputBox_SelectionChanged;
        }

        /// <summary>
        /// Maps the id announced by JMSetting to its combo index. An id missing from the list gives
        /// -1, which clears the selection. The SelectionChanged that follows then returns at its
        /// range check.
        /// </summary>
        private void AudioSetting_DeviceChanged(DeviceType type, string deviceId)
        {
            if (type == DeviceType.Intput)
            {
                InputBox.SelectedIndex = _inputIds.IndexOf(deviceId);
            }else if(type == DeviceType.Output)
            {
                OutputBox.SelectedIndex = _outputIds.IndexOf(deviceId);
            }
        }

        private void InputBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (InputBox.SelectedIndex < 0 || InputBox.SelectedIndex >= _inputIds.Count)
            {
                return;
            }
            // The id is reported to JMSetting only when it differs from the manager's
            // DefaultInputId. A running microphone test is stopped either way, because it was
            // started on the device returned by DefaultInput() at that time.
            string inputId = _inputIds[InputBox.SelectedIndex];
            if(inputId != JCManager.Shared().DefaultInputId)
            {
                JMSetting.Shard().DeviceSelectChanged(DeviceType.Intput, inputId);
            }
            
            if (isStopMicTest)
            {
                StopMicrophoneTest();
            }
        }

        private void OutputBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (OutputBox.SelectedIndex < 0 || OutputBox.SelectedIndex >= _outputIds.Count)
            {
                return;
            }
            string outputId = _outputIds[OutputBox.SelectedIndex];
            if(outputId != JCManager.Shared().DefaultOutputId)
            {
                JMSetting.Shard().DeviceSelectChanged(DeviceType.Output, outputId);
            }

            // An output change stops both tests, because the microphone test also starts the
            // output device.
            if (isStopMicTest)
            {
                StopMicrophoneTest();
            }

            if (isStopSpeakerTest)
            {
                StopSpeakerTest();
            }
        }

        private void AudioSetting_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Hiding the panel stops any running test, which releases its hold on the device
            // reference counts.
            if (e.NewValue.Equals(false))
            {
                if (isStopMicTest)
                {
                    StopMicrophoneTest();
                }

                if (isStopSpeakerTest)
                {
                    StopSpeakerTest();
                }
            }
            else
            {
                // The microphone test needs both lists filled, since it starts both input and
                // output. The speaker test needs only outputs.
                if (_inputIds.Count == 0 || _outputIds.Count == 0)
                {
                    microphoneTest.IsEnabled = false;
                }
                else
                {
                    microphoneTest.IsEnabled = true;
                }
                if (_outputIds.Count == 0)
                {
                    speakerTest.IsEnabled = false;
                }
                else
                {
                    speakerTest.IsEnabled = true;
                }

                // Assigning the saved volumes raises the sliders' ValueChanged handlers when the
                // value differs. Those handlers push the volume to ZmfAudio and save it back.
                sliderInputVolume.Value = JMSetting.Shard().MicrophoneVolume;
                sliderOutputVolume.Value = JMSetting.Shard().SpeakerVolume;
            }
        }

        void MicrophonetestTimer_Tick(object sender, EventArgs e)
        {
            microphoneWave.LevelNumber = MtcConf.Mtc_ConfDspGetMicLevel();
        }

        /// <summary>
        /// Starts the input, then the output, then the engine's microphone test. If the input is
        /// missing or fails to start, it warns and returns before any count changes. The counts are
        /// raised only after both devices start. For example, 0 and 0 become 1 and 1, and a later
        /// stop brings them back to 0 and 0, which stops both devices.
        /// </summary>
        private void StartMicrophoneTest()
        {
            JCMediaDevice.JCMediaDeviceInput input = JCManager.Shared().DefaultInput();
            if(input != null)
            {
                if (!JCManager.Shared().MediaDevice.startInput(input))
                {
                    MessageWindow.ShowWarningOnWindow(Window.GetWindow(this), Strings.StartMicrophoneFailedDescription, 3);
                    return;
                }
            }
            else
            {
                MessageWindow.ShowWarningOnWindow(Window.GetWindow(this), Strings.NoMicrophoneDescription, 3);
                return;
            }

            
            JCMediaDevice.JCMediaDeviceOutput output = JCManager.Shared().DefaultOutput();
            if(output != null)
            {
                if (!JCManager.Shared().MediaDevice.startOutput(output))
                {
                    // If the output fails and nothing else holds the microphone, the input started
                    // just above is stopped again before the warning.
                    if (JMSetting.Shard().MicrophoneCount == 0)
                    {
                        JCManager.Shared().MediaDevice.stopInput(input);
                    }
                    MessageWindow.ShowWarningOnWindow(Window.GetWindow(this), Strings.StartSpeakerFailedDescription, 3);
                    return;
                }
            }
            else
            {
                MessageWindow.ShowWarningOnWindow(Window.GetWindow(this), Strings.NoSpeakerDescription, 3);
                return;
            }

            ++JMSetting.Shard().MicrophoneCount;
            ++JMSetting.Shard().SpeakerCount;

            // Test mode is started before the 100 ms timer, so the first tick already reads a live
            // microphone level.
            MtcConf.Mtc_ConfTestStart((uint)MtcConf.MTC_CONF_TEST_MIC, null);
            microphonetestTimer = new DispatcherTimer();
            microphonetestTimer.Interval = TimeSpan.FromMilliseconds(100);
            microphonetestTimer.Tick += new EventHandler(MicrophonetestTimer_Tick);
            microphonetestTimer.Start();

            isStopMicTest = true;
            microphoneTest.SetResourceReference(ContentControl.ContentProperty, "STRING_StopTest");
        }

        /// <summary>
        /// The counts are lowered only when a test is running. The rest always runs, so a call with
        /// no test running only stops the engine test mode and resets the timer, level and label.
        /// </summary>
        private void StopMicrophoneTest()
        {
            if (isStopMicTest)
            {
                --JMSetting.Shard().MicrophoneCount;
                if (JMSetting.Shard().MicrophoneCount == 0)
                {
                    JCManager.Shared().MediaDevice.stopInput(JCManager.Shared().DefaultInput());
                }

                --JMSetting.Shard().SpeakerCount;
                if (JMSetting.Shard().SpeakerCount == 0)
                {
                    JCManager.Shared().MediaDevice.stopOutput();
                }
            }

            MtcConf.Mtc_ConfTestStop((uint)MtcConf.MTC_CONF_TEST_MIC);
            if (microphonetestTimer != null)
            {
                // A new delegate for the same method on this instance compares equal to the one
                // added, so this removes the Tick handler.
                microphonetestTimer.Tick -= new EventHandler(MicrophonetestTimer_Tick);
                microphonetestTimer.Stop();
                microphonetestTimer = null;
            }
            microphoneWave.LevelNumber = 0;

            isStopMicTest = false;
            microphoneTest.SetResourceReference(ContentControl.ContentProperty, "STRING_MicrophoneTest");
        }

        void SpeakertestTimer_Tick(object sender, EventArgs e)
        {

            speakerWave.LevelNumber = MtcConf.Mtc_ConfDspGetSpkLevel();
        }

        /// <summary>
        /// Starts only the output device. The engine's speaker test then plays a ring sound, and
        /// the speaker level is polled every 100 ms like the microphone level.
        /// </summary>
        private void StartSpeakerTest()
        {
            JCMediaDevice.JCMediaDeviceOutput output = JCManager.Shared().DefaultOutput();
            if (output != null)
            {
                if (!JCManager.Shared().MediaDevice.startOutput(output))
                {
                    MessageWindow.ShowWarningOnWindow(Window.GetWindow(this), Strings.StartSpeakerFailedDescription, 3);
                    return;
                }
            }
            else
            {
                MessageWindow.ShowWarningOnWindow(Window.GetWindow(this), Strings.NoSpeakerDescription, 3);
                return;
            }

            // The sound file is found in Res\Ring under the folder of the entry assembly, not the
            // current working directory.
            string wav = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\Res\\Ring\\Spring_Ding_Dong.wav";
            MtcConf.Mtc_ConfTestStart((uint)MtcConf.MTC_CONF_TEST_SPK, wav);
            // SpeakerCount is raised only after the output started. StopSpeakerTest lowers it
            // again.
            ++JMSetting.Shard().SpeakerCount;

            speakertestTimer = new DispatcherTimer();
            speakertestTimer.Interval = TimeSpan.FromMilliseconds(100);
            speakertestTimer.Tick += new EventHandler(SpeakertestTimer_Tick);
            speakertestTimer.Start();

            isStopSpeakerTest = true;
            speakerTest.SetResourceReference(ContentControl.ContentProperty, "STRING_StopTest");
        }

        private void StopSpeakerTest()
        {
            // Lowers SpeakerCount only for a running test, and stops the output once no other user
            // remains.
            if (isStopSpeakerTest)
            {
                --JMSetting.Shard().SpeakerCount;
                if (JMSetting.Shard().SpeakerCount == 0)
                {
                    JCManager.Shared().MediaDevice.stopOutput();
                }
            }

            MtcConf.Mtc_ConfTestStop((uint)MtcConf.MTC_CONF_TEST_SPK);
            if (speakertestTimer != null)
            {
                speakertestTimer.Tick -= new EventHandler(SpeakertestTimer_Tick);
                speakertestTimer.Stop();
                speakertestTimer = null;
            }
            speakerWave.LevelNumber = 0;

            isStopSpeakerTest = false;
            speakerTest.SetResourceReference(ContentControl.ContentProperty, "STRING_SpeakerTest");
        }

        private void clickSpaceTurnOnMicBtn_Click(object sender, RoutedEventArgs e)
        {
            JMSetting.Shard().IsClickSpaceToTurnOnMic = clickSpaceTurnOnMicBtn.IsChecked.Value;
        }

        /// <summary>
        /// Toggles the microphone test. Before starting, it calls StopSpeakerTest so only one test
        /// runs. When no speaker test is running, that call only resets the speaker test state.
        /// </summary>
        private void microphoneTest_Click(object sender, RoutedEventArgs e)
        {
            if (isStopMicTest)
            {
                StopMicrophoneTest();
            }
            else
            {
                StopSpeakerTest();
                StartMicrophoneTest();
            }
        }

        /// <summary>
        /// Mirror of the microphone button: it stops the microphone test first so the two tests
        /// never overlap.
        /// </summary>
        private void speakerTest_Click(object sender, RoutedEventArgs e)
        {
            if (isStopSpeakerTest)
            {
                StopSpeakerTest();
            }
            else
            {
                StopMicrophoneTest();
                StartSpeakerTest();
            }
        }

        private void openMicrophoneGain_Click(object sender, RoutedEventArgs e)
        {

        }

        private void openSpeakerGain_Click(object sender, RoutedEventArgs e)
        {

        }

        private void sliderOutputVolume_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Values above 100 are clamped. Setting Value raises this handler again with 100, so
            // that nested call applies and saves the volume, and then this call does the same with
            // 100.
            if ((int)sliderOutputVolume.Value > 100)
            {
                sliderOutputVolume.Value = 100;
            }

            // The cast truncates, so 0.6 counts as 0. Zero volume gives the wave control a
            // MaxIndex of 12, and any other volume gives 25.
            if ((int)sliderOutputVolume.Value == 0)
            {
                speakerWave.MaxIndex = 12;
            }
            else
            {
                speakerWave.MaxIndex = 25;
            }

            // The truncated value goes to the audio engine first and is then saved as the speaker
            // volume in JMSetting.
            ZmfAudio.OutputSetVolume((int)sliderOutputVolume.Value);

            JMSetting.Shard().SpeakerVolume = (int)sliderOutputVolume.Value;
        }

        void SpeakerTipTimer_Tick(object sender, EventArgs e)
        {

        }

        private void sliderInputVolume_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Same clamp as the output slider. Reassigning 100 runs this handler again before the
            // rest of this call continues.
            if ((int)sliderInputVolume.Value > 100)
            {
                sliderInputVolume.Value = 100;
            }

            if ((int)sliderInputVolume.Value == 0)
            {
                microphoneWave.MaxIndex = 12;
            }
            else
            {
                microphoneWave.MaxIndex = 25;
            }

            // The truncated 0–100 value sets the engine's input volume and is saved as the
            // microphone volume, which is reloaded whenever the panel is shown again.
            ZmfAudio.InputSetVolume((int)sliderInputVolume.Value);

            JMSetting.Shard().MicrophoneVolume = (int)sliderInputVolume.Value;
        }

        void MicrophoneTipTimer_Tick(object sender, EventArgs e)
        {

        }

        private void tipImg_MouseEnter(object sender, MouseEventArgs e)
        {
            
        }

        private void tipImg_MouseLeave(object sender, MouseEventArgs e)
        {
            
        }

        private void tipMicGrid_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            
        }

        private void tipSpeakerGrid_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            
        }

        private void tipSpeakerImg_MouseEnter(object sender, MouseEventArgs e)
        {
            
        }

        private void tipSpeakerImg_MouseLeave(object sender, MouseEventArgs e)
        {
            
        }
    }
}
