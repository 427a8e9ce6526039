/*
 * Builds the menu items for the audio device menu: a microphone section, a speaker section, and
 * optionally an entry that opens the settings window. GetAudioDeviceSettingItems concatenates the
 * lists from GetMicList and GetSpeakerList, inserting a split line only when both sections are
 * present, then appends the settings entry when a meeting is passed. Each device item is checked
 * when its id matches the current default reported by JCManager, and clicking an unchecked item
 * forwards that id to JMSetting.DeviceSelectChanged. A section method returns null when it finds
 * no device, so its callers must handle null.
 */
using JCSDK;
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Settings;
using SelmeVex.Utils;
using System.Collections.Generic;
using System.Windows;

namespace SelmeVex.Src.Meeting.Menu
{
    class AudioSettingItems
    {
        /// <summary>
        /// With no microphones, no speakers and no meeting the result is an empty list, which
        /// Items.GetContextMenu turns into null rather than an empty menu.
        /// </summary>
        public static List<JCMenuItem> GetAudioDeviceSettingItems(JMMeeting _meeting = null)
        {
            List<JCMenuItem> audioDeviceList = new List<JCMenuItem>();

            // Null means no input device is available; a non-null list always starts with the
            // title item.
            List<JCMenuItem> micList = GetMicList();
            if (micList != null && micList.Count > 0)
            {
                foreach (JCMenuItem item in micList)
                {
                    audioDeviceList.Add(item);
                }
            }

            // 扬声器
            List<JCMenuItem> speakerList = GetSpeakerList();
            if (speakerList != null && speakerList.Count > 0)
            {
                // The separator goes only between two present sections, so the menu never starts
                // with a split line when microphones are absent.
                if (micList != null && micList.Count > 0)
                {
                    audioDeviceList.Add(Items.GetSplitLineItem());
                }
                foreach (JCMenuItem item in speakerList)
                {
                    audioDeviceList.Add(item);
                }
            }

            // The click handler reads _meeting.MeetingWindow to parent the settings window, so the
            // entry exists only when a meeting is given.
            if (_meeting != null)
            {
                audioDeviceList.Add(Items.GetSplitLineItem());
                string audioIconUri = "pack://application:,,,/Res/MeetingIcon/mic_on_28.png";
                JCMenuItem audioSetting = new JCMenuItem("STRING_AudioSetting", audioIconUri);
                // The entry is always shown checked, and its handler ignores the check state.
                audioSetting.IsChecked = true;
                audioSetting.Click += (object o, RoutedEventArgs e) =>
                {
                    JMSetting.ShowSettingWindow(_meeting.MeetingWindow);
                };
                audioSetting.Style = (System.Windows.Style)Application.Current.FindResource("SelectIconTextMenuItem");
                audioDeviceList.Add(audioSetting);
            }
            return audioDeviceList;
        }

        /// <summary>
        /// The title is added before the device check and is thrown away when the method returns
        /// null.
        /// </summary>
        public static List<JCMenuItem> GetMicList()
        {
            List<JCMenuItem> itemList = new List<JCMenuItem>();
            // 添加标志
            itemList.Add(Items.GetTitleItem("STRING_ChooseMicrophone"));
            List<JCMediaDevice.JCMediaDeviceInput> inputs = JCManager.Shared().MediaDevice.audioInputDevices;

            if (!JCManager.Shared().HasInputDevice)
            {
                return null;
            }
            // The value returned here is not used; each GetInputItem call asks DefaultInput again
            // to decide its check mark.
            JCManager.Shared().DefaultInput();
            for (int i = 0; i < inputs.Count; i++)
            {
                JCMediaDevice.JCMediaDeviceInput _input = inputs[i];
                // The loopback input is skipped, so it never appears as a selectable microphone.
                if (_input.inputId == JCManager.InputLoopback)
                {
                    continue;
                }
                // The system-default entry is labelled with the localized "same as system" text
                // instead of its device name.
                if (_input.inputId == JCManager.InputDefault)
                {
                    _input.inputName = Strings.SameAsSystem;
                }

                itemList.Add(GetInputItem(_input));
            }
            return itemList;
        }

        /// <summary>
        /// Mirrors GetMicList with three differences: emptiness is judged by the output count
        /// rather than HasInputDevice, nothing is filtered out, and the default entry is found by
        /// the literal id "default".
        /// </summary>
        public static List<JCMenuItem> GetSpeakerList()
        {
            List<JCMenuItem> itemList = new List<JCMenuItem>();
            // 添加标志
            itemList.Add(Items.GetTitleItem("STRING_ChooseSpeaker"));
            List<JCMediaDevice.JCMediaDeviceOutput> outputs = JCManager.Shared().MediaDevice.audioOutputDevices;

            if (outputs.Count == 0)
            {
                return null;
            }

            JCManager.Shared().DefaultOutput();

            for (int i = 0; i < outputs.Count; i++)
            {
                JCMediaDevice.JCMediaDeviceOutput _output = outputs[i];
                if (_output.outputId == "default")
                {
                    _output.outputName = Strings.SameAsSystem;
                }
                itemList.Add(GetOutputItem(_output));
            }
            return itemList;
        }

        /// <summary>
        /// The item's Header and ToolTip show the device name, and its Tag holds the device id for
        /// the click handler. For example, if DefaultInput returns inputId "a", only the item for
        /// "a" is checked.
        /// </summary>
        private static JCMenuItem GetInputItem(JCMediaDevice.JCMediaDeviceInput _input)
        {

            JCMenuItem _inputItem = new JCMenuItem(_input.inputName, Items.CheckIconPath);

            JCMediaDevice.JCMediaDeviceInput _default = JCManager.Shared().DefaultInput();
            _inputItem.Header = _input.inputName;
            _inputItem.ToolTip = _input.inputName;
            _inputItem.Tag = _input.inputId;
            _inputItem.IsChecked = _input.inputId == _default.inputId;
            _inputItem.Click += (object o, RoutedEventArgs e) =>
            {
                // IsChecked is read at click time, so clicking the device that is already selected
                // sends nothing to JMSetting.
                if (!_inputItem.IsChecked)
                {
                    JMSetting.Shard().DeviceSelectChanged(DeviceType.Intput, _inputItem.Tag.ToString());
                }
            };

            _inputItem.Style = (System.Windows.Style)Application.Current.FindResource("SelectIconTextMenuItem");
            return _inputItem;
        }

        /// <summary>
        /// Same construction as GetInputItem, but it compares against DefaultOutput and reports
        /// DeviceType.Output.
        /// </summary>
        private static JCMenuItem GetOutputItem(JCMediaDevice.JCMediaDeviceOutput _output)
        {
            JCMenuItem _outputItem = new JCMenuItem(_output.outputName, Items.CheckIconPath);

            JCMediaDevice.JCMediaDeviceOutput _defaultOutput = JCManager.Shared().DefaultOutput();
            _outputItem.Header = _output.outputName;
            _outputItem.ToolTip = _output.outputName;
            _outputItem.Tag = _output.outputId;
            _outputItem.IsChecked = _output.outputId == _defaultOutput.outputId;
            _outputItem.Click += (object o, RoutedEventArgs e) =>
            {
                if (!_outputItem.IsChecked)
                {
                    JMSetting.Shard().DeviceSelectChanged(DeviceType.Output, _outputItem.Tag.ToString());
                }
            };
            _outputItem.Style = (System.Windows.Style)Application.Current.FindResource("SelectIconTextMenuItem");
            return _outputItem;
        }
    }
}
