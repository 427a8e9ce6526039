/*
 * Drives the video settings panel: a camera picker, a hardware-rendering toggle, an aspect-ratio
 * choice and a local camera preview. Each time the panel becomes visible, it refreshes the camera
 * list, rebuilds the picker and starts the preview; when hidden, it stops rendering. _cameraIds
 * mirrors the picker's items by index, which both the picker handler and the shared settings'
 * DeviceChanged event use to map between positions and camera ids. The preview is only reshaped
 * when no meeting is running, cropping to a square for 1:1 or stretching for 16:9.
 */
using JCSDK;
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Meeting;
using SelmeVex.Src.Meeting.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
namespace SelmeVex.Src.Settings
{
  /// <summary>
  /// VideoSetting.xaml 的交互逻辑
  /// </summary>
  public partial class VideoSetting : UserControl
    {
        /// <summary>
        /// Created the first time the panel becomes visible and reused on later showings.
        /// </summary>
        MemberVideoView myview;
        /// <summary>
        /// Camera ids in the same order as the picker's names, so a picker index is also an index
        /// here.
        /// </summary>
        List<string> _cameraIds = new List<string>();
        public VideoSetting()
        {
            InitializeComponent();
            IsVisibleChanged += VideoSetting_IsVisibleChanged;
            JMSetting.Shard().DeviceChanged += VideoSetting_DeviceChanged;
            // The initial state is set before the Checked and Unchecked handlers are attached, so
            // loading it does not write the setting back or touch the preview.
            IsHardWareBtn.IsChecked = JCManager.Shared().RenderByZmf;

            IsHardWareBtn.Checked += IsHardWareBtn_Checked;
            // One handler serves both events; it reads IsChecked rather than which event fired.
            IsHardWareBtn.Unchecked += IsHardWareBtn_Checked;

            JMSetting.JMSettingAspectRatio ratio = JMSetting.Shard().AspectRatio;
            // Any ratio other than 16:9 selects the 1:1 button.
            switch (ratio)
            {
                case JMSetting.JMSettingAspectRatio.Width16Height9:
                    this.sixteenToNineBtn.IsChecked = true;
                    break;
                default:
                    this.oneToOneBtn.IsChecked = true;
                    break;
            }
        }

        void VideoSetting_DeviceChanged(DeviceType type, string deviceId)
        {
            switch (type)
            {
                case DeviceType.Camera:
                    {
                        // IndexOf gives -1 for an id not in the current list, which clears the
                        // selection; camera_SelectionChanged then returns early on that index.
                        this.cameraComboBox.SelectedIndex = _cameraIds.IndexOf(deviceId);
                        break;
                    }
                  
                default:
                    break;
            }
        }

        void IsHardWareBtn_Checked(object sender, RoutedEventArgs e)
        {
     
            JCManager.Shared().RenderByZmf = IsHardWareBtn.IsChecked.Value;

            if (!JMMeetingManager.Shared.InMeeting())
            {
                // Square crop: the grid is as wide as the view is tall, and the border keeps the
                // full view width, centered, so ClipToBounds trims equal strips from both sides. A
                // 460x260 view keeps its middle 260 pixels, dropping 100 on each side.
                if (JMSetting.Shard().AspectRatio == JMSetting.JMSettingAspectRatio.Width1Height1)
                {
                    myview.mainGrid.Width = myview.ActualHeight;
                    myview.mainGrid.ClipToBounds = true;
                    (myview.mainGrid.Children[0] as Border).Width = myview.ActualWidth;
                    (myview.mainGrid.Children[0] as Border).HorizontalAlignment = HorizontalAlignment.Center;
                }
                else
                {
                    // NaN width lets both elements size to their container, undoing the crop.
                    myview.mainGrid.Width = double.NaN;
                    (myview.mainGrid.Children[0] as Border).Width = Double.NaN;
                    (myview.mainGrid.Children[0] as Border).HorizontalAlignment = HorizontalAlignment.Stretch;
                }
            }

        }

