/*
 * Shows one member as a tile with video at the back, the name at the bottom left, and an orange
 * focus frame. The constructor and UpdateUI resolve a render id from the model, then either stop
 * video or start the path that RenderByZmf selects. VideoLevelIndex and Dispose both go through
 * RequestVideo to change or drop the conference subscription, but only for remote joined members.
 */
using JCSDK;
using PelleLin.Src.Conference.Base.Model;
using SelmeVex;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Zenvato.Zmf;
using static JCSDK.JCConference;

namespace PelleLin.Src.Conference.Base.View
{
    /// <summary>
    /// 一个成员的视频窗口：有视频时渲染视频（RenderByZmf 时走硬件画布，否则走 ZmfBitmap），没有时只显示名字
    /// </summary>
    public class MeetingActorView : UserControl, IDisposable
    {
        public MeetingActorModel Actor { get; private set; }

        private readonly Grid _mainGrid = new Grid();
        private readonly Border _videoBorder = new Border();
        private readonly Border _focusBorder = new Border();
        private readonly TextBlock _nameText = new TextBlock();

        /// <summary>
        /// At most one of these fields is non-null at a time, because each start method stops the
        /// other path before it creates its own.
        /// </summary>
        private JCMediaDevice.JCMediaDeviceVideoCanvas _videoCanvas;
        private ZmfBitmap _videoBitmap;

        public MeetingActorView(MeetingActorModel actor)
        {
            Actor = actor;
            Background = Brushes.Black;
            _nameText.Foreground = Brushes.White;
            _nameText.Margin = new Thickness(8, 4, 8, 4);
            _nameText.HorizontalAlignment = HorizontalAlignment.Left;
            _nameText.VerticalAlignment = VerticalAlignment.Bottom;
            _focusBorder.BorderBrush = Brushes.Orange;
            // Zero thickness keeps the frame invisible until SetFocus(true) sets it to 2.
            _focusBorder.BorderThickness = new Thickness(0);
            // Child order sets the stacking: later children draw over earlier ones, so the name
            // sits over the video and the focus frame over both.
            _mainGrid.Children.Add(_videoBorder);
            _mainGrid.Children.Add(_nameText);
            _mainGrid.Children.Add(_focusBorder);
            Content = _mainGrid;
            // Starts in the main style, then tries to render at once, so a new tile shows video if
            // the member already has it.
            SetMain();
            UpdateUI();
        }

        /// <summary>
        /// 视频档位，即订阅远端视频时请求的 JCConferencePictureSize；本方和未入会成员不订阅
        /// </summary>
        public int VideoLevelIndex
        {
            set
            {
                // Write-only. The int is cast straight to JCConferencePictureSize, so it has to
                // use that enum's numeric values.
                RequestVideo((JCConferencePictureSize)value);
            }
        }

        public void SetFocus(bool focus)
        {
            _focusBorder.BorderThickness = new Thickness(focus ? 2 : 0);
        }

        /// <summary>
        /// 大画面和等分画面显示完整名字
        /// </summary>
        public void SetMain()
        {
            _nameText.FontSize = 14;
        }

        /// <summary>
        /// 列表布局右侧的小画面
        /// </summary>
        public void SetNotMain()
        {
            _nameText.FontSize = 11;
        }

        public void SetToMainView()
        {
            Margin = new Thickness(0);
        }

        public void SetToNormalView()
        {
            // With 1 pixel of margin on every side, two neighbouring normal tiles end up 2 pixels
            // apart.
            Margin = new Thickness(1);
        }

        /// <summary>
        /// 刷新名字，并按成员当前的视频状态开始或停止渲染
        /// </summary>
        public void UpdateUI()
        {
            // The name is set before the render check, so it updates even for members without
            // video.
            _nameText.Text = Actor.UserDisplayName;
            string renderId = GetRenderId();
            // An empty render id covers a closed local camera, a member not joined, or a remote
            // member with video off; in each case both paths stop.
            if (string.IsNullOrEmpty(renderId))
            {
                StopRender();
                return;
            }
            if (JCManager.Shared().RenderByZmf)
            {
                StartZmfRender();
            }
            else
            {
                StartRenderEx();
            }
        }

