/*
 * Lists the cameras, microphones and speakers that JCManager reports in three combo boxes,
 * preselects the current default of each, and offers a choice between hardware and software
 * rendering. For each device box, the constructor builds the display names and, in the same order,
 * a private list of device ids. A box's SelectedIndex is therefore also an index into its id list.
 * Selection handlers are attached only after every box is filled, and they turn a user's pick into
 * a DeviceSelectChangedEvent carrying the device type and id, or into a ChangeRenderModeAction
 * call. The window has no frame, so dragging and closing are handled here.
 */
using static JCSDK.JCMediaDevice;
using SelmeVex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PelleLin.Src.Conference.Main
{
    public partial class MediaDeviceWindow : Window
    {
        /// <summary>
        /// Raised with a device type and id when the user picks a camera, microphone or speaker,
        /// and only when at least one handler is subscribed.
        /// </summary>
        public event DeviceSelectChanged DeviceSelectChangedEvent;

        private ConferenceDataContext ViewModel;

        /// <summary>
        /// Called with true when the first entry (hardware rendering) is picked and with false for
        /// software rendering.
        /// </summary>
        public Action<bool> ChangeRenderModeAction;

        /// <summary>
        /// Device ids kept in the same order as the names shown in CameraBox, InputBox and
        /// OutputBox; each list stays empty when its box shows only the placeholder entry.
        /// </summary>
        List<string> _cameraIds = new List<string>();
        List<string> _inputIds = new List<string>();
        List<string> _outputIds = new List<string>();

        public MediaDeviceWindow(ConferenceDataContext viewModel)
        {
            InitializeComponent();
            Icon = (ImageSource)AppDefine.AppIcon;
            ViewModel = viewModel;

            // 摄像头
            List<JCMediaDeviceCamera> allDevice = JCManager.Shared().CameraDevices;
            // With no camera the box shows one disabled placeholder, so the user cannot make a
            // camera selection.
            if (allDevice.Count == 0)
            {
                CameraBox.SelectedIndex = 0;
                CameraBox.IsEnabled = false;
                CameraBox.ItemsSource = new string[] { Strings.NoCamera };
            }
            else
            {
                List<string> items = new List<string>(allDevice.Count);
                JCMediaDeviceCamera dc = JCManager.Shared().DefaultCamera();
                for (int i = 0; i < allDevice.Count; i++)
                {
                    JCMediaDeviceCamera device = allDevice[i];
                    _cameraIds.Add(device.cameraId);
                    items.Add(device.cameraName);

                    // No camera is skipped here, so the loop index i is also the item's position
                    // in the box.
                    if (dc.cameraId == device.cameraId)
                    {
                        CameraBox.SelectedIndex = i;
                    }
                }
                CameraBox.ItemsSource = items;
            }

            // 输入设备
            List<JCMediaDeviceInput> allInput = JCManager.Shared().MediaDevice.audioInputDevices;
            // Unlike the camera and speaker boxes, the empty case here depends on HasInputDevice
            // rather than on the list count.
            if (!JCManager.Shared().HasInputDevice)
            {
                InputBox.SelectedIndex = 0;
                InputBox.IsEnabled = false;
                InputBox.ItemsSource = new string[] { Strings.NoMicrophone };
            }
            else
            {
                List<string> items = new List<string>(allInput.Count);
                JCMediaDeviceInput ic = JCManager.Shared().DefaultInput();
                for (int i = 0; i < allInput.Count; i++)
                {
                    JCMediaDeviceInput device = allInput[i];
                    // The loopback input is left out of both lists, so positions in the box no
                    // longer match positions in allInput.
                    if (device.inputId == JCManager.InputLoopback)
                    {
                        continue;
                    }
                    if (device.inputId == JCManager.InputDefault)
                    {
                        device.inputName = Strings.SameAsSystem;
                    }
                    _inputIds.Add(device.inputId);
                    items.Add(device.inputName);
                    if (ic.inputId == device.inputId)
                    {
                        // Uses the position just added rather than i because of the skipped
                        // loopback entry; for example, with loopback at index 0 and the default
                        // microphone at index 2, item 1 is selected.
                        InputBox.SelectedIndex = items.Count - 1;
                    }
                }
                InputBox.ItemsSource = items;
            }

            // 输出设备
            List<JCMediaDeviceOutput> allOutput = JCManager.Shared().MediaDevice.audioOutputDevices;
            if (allOutput.Count == 0)
            {
                OutputBox.SelectedIndex = 0;
                OutputBox.IsEnabled = false;
                OutputBox.ItemsSource = new string[] { Strings.NoSpeaker };
            }
            else
            {
                List<string> items = new List<string>(allOutput.Count);
                JCMediaDeviceOutput oc = JCManager.Shared().DefaultOutput();
                for (int i = 0; i < allOutput.Count; i++)
                {
                    JCMediaDeviceOutput device = allOutput[i];
                    // The system default output is shown under the same label as the default
                    // microphone.
                    if (device.outputId == "default")
                    {
                        device.outputName = Strings.SameAsSystem;
                    }
                    _outputIds.Add(device.outputId);
                    items.Add(device.outputName);
                    if (oc.outputId == device.outputId)
                    {
                        OutputBox.SelectedIndex = i;
                    }
                }
                OutputBox.ItemsSource = items;
            }

            // 渲染模式
            List<string> renderItems = new List<string>()
            {
                Strings.HardwareRender,
                Strings.SoftwareRender,
            };
            RenderModeBox.ItemsSource = renderItems;
            // Index 0 is hardware rendering, so RenderByZmf being true selects it;
            // RenderModeBox_SelectionChanged applies the same mapping in reverse.
            RenderModeBox.SelectedIndex = JCManager.Shared().RenderByZmf ? 0 : 1;
            
            // 注册事件
            CameraBox.SelectionChanged += CameraBox_SelectionChanged;
            InputBox.SelectionChanged += InputBox_SelectionChanged;
            OutputBox.SelectionChanged += OutputBox_SelectionChanged;
            RenderModeBox.SelectionChanged += RenderModeBox_SelectionChanged;
        }

        /// <summary>
        /// The window style is None, so a left-button press anywhere on the window starts DragMove
        /// to let the user move it.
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

        private void CameraBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DeviceSelectChangedEvent != null)
            {
                // SelectedIndex doubles as an index into _cameraIds because both were filled in
                // the same order.
                string cameraId = _cameraIds[CameraBox.SelectedIndex];
                DeviceSelectChangedEvent(DeviceType.Camera, cameraId);
            }
        }

        private void InputBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DeviceSelectChangedEvent != null)
            {
                // Maps through _inputIds, which skips the loopback entry in the same way the box
                // does.
                string inputId = _inputIds[InputBox.SelectedIndex];
                DeviceSelectChangedEvent(DeviceType.Intput, inputId);
            }
        }

        private void OutputBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DeviceSelectChangedEvent != null)
            {
                string outputId = _outputIds[OutputBox.SelectedIndex];
                DeviceSelectChangedEvent(DeviceType.Output, outputId);
            }
        }

        private void RenderModeBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ChangeRenderModeAction?.Invoke(RenderModeBox.SelectedIndex == 0);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
