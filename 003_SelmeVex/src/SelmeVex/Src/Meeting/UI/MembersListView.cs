/*
 * Shows one meeting member's video in a WPF tile, drawing it through one of two paths: a hardware
 * canvas from the media device painted with an ImageBrush, or a ZmfBitmap whose callbacks paint
 * frames into a Border. StartVideoRender picks the path from JCManager's RenderByZmf flag and
 * remembers the render id. A RenderModeChanged subscription then restarts the same id on the other
 * path. StopVideoRender tears both paths down and unsubscribes. For the local user's tile, camera
 * changes restart rendering with the default camera id. Hover shows the button bar, and button
 * clicks are forwarded through the public action fields.
 */
using SelmeVex.Src.CustomControls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows;
using System.Windows.Threading;
using System.Runtime.Remoting.Messaging;
using System.Windows.Controls;
using System.Windows.Input;
using JCSDK;
using Zenvato.Zmf;

namespace SelmeVex.Src.Meeting.UI
{
    public partial class MemberVideoView : UserControl, System.Windows.Markup.IComponentConnector
    {

        /// <summary>
        /// The button handlers invoke these with this view; while they are null, a click does
        /// nothing.
        /// </summary>
        public Action<MemberVideoView> BtnZoomClick;
        public Action<MemberVideoView> BtnMoreClick;

        /// <summary>
        /// Grid_MouseEnter calls this, and its result decides whether BtnMore is shown. With no
        /// subscriber, hovering never shows the button bar.
        /// </summary>
        public event ShowMoreButtonHandler ShowMoreButtonEvent;
        public MemberViewModel MemberModel
        {
            get
            {
                return _memberModel;
            }
            set
            {
                // DataContext is reassigned only when a different model is set, but the camera
                // subscription below is refreshed on every set.
                if (_memberModel != value)
                {
                    _memberModel = value;
                    this.DataContext = _memberModel;
                }
                // Detaching before the conditional attach means repeated sets add no second
                // ChangeCamera handler, and a model that is not the local user ends up detached.
                JCManager.Shared().CameraChanged -= ChangeCamera;
                if (_memberModel.IsMyself)
                {
                    JCManager.Shared().CameraChanged += ChangeCamera;
                }
            }
        }
        private MemberViewModel _memberModel;

        /// <summary>
        /// The last id passed to StartVideoRender, reused by RenderModeChanged to restart on the
        /// new path; StopVideoRender clears it.
        /// </summary>
        private string _renderId;
        /// <summary>
        /// Records whether RenderModeChanged is attached, so repeated StartVideoRender calls attach
        /// it once and StopVideoRender detaches it only if attached.
        /// </summary>
        private Boolean _addRenderModeChangedEvent = false;

        //硬件渲染
        private Border _hardwareRenderImage;
        private ImageBrush _hardwareImageBrush;
        private JCMediaDevice.JCMediaDeviceVideoCanvas _videoCanvas;

        //软件渲染
        private Border _softwareRenderImage;
        private ZmfBitmap _videoBitmap;

        public bool ZoomBtnSelected
        {
            get { return BtnZoom.IsSelected; }
            set { BtnZoom.IsSelected = value; }
        }
       
        /// <summary>
        /// When false, Grid_MouseLeave leaves the button bar visible.
        /// </summary>
        public bool HideBtn = true;

        public MemberVideoView()
        {
            InitializeComponent();
            // Unloaded detaches ChangeCamera, so Loaded reattaches it for the local user's tile
            // when the view enters the tree again; the detach first keeps it to one handler.
            Loaded += (s, e) =>
            {
                if (_memberModel != null && _memberModel.IsMyself)
                {
                    JCManager.Shared().CameraChanged -= ChangeCamera;
                    JCManager.Shared().CameraChanged += ChangeCamera;
                }
            };
            Unloaded += (s, e) => JCManager.Shared().CameraChanged -= ChangeCamera;
        }

        private void ChangeCamera()
        {
            // A camera change while the camera is closed leaves the current render untouched.
            if (JCManager.Shared().MediaDevice.cameraOpen)
            {
                StartVideoRender(JCManager.Shared().DefaultCameraId);
            }
        }

        public void StartVideoRender(string renderId)
        {
            // A null or empty id is ignored, so _renderId keeps its previous value.
            if (String.IsNullOrEmpty(renderId))
            {
                return;
            }
            _renderId = renderId;

            // Each start path first stops the other path, so at most one of the two Borders sits
            // in mainGrid.
            if (JCManager.Shared().RenderByZmf)
            {
                StartHardwareRender(renderId);
            }
            else
            {
                StartSoftwareRender(renderId);
            }

            if (!_addRenderModeChangedEvent)
            {
                _addRenderModeChangedEvent = true;
                JCManager.Shared().RenderModeChanged += RenderModeChanged;
            }
        }

        public void StopVideoRender()
        {
            _renderId = null;
            StopHardwareRender();
            StopSoftwareRender();

            if (_addRenderModeChangedEvent)
            {
                _addRenderModeChangedEvent = false;
                JCManager.Shared().RenderModeChanged -= RenderModeChanged;
            }
        }

        private void RenderModeChanged()
        {
            StartVideoRender(_renderId);
        }

