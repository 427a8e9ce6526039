/*
 * Fills four drop-downs with the camera, microphone, speaker and render mode, taking the devices
 * from the JCManager singleton and preselecting the one currently in use in each. For each device
 * box, a parallel id list keeps the id of every visible row, so a selected index maps back to a
 * device id. The selection handlers are attached only after filling. Device changes go out through
 * DeviceSelectChangedEvent for the subscriber to apply, while the render mode is written to the
 * manager directly.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using static JCSDK.JCMediaDevice;
using System.Windows.Controls;
using SelmeVex.Src.Settings;
namespace SelmeVex.Src.Meeting.UI
{
    /// <summary>
    /// Interaction logic for DeviceSettingsWindow.xaml
    /// </summary>
    public partial class DeviceSettingsWindow : Window
    {
        //用于通知系统设置页面更改
        public event DeviceSelectChanged DeviceSelectChangedEvent;

        /// <summary>
        /// Each list holds ids in the same order as the names bound to its combo box, so row i of
        /// the box is entry i of the list.
        /// </summary>
        private List<string> _cameraIds = new List<String>();
        private List<string> _inputIds = new List<String>();
        private List<string> _outputIds = new List<String>();

        public DeviceSettingsWindow()
        {
            InitializeComponent();
            this.Icon = AppDefine.AppIcon;
            List<JCMediaDeviceCamera> cameraDevices = JCManager.Shared().CameraDevices;

            //摄像头
            if (cameraDevices.Count == 0)
            {
                // With no cameras the box shows a single placeholder row and is disabled, and
                // _cameraIds stays empty.
                CameraBox.SelectedIndex = 0;
                CameraBox.IsEnabled = false;
                CameraBox.ItemsSource = new String[] { Strings.NoCamera };
            }
            else
            {
                List<string> cameraNames = new List<String>(cameraDevices.Count);
                JCMediaDeviceCamera currentCamera = JCManager.Shared().DefaultCamera();
                for (int i = 0; i < cameraDevices.Count; i++)
                {
                    JCMediaDeviceCamera device = cameraDevices[i];
                    _cameraIds.Add(device.cameraId);
                    cameraNames.Add(device.cameraName);
                    // Matching by id marks the row of the camera the manager currently uses.
                    if (currentCamera.cameraId == device.cameraId)
                    {
                        CameraBox.SelectedIndex = i;
                    }
                }
                CameraBox.ItemsSource = cameraNames;
            }

            //麦克风
            List<JCMediaDeviceInput> audioInputs = JCManager.Shared().MediaDevice.audioInputDevices;
            // The microphone branch is chosen by HasInputDevice, not by the count of audioInputs.
            if (!JCManager.Shared().HasInputDevice)
            {
                InputBox.SelectedIndex = 0;
                InputBox.IsEnabled = false;
                InputBox.ItemsSource = new String[] { Strings.NoMicrophone };
            }
            else
            {
                List<string> inputNames = new List<String>(audioInputs.Count);
                JCMediaDeviceInput currentInput = JCManager.Shared().DefaultInput();
                for (int i = 0; i < audioInputs.Count; i++)
                {
                    JCMediaDeviceInput device = audioInputs[i];
                    /**
                     * 去除回环设备
                     */
                    if (device.inputId == JCManager.InputLoopback)
                    {
                        continue;
                    }
                    // The default input is listed under the same-as-system label instead of its
                    // own name.
                    if (device.inputId == JCManager.InputDefault)
                    {
                        device.inputName = Strings.SameAsSystem;
                    }
                    _inputIds.Add(device.inputId);
                    inputNames.Add(device.inputName);
                    if (currentInput.inputId == device.inputId)
                    {
                        // Count - 1 is the row just added, whereas i would point to the wrong row
                        // once an entry was skipped: with a loopback at i=0, the device at i=1
                        // lands on row 0.
                        InputBox.SelectedIndex = inputNames.Count - 1;
                    }
                }
                InputBox.ItemsSource = inputNames;
            }

            //扬声器
            var audioOutputs = JCManager.Shared().MediaDevice.audioOutputDevices;
            if (audioOutputs.Count == 0)
            {
                OutputBox.SelectedIndex = 0;
                OutputBox.IsEnabled = false;
                OutputBox.ItemsSource = new String[] { Strings.NoSpeaker };
            }
            else
            {
                List<string> outputNames = new List<string>(audioOutputs.Count);
                JCMediaDeviceOutput currentOutput = JCManager.Shared().DefaultOutput();
                for (int i = 0; i < audioOutputs.Count; i++)
                {
                    JCMediaDeviceOutput device = audioOutputs[i];
                    // No speaker is skipped, so here the loop index i equals the row index.
                    if (device.outputId == "default")
                    {
                        device.outputName = Strings.SameAsSystem;
                    }
                    _outputIds.Add(device.outputId);
                    outputNames.Add(device.outputName);
                    if (currentOutput.outputId == device.outputId)
                    {
                        OutputBox.SelectedIndex = i;
                    }
                }

                OutputBox.ItemsSource = outputNames;
            }

            var renderModes = new List<String> { Strings.HardwareRender, Strings.SoftwareRender };
            RenderModeBox.ItemsSource = renderModes;
            // Row 0 (hardware) maps to RenderByZmf true, and row 1 (software) maps to false.
            RenderModeBox.SelectedIndex = JCManager.Shared().RenderByZmf ? 0 : 1;

            // Attaching the handlers only now means the SelectedIndex assignments above raise no
            // device events.
            CameraBox.SelectionChanged += CameraBox_SelectionChanged;
            InputBox.SelectionChanged += InputBox_SelectionChanged;
            OutputBox.SelectionChanged += OutputBox_SelectionChanged;

            RenderModeBox.SelectionChanged += RenderModeBox_SelectionChanged;
        }


        /// <summary>
        /// DragMove lets the borderless window be moved by dragging anywhere on it with the left
        /// button.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }

        private void JCButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Looks up the chosen row's id in _cameraIds and reports it as a camera change; without a
        /// subscriber nothing happens.
        /// </summary>
        private void CameraBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DeviceSelectChangedEvent != null)
            {
                var deviceId = _cameraIds[CameraBox.SelectedIndex];
                DeviceSelectChangedEvent(DeviceType.Camera, deviceId);
            }
        }

        /// <summary>
        /// Same lookup through _inputIds, which skips loopback devices just as the names do.
        /// </summary>
        private void InputBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DeviceSelectChangedEvent != null)
            {
                var deviceId = _inputIds[InputBox.SelectedIndex];
                DeviceSelectChangedEvent(DeviceType.Intput, deviceId);
            }
        }

        /// <summary>
        /// Same lookup through _outputIds, reported as an output change.
        /// </summary>
        private void OutputBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DeviceSelectChangedEvent != null)
            {
                var deviceId = _outputIds[OutputBox.SelectedIndex];
                DeviceSelectChangedEvent(DeviceType.Output, deviceId);
            }
        }

        /// <summary>
        /// Applied to the manager at once, without raising DeviceSelectChangedEvent.
        /// </summary>
        private void RenderModeBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            JCManager.Shared().RenderByZmf = RenderModeBox.SelectedIndex == 0;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
