/*
 * A base window that takes a shared style from application resources and, on every render,
 * re-sizes and re-positions itself from the template's MessageBorder. When IsNeedBackground is set
 * and there is a visible owner, it covers the owner, growing and centering if the content is
 * larger, and shows BackgroundBorder sized to the owner. Without the mask it sizes to the content
 * and centers on the owner. With no visible owner, SetLocationCenterScreen centers it on the
 * screen chosen by _screenIndex.
 */
using SelmeVex.Utils;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace SelmeVex.Src.CustomControls
{
    public class BaseShadowWindow : Window
    {
        /// <summary>
        /// When true and the owner is visible, the window stretches over the owner and shows
        /// BackgroundBorder as a mask; when false, the window is only as large as the content.
        /// </summary>
        public bool IsNeedBackground = false;
        /// <summary>
        /// Index into System.Windows.Forms.Screen.AllScreens, used only when there is no visible
        /// owner; an index at or past the screen count falls back to 0.
        /// </summary>
        protected int _screenIndex;
        public BaseShadowWindow()
        {
            InitializeStyle();
        }

        private void InitializeStyle()
        {
            // The style is set in the constructor, so every instance gets it before it is shown.
            Style dsStyle = (Style)Application.Current.Resources["BaseShadowWindowStyle"];
            Style = dsStyle;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // FindName with this as the templated parent resolves named parts of this window's own
            // applied template; the layout below is recomputed on every render pass.
            ControlTemplate controlTemplate = (ControlTemplate)Application.Current.Resources["BaseShadowWindowControlTemplate"];
            System.Windows.Controls.Border messageBorder = (System.Windows.Controls.Border)controlTemplate.FindName("MessageBorder", this);
            // Adds 40 to each dimension, e.g. a 300x200 message border gives a 340x240 target
            // size.
            double height = messageBorder.ActualHeight + 40;
            double width = messageBorder.ActualWidth + 40;
            System.Windows.Controls.Border backgroundBorder = (System.Windows.Controls.Border)controlTemplate.FindName("BackgroundBorder", this);
            Window relativeWindow = null;
            if (Owner != null)
            {
                relativeWindow = Owner;
            }
            if (IsNeedBackground)//父窗体背景为遮罩
            {
                if (relativeWindow != null && relativeWindow.IsVisible)
                {
                    // A taller owner gives its height and top to the window; otherwise the window
                    // keeps the content height and moves up by half the excess, e.g. owner Top
                    // 100, height 200, content 240 gives Top 100 - 20 = 80.
                    if (relativeWindow.ActualHeight >= height)
                    {
                        this.Height = relativeWindow.ActualHeight;
                        this.Top = relativeWindow.Top;

                    }
                    else
                    {
                        this.Height = height;
                        this.Top = relativeWindow.Top - (height - relativeWindow.ActualHeight) / 2;
                    }
                    if (relativeWindow.ActualWidth >= width)
                    {
                        this.Left = relativeWindow.Left;
                        this.Width = relativeWindow.ActualWidth;
                    }
                    else
                    {
                        this.Width = width;
                        this.Left = relativeWindow.Left - (width - relativeWindow.ActualWidth) / 2;
                    }
                    // With a maximized owner, the window is placed at 0,0 and the offsets computed
                    // above are discarded.
                    if (relativeWindow.WindowState == WindowState.Maximized)
                    {
                        Top = 0;
                        Left = 0;
                    }
                    // The mask is inset by twice the blur radius on each axis, e.g. an 800x600
                    // owner with BlurRadius 10 gives a 780x580 border.
                    Effect backgroundEffect = relativeWindow.Effect;
                    if (backgroundEffect != null)
                    {
                        backgroundBorder.Height = relativeWindow.ActualHeight - 2 * ((DropShadowEffect)backgroundEffect).BlurRadius;
                        backgroundBorder.Width = relativeWindow.ActualWidth - 2 * ((DropShadowEffect)backgroundEffect).BlurRadius;
                    }
                    else
                    {
                        backgroundBorder.Height = relativeWindow.ActualHeight;
                        backgroundBorder.Width = relativeWindow.ActualWidth;
                    }
                    backgroundBorder.Visibility = Visibility.Visible;
                }
                else//没有父窗体，居中显示
                {
                    SetLocationCenterScreen(this, _screenIndex, height, width);
                }
            }
            else//父窗体背景非遮罩
            {
                this.Height = height;
                this.Width = width;
                if (relativeWindow != null && relativeWindow.IsVisible)
                {
                    if (relativeWindow.WindowState == WindowState.Maximized)
                    {
                        // Centers on the owner, e.g. owner Top 100, height 600 and window height
                        // 240 gives Top 100 + 180 = 280; a maximized owner uses 0 as its origin.
                        this.Top = (relativeWindow.ActualHeight - height) / 2;
                        this.Left = (relativeWindow.ActualWidth - width) / 2;
                    }
                    else
                    {
                        this.Top = relativeWindow.Top + (relativeWindow.ActualHeight - height) / 2;
                        this.Left = relativeWindow.Left + (relativeWindow.ActualWidth - width) / 2;
                    }
                    this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }
                else//没有父窗体，居中显示
                {
                    SetLocationCenterScreen(this, _screenIndex, height, width);
                }
            }
        }

        /// <summary>
        /// 把窗口设置到屏幕中央
        /// </summary>
        /// <param name="window">窗口</param>
        /// <param name="screenIndex">窗口在第几个屏幕中心显示</param>
        /// <param name="height">窗口高度</param>
        /// <param name="width">窗口宽度</param>
        void SetLocationCenterScreen(BaseShadowWindow window, int screenIndex, double height, double width)
        {
            if (null == window)
            {
                return;
            }
            window.Height = height;
            window.Width = width;
            // Topmost is set only on this no-owner path.
            window.Topmost = true;
            double dPrimaryScreenWidth = WindowsApi.PrimaryScreenWidth();
            double windowPrimaryScreenWidth = System.Windows.SystemParameters.PrimaryScreenWidth;
            if (screenIndex >= System.Windows.Forms.Screen.AllScreens.Count())
            {
                screenIndex = 0;
            }
            System.Drawing.Rectangle rect = System.Windows.Forms.Screen.AllScreens[screenIndex].Bounds;
            // Screen bounds are scaled by SystemParameters.PrimaryScreenWidth /
            // WindowsApi.PrimaryScreenWidth() before centering, e.g. a ratio of 2/3 with X 2880
            // and width 2880 gives Left 1920 + (1920 - width) / 2; Top uses the same width-based
            // ratio.
            window.Left =  rect.X * windowPrimaryScreenWidth / dPrimaryScreenWidth + (rect.Width * windowPrimaryScreenWidth / dPrimaryScreenWidth - width) / 2;
            window.Top = rect.Y*windowPrimaryScreenWidth/dPrimaryScreenWidth + (rect.Height*windowPrimaryScreenWidth/dPrimaryScreenWidth - height) / 2;
        }
    }
}