        private void StartHardwareRender(string videoRenderId)
        {
            StopSoftwareRender();
            // An existing canvas is kept: the same source does nothing, and a different source is
            // swapped in with replace, keeping the Border and brush.
            if (_videoCanvas == null)
            {
                _videoCanvas = JCManager.Shared().MediaDevice.startVideo(videoRenderId, JCMediaDevice.JCMediaDeviceRenderMode.JCMediaDeviceVideoRenderModeHardware);
                // The Border and brush are built only when null; StopHardwareRender nulls all
                // three, so the next start rebuilds them for the new canvas.
                if (_hardwareRenderImage == null)
                {
                    _hardwareRenderImage = new System.Windows.Controls.Border();
                    _hardwareRenderImage.CornerRadius = new System.Windows.CornerRadius(10);
                    if (!mainGrid.Children.Contains(_hardwareRenderImage))
                    {
                        // Index 0 places the video behind the grid's other children, such as the
                        // buttons and img.
                        mainGrid.Children.Insert(0, _hardwareRenderImage);
                    }
                    if (_hardwareImageBrush == null)
                    {
                        _hardwareImageBrush = new ImageBrush(_videoCanvas.videoView);
                        _hardwareImageBrush.Stretch = Stretch.Uniform;
                        _hardwareRenderImage.Background = _hardwareImageBrush;
                    }
                }
            }
            else if (_videoCanvas.videoSource != videoRenderId)
            {
                _videoCanvas.replace(videoRenderId);
            }
        }

        private void StopHardwareRender()
        {
            if (_videoCanvas != null)
            {
                JCManager.Shared().MediaDevice.stopVideo(_videoCanvas);
                _videoCanvas = null;
            }
            if (_hardwareRenderImage != null)
            {
                if (mainGrid.Children.Contains(_hardwareRenderImage))
                {
                    mainGrid.Children.Remove(_hardwareRenderImage);
                }
                _hardwareRenderImage = null;
            }
            // The brush wraps the stopped canvas's view, so it is dropped with it.
            _hardwareImageBrush = null;
        }

        private void StartSoftwareRender(string videoRenderId)
        {
            StopHardwareRender();

            // A bitmap serves one render id: a different id disposes it and creates a new one
            // below, and the same id keeps the existing bitmap.
            if (_videoBitmap != null && _videoBitmap.RenderId != videoRenderId)
            {
                _videoBitmap.Dispose();
                _videoBitmap = null;
            }

            if (_softwareRenderImage == null)
            {
                _softwareRenderImage = new System.Windows.Controls.Border();
                _softwareRenderImage.CornerRadius = new System.Windows.CornerRadius(10);
                if (!mainGrid.Children.Contains(_softwareRenderImage))
                {
                    mainGrid.Children.Insert(0, _softwareRenderImage);
                }
            }
            if (_videoBitmap == null)
            {
                // The first callback receives a frame image with its size and rotation angle; the
                // second only updates the rotation.
                _videoBitmap = new ZmfBitmap(videoRenderId,
                    delegate(String renderId, ImageSource source, Int32 width, Int32 height, int angle)
                {
                    if (source != null && _softwareRenderImage != null)
                    {
                        ImageBrush imageBrush = new ImageBrush(source);
                        // Square frames are fitted whole; other frames fill the tile and are
                        // cropped, so a 640x480 frame in a square tile loses its sides.
                        if (width == height)
                        {
                            imageBrush.Stretch = Stretch.Uniform;
                        }
                        else
                        {
                            imageBrush.Stretch = Stretch.UniformToFill;
                        }

                        _softwareRenderImage.Background = imageBrush;
                        TransformGroup tg = new TransformGroup();
                        // Frames whose render id matches the current camera's id are mirrored
                        // horizontally; with no camera the id is compared with null and no mirror
                        // is applied.
                        if (renderId == JCManager.Shared().MediaDevice.camera?.cameraId)
                        {
                            ScaleTransform st = new ScaleTransform();
                            st.ScaleX = -1;
                            st.CenterX = _softwareRenderImage.ActualWidth / 2;
                            tg.Children.Add(st);
                        }
                        // The mirror is added before the rotation, so it is applied first.
                        tg.Children.Add(new RotateTransform(angle));
                        _softwareRenderImage.LayoutTransform = tg;
                    }
                },
                  delegate(String renderId, ImageSource source, Int32 width, Int32 height, int angle)
                  {
                      if (_softwareRenderImage != null)
                      {
                          // This replaces the whole transform with the rotation alone, so any
                          // mirror from the frame callback is dropped until the next frame.
                          _softwareRenderImage.LayoutTransform = new RotateTransform(angle);
                      }
                  });
            }
        }

        private void StopSoftwareRender()
        {
            if (_videoBitmap != null)
            {
                _videoBitmap.Dispose();
                _videoBitmap = null;
            }
            if (_softwareRenderImage != null)
            {
                if (mainGrid.Children.Contains(_softwareRenderImage))
                {
                    mainGrid.Children.Remove(_softwareRenderImage);
                }
                _softwareRenderImage = null;
            }
        }

        private void Grid_MouseEnter(object sender, MouseEventArgs e)
        {
            if (ShowMoreButtonEvent != null)
            {
                // If the subscriber returns false, the bar still appears but BtnMore is collapsed,
                // leaving only the zoom button.
                bool canZoom = ShowMoreButtonEvent(this);
                BtnMore.Visibility = canZoom ? Visibility.Visible : Visibility.Collapsed;
                BtnContainer.Visibility = Visibility.Visible;
            }
        }

        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            if (HideBtn)
            {
                BtnContainer.Visibility = Visibility.Collapsed;
            }
      
        }

        private void BtnZoom_Click(object sender, RoutedEventArgs e)
        {
            if (BtnZoomClick != null)
            {
                BtnZoomClick(this);
            }
        }

        private void BtnMore_Click(object sender, RoutedEventArgs e)
        {
            if (BtnMoreClick != null)
            {
                BtnMoreClick(this);
            }
        }

        public void MaximizeImg()
        {
            // 100 by 100 here against 44 by 44 in MinmizeImg; the two calls toggle img between
            // these sizes.
            img.Height = 100;
            img.Width = 100;
        }

        public void MinmizeImg()
        {
            img.Height = 44;
            img.Width = 44;
        }
    }
}