        void VideoSetting_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the change to visible refreshes devices; the change to hidden stops the preview
            // below.
            if (e.NewValue.Equals(true))
            {
                JCManager.Shared().MediaDevice.RefreshCameraDevice((camers) =>
                {
                    // Stores the refreshed list on the manager so later lookups by id see the same
                    // cameras.
                    JCManager.Shared().CameraDevices = camers;
                    var list = camers;
                    if (list.Count == 0)
                    {
                        // With no cameras, the picker is disabled and shows a single placeholder
                        // entry, and _cameraIds keeps whatever it held before.
                        cameraComboBox.SelectedIndex = 0;
                        cameraComboBox.IsEnabled = false;
                        cameraComboBox.ItemsSource = new string[] { Strings.NoCamera };
                        MessageWindow.ShowWarningOnWindow(Window.GetWindow(this), Strings.NoCameraDescription,3);
                    }
                    else
                    {
                        cameraComboBox.IsEnabled = true;
                        List<string> cameraNames = new List<string>(list.Count);
                        // The camera in use decides which entry is preselected; if no id matches,
                        // the selection is left as it was.
                        JCMediaDevice.JCMediaDeviceCamera usedCamera = JCManager.Shared().DefaultCamera();
                        _cameraIds.Clear();
                        for (var i = 0; i < list.Count; ++i)
                        {
                            var camera = list[i];
                            _cameraIds.Add(camera.cameraId);
                            cameraNames.Add(camera.cameraName);
                            if (usedCamera.cameraId == camera.cameraId)
                            {
                                cameraComboBox.SelectedIndex = i;
                            }
                        }
                        cameraComboBox.ItemsSource = cameraNames;
                        // Detaching before attaching keeps exactly one subscription, even though
                        // this runs on every showing.
                        cameraComboBox.SelectionChanged -= camera_SelectionChanged;
                        cameraComboBox.SelectionChanged += camera_SelectionChanged;
                        
                        // If the camera is already running, only rendering starts; otherwise the
                        // camera is stopped and restarted on the default camera first.
                        if (JCManager.Shared().MediaDevice.cameraOpen)
                        {
                            myview.StartVideoRender(JCManager.Shared().DefaultCameraId);
                        }
                        else
                        {
                            JCManager.Shared().MediaDevice.stopCamera();
                            if (JCManager.Shared().MediaDevice.startCamera(JCManager.Shared().GetCamera(JCManager.Shared().DefaultCameraId)))
                            {
                                myview.StartVideoRender(JCManager.Shared().DefaultCameraId);
                            }
                            else
                            {
                                //提示打开摄像头失败
                                MessageWindow.ShowWarningOnWindow(Window.GetWindow(this), Strings.StartCameraFailedDescription,3);
                                // After a failed start, the warning is shown and the layout step
                                // below is skipped.
                                return;
                            }
                        }

                        if (!JMMeetingManager.Shared.InMeeting())
                        {
                            if (JMSetting.Shard().AspectRatio == JMSetting.JMSettingAspectRatio.Width16Height9)
                            {
                                myview.mainGrid.Width = double.NaN;
                                (myview.mainGrid.Children[0] as Border).Width = Double.NaN;
                                (myview.mainGrid.Children[0] as Border).HorizontalAlignment = HorizontalAlignment.Stretch;
                            }
                            else
                            {
                                // Fixed sizes give the same square crop as the 1:1 handlers: a
                                // 460-wide border centered in a 260-wide clipped grid.
                                myview.mainGrid.Width = 260;
                                myview.mainGrid.ClipToBounds = true;
                                (myview.mainGrid.Children[0] as Border).Width = 460;
                                (myview.mainGrid.Children[0] as Border).HorizontalAlignment = HorizontalAlignment.Center;
                            }
                        }
                    }
                });
                if (myview == null)
                {
               
                    myview = new MemberVideoView();
                    myCameraGrid.Children.Add(myview);
                    MemberViewModel model = new MemberViewModel();
                    // The model marks video and audio on and hides the poor-network indicator for
                    // the local preview.
                    model.VideoOn = true;
                    model.AudioOn = true;
                    model.PoorNetVisibility = Visibility.Collapsed;
                    model.DisplayName = JCAccountManager.Shared.Nickname;
                    model.IsVerified = true;
                    myview.tbName.Visibility = System.Windows.Visibility.Hidden;
                    myview.MaximizeImg();
                    myview.MemberModel = model;

                }
            }
            else if (myview != null)
            {

                // Stops rendering while the panel is hidden; the camera itself is not stopped
                // here.
                myview.StopVideoRender();

            }
        }

        void camera_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
           // Guards against -1 (no selection, or an id unknown to DeviceChanged) and against
           // indexes past the id list.
           if (cameraComboBox.SelectedIndex < 0 || cameraComboBox.SelectedIndex >= _cameraIds.Count)
           {
               return;
           }
           string anotherCamera = _cameraIds[cameraComboBox.SelectedIndex];
           
           // The shared setting is only changed when the pick differs from the current default, so
           // a selection set from that same camera sends no device change.
           if (anotherCamera != JCManager.Shared().DefaultCameraId)
           {
               JMSetting.Shard().DeviceSelectChanged(DeviceType.Camera, anotherCamera);
           }
            
            //change camera
            if (JCManager.Shared().MediaDevice.cameraOpen)
            { 
               // Restarts the preview with DefaultCameraId after the new pick has been passed to
               // the shared setting.
               myview.StartVideoRender(JCManager.Shared().DefaultCameraId);
            }
        }

        private void videoClarityTooltip_Loaded(object sender, RoutedEventArgs e)
        {
            // Centers the tooltip vertically on the image: a 20-pixel image and a 60-pixel tooltip
            // give an offset of -20.
            videoClarityTooltip.VerticalOffset = (videoClarityImg.ActualHeight - videoClarityTooltip.ActualHeight) / 2;
        }

        private void sixteenToNineBtn_Click(object sender, RoutedEventArgs e)
        {
            JMSetting.Shard().AspectRatio = JMSetting.JMSettingAspectRatio.Width16Height9;
            // The ratio change is announced through the same device-change path, with no device
            // id.
            JMSetting.Shard().DeviceSelectChanged(DeviceType.AspectRatio,null);
            
            if (!JMMeetingManager.Shared.InMeeting())
            {
                // Outside a meeting, the preview returns to the stretched 16:9 layout at once.
                myview.mainGrid.Width = double.NaN;
                (myview.mainGrid.Children[0] as Border).Width = Double.NaN;
                (myview.mainGrid.Children[0] as Border).HorizontalAlignment = HorizontalAlignment.Stretch;
            }

        }

        private void oneToOneBtn_Click(object sender, RoutedEventArgs e)
        {
            JMSetting.Shard().AspectRatio = JMSetting.JMSettingAspectRatio.Width1Height1;
            JMSetting.Shard().DeviceSelectChanged(DeviceType.AspectRatio, null);

            if (!JMMeetingManager.Shared.InMeeting())
            {
                 // Crops to a square from the view's current size, as IsHardWareBtn_Checked does.
                 myview.mainGrid.Width = myview.ActualHeight;
                    myview.mainGrid.ClipToBounds = true;
                    (myview.mainGrid.Children[0] as Border).Width = myview.ActualWidth;
                    (myview.mainGrid.Children[0] as Border).HorizontalAlignment = HorizontalAlignment.Center;
            }
        }
    }

}