        /// <summary>
        /// 软件渲染
        /// </summary>
        public void StartRenderEx()
        {
            string renderId = GetRenderId();
            StopHardwareRender();
            // Example: the bitmap is for id "A" and the new id is "B", so the old bitmap is
            // disposed and a new one is made. If the id is still "A", the bitmap is kept and the
            // method returns at the next check.
            if (_videoBitmap != null && _videoBitmap.RenderId != renderId)
            {
                _videoBitmap.Dispose();
                _videoBitmap = null;
            }
            if (string.IsNullOrEmpty(renderId) || _videoBitmap != null)
            {
                return;
            }
            _videoBitmap = new ZmfBitmap(renderId,
                delegate (string id, ImageSource source, int width, int height, int angle)
                {
                    if (source != null)
                    {
                        _videoBorder.Background = new ImageBrush(source) { Stretch = Stretch.Uniform };
                        // A LayoutTransform, unlike a RenderTransform, takes part in layout, so at
                        // 90 or 270 degrees the tile's measured width and height swap.
                        _videoBorder.LayoutTransform = new RotateTransform(angle);
                    }
                },
                delegate (string id, ImageSource source, int width, int height, int angle)
                {
                    _videoBorder.LayoutTransform = new RotateTransform(angle);
                });
        }

        /// <summary>
        /// 硬件渲染
        /// </summary>
        public void StartZmfRender()
        {
            string renderId = GetRenderId();
            StopSoftwareRender();
            if (string.IsNullOrEmpty(renderId))
            {
                return;
            }
            // The canvas is created only once. A later id change goes through replace, which keeps
            // the same canvas and the ImageBrush already bound to its videoView.
            if (_videoCanvas == null)
            {
                _videoCanvas = JCManager.Shared().MediaDevice.startVideo(renderId, JCMediaDevice.JCMediaDeviceRenderMode.JCMediaDeviceVideoRenderModeHardware);
                _videoBorder.Background = new ImageBrush(_videoCanvas.videoView) { Stretch = Stretch.Uniform };
            }
            else if (_videoCanvas.videoSource != renderId)
            {
                _videoCanvas.replace(renderId);
            }
        }

        public void Dispose()
        {
            // Rendering stops first. Then the subscription is dropped by requesting None, which
            // does nothing for local or not-joined members.
            StopRender();
            RequestVideo(JCConferencePictureSize.None);
        }

        /// <summary>
        /// 本方用当前摄像头，远端用成员的渲染 id；没有视频时为空
        /// </summary>
        private string GetRenderId()
        {
            if (Actor.IsLocal)
            {
                return JCManager.Shared().MediaDevice.cameraOpen ? JCManager.Shared().DefaultCameraId : null;
            }
            // IsJoined is false when Participant is null, so this IsVideo read cannot reach a null
            // Participant.
            if (Actor.IsJoined && Actor.Participant.IsVideo)
            {
                return Actor.Participant.RenderId;
            }
            return null;
        }

        private void RequestVideo(JCConferencePictureSize size)
        {
            if (Actor.IsLocal || !Actor.IsJoined)
            {
                return;
            }
            JCConference conference = PelleLin.Src.Conference.JCConfManager.Shared.Conference;
            if (conference != null)
            {
                conference.RequestVideo(Actor.UserID, size);
            }
        }

        private void StopRender()
        {
            StopHardwareRender();
            StopSoftwareRender();
        }

        private void StopHardwareRender()
        {
            if (_videoCanvas != null)
            {
                JCManager.Shared().MediaDevice.stopVideo(_videoCanvas);
                _videoCanvas = null;
                // Clearing the background removes the last frame, leaving the black tile with only
                // the name.
                _videoBorder.Background = null;
            }
        }

        private void StopSoftwareRender()
        {
            if (_videoBitmap != null)
            {
                _videoBitmap.Dispose();
                _videoBitmap = null;
                _videoBorder.Background = null;
            }
        }
    }
}
