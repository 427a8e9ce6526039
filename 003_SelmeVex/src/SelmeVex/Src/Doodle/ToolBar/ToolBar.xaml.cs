/*
 * Code-behind for a floating doodle toolbar that drives the DoodleControl assigned to DoodleView.
 * Popup events write pen, text and shape settings onto DoodleView. SetAnnotation is where clicks
 * and visibility changes set the drawing mode, raise AnnotationChangedEvent and sync the toggle
 * buttons. Showing the toolbar switches to free-line drawing and hooks
 * DoodleView.ChangeAllTextBoxEdit, and hiding it switches to None. Save captures the screen area
 * of the window that holds DoodleView into an image file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace SelmeVex.Src.Doodle.ToolBar
{
    public partial class ToolBar
    {
        public delegate void AnnotationChange(DoodleControl.AnnotationModes s);

        //用于外部监听改变涂鸦属性的事件类
        public event AnnotationChange AnnotationChangedEvent;

        /// <summary>
        /// Must be set before the toolbar is shown. The visibility handler, SetAnnotation and the
        /// click handlers use it without a null check, while the thickness, pen color, graphics and
        /// size setters skip silently when it is null.
        /// </summary>
        public DoodleControl DoodleView { get; set; }
        /// <summary>
        /// Kept in step by SetFontsSize; a value missing from the size list gives the combo box
        /// index -1.
        /// </summary>
        public double CurrentFontSize = 18;
        /// <summary>
        /// The last shape mode chosen; SetAnnotation updates it only for modes at or after
        /// Rectangle, so Graphics_Click restores the previous shape.
        /// </summary>
        DoodleControl.AnnotationModes CurrentGraphics = DoodleControl.AnnotationModes.Rectangle;

        /// <summary>
        /// 鼠标左键拖动
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            var p = e.GetPosition(bTop);
            // Only a press that falls inside bTop's bounds starts a window drag.
            if (e.LeftButton == MouseButtonState.Pressed && p.X >= 0 && p.X < bTop.ActualWidth && p.Y >= 0 && p.Y < bTop.ActualHeight)
            {
                DragMove();
            }
        }

        public ToolBar()
        {
            InitializeComponent();
            WindowStartupLocation = WindowStartupLocation.Manual;
            IsVisibleChanged += ToolbarvisibleChanged;

            PenSettingBtn.IsChecked = true;
            PenPopupView.Tough += SetTough;
            PenPopupView.Color += SetBrushColor;

            // Closing the clear popup unchecks its button so the toggle matches the popup.
            ClearPopupView.IsVisibleChanged += (sender, e) =>
            {
                if (e.NewValue.Equals(false))
                {
                    ClearBtn.IsChecked = false;
                }
            };
            ClearPopupView.Clear += SetClear;
            TextStylePopupView.IsVisibleChanged += (sender, e) =>
            {
                if (!e.NewValue.Equals(false))
                {
                    var sizeList = new List<Double> { 12, 14, 18, 24, 36, 48, 56, 72 };
                    // For example, size 18 selects index 2 in the fixed list.
                    TextStylePopupView.TextComboBox.SelectedIndex = sizeList.IndexOf(CurrentFontSize);
                }
            };
            TextStylePopupView.Styles += SetFontsStyle;

            //字体设置
            TextStylePopupView.FontsSize += SetFontsSize;
            TextStylePopupView.Color += SetFontsColor;
            GraphicsPopupView.Graphics += SetAnnotation;
            GraphicsPopupView.Tough += SetGraphicsThickness;
            GraphicsPopupView.Color += SetGraphicsColor;
        }

        void ToolbarvisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs on both show and hide, so any text box being edited loses focus either way.
            DoodleView.CancelCurrentTextBoxFocus();

            if (e.NewValue.Equals(false))
            {
                SetAnnotation(DoodleControl.AnnotationModes.None);
                return;
            }
            SetAnnotation(DoodleControl.AnnotationModes.PaintAnyLine);

            //当涂鸦属性改变后所有文本框涂鸦自动退出编辑状态
            AnnotationChangedEvent -= DoodleView.ChangeAllTextBoxEdit;
            AnnotationChangedEvent += DoodleView.ChangeAllTextBoxEdit;

            PenSettingBtn.IsChecked = true;
        }
        //关闭涂鸦工具条
        void Close_Click(object sender, RoutedEventArgs e)
        {
            Visibility = Visibility.Collapsed;
        }
        void MouseBtn_Click(object sender, RoutedEventArgs e)
        {
            SetAnnotation(DoodleControl.AnnotationModes.None);
            DoodleView.CancelCurrentTextBoxFocus();
        }

        private void Pen_Click(object sender, RoutedEventArgs e)
        {
            if (!PenSettingPopup.IsOpen)
            {
                PenSettingPopup.IsOpen = true;
            }
            SetAnnotation(DoodleControl.AnnotationModes.PaintAnyLine);
            DoodleView.CancelCurrentTextBoxFocus();
        }

        void AddText_Click(object sender, RoutedEventArgs e)
        {
            if (!TextStylePopup.IsOpen)
            {
                TextStylePopup.IsOpen = true;
            }
            SetAnnotation(DoodleControl.AnnotationModes.AddText);
            DoodleView.CancelCurrentTextBoxFocus();
        }

        void Graphics_Click(object sender, RoutedEventArgs e)
        {
            if (!GraphicsPopup.IsOpen)
            {
                GraphicsPopup.IsOpen = true;
            }
            SetAnnotation(CurrentGraphics);
            DoodleView.CancelCurrentTextBoxFocus();
        }

        /// <summary>
        /// Only drops text box focus and leaves the annotation mode unchanged.
        /// </summary>
        void Eraser_Click(object sender, RoutedEventArgs e)
        {
            DoodleView.CancelCurrentTextBoxFocus();
        }

        //撤销
        void Undo_Click(object sender, RoutedEventArgs e)
        {
            DoodleView.Undo();
            DoodleView.CancelCurrentTextBoxFocus();
        }

        void TextClear_Click(object sender, RoutedEventArgs e)
        {
            if (!ClearPopup.IsOpen)
            {
                ClearPopup.IsOpen = true;
            }
            DoodleView.CancelCurrentTextBoxFocus();
        }
        //设置粗细
        void SetTough(double s)
        {
            if (DoodleView != null)
            {
                DoodleView.CurrentBrushThickness = s;
            }
        }
        //设置画笔颜色
        void SetBrushColor(string color)
        {
            if (DoodleView != null)
            {
                // ColorConverter accepts color names or hex strings such as "#FF0000"; a string it
                // can't parse throws.
                DoodleView.CurrentBrushColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(color);
            }
        }
        //设置清除画笔批注
        //画布上只有自己的批注（这里不绘制收到的涂鸦），清除他人的批注时不清除
        void SetClear(string s)
        {
            // Any value other than TextClearView.CleanOthresAnnotation calls CleanScreen(true).
            if (s != TextClearView.CleanOthresAnnotation)
                DoodleView.CleanScreen(true);
        }
        //设置文字颜色
        void SetFontsColor(string color)
        {
            if (!string.IsNullOrEmpty(color))
            {
                DoodleView.CurrentFontColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(color);
            }
        }

        void SetFontsStyle(string s)
        {
            if (s.Equals("Italic"))
            {
                // IsChecked is a nullable bool, so the cast throws if the toggle is indeterminate.
                DoodleView.IsItalic = (bool)TextStylePopupView.ItalicBtn.IsChecked;
                return;
            }
            if (s.Equals("Bold"))
            {
                DoodleView.IsBold = (bool)TextStylePopupView.BoldBtn.IsChecked;
            }
        }
        void SetFontsSize(double s)
        {
            if (DoodleView != null)
            {
                CurrentFontSize = DoodleView.CurrentFontSize = s;
            }
        }

        void SetAnnotation(DoodleControl.AnnotationModes s)
        {
            // The mode is set before the event is raised, so listeners read the new value from
            // DoodleView.
            DoodleView.AnnotationMode = s;

            if (AnnotationChangedEvent != null)
            {
                AnnotationChangedEvent(DoodleView.AnnotationMode);
            }
            MouseBtn.IsChecked = s == DoodleControl.AnnotationModes.None;
            PenSettingBtn.IsChecked = s == DoodleControl.AnnotationModes.PaintAnyLine;
            TextBtn.IsChecked = s == DoodleControl.AnnotationModes.AddText;
            // This relies on enum order, with every shape mode at or after Rectangle, e.g.
            // PaintAnyLine checks only PenSettingBtn and leaves CurrentGraphics unchanged.
            GraphicsBtn.IsChecked = s >= DoodleControl.AnnotationModes.Rectangle;
            CurrentGraphics = s >= DoodleControl.AnnotationModes.Rectangle ? s : CurrentGraphics;
        }

        void SetGraphicsThickness(double s)
        {
            if (DoodleView != null)
            {
                DoodleView.CurrentGraphicsThickness = s;
            }
        }

        void SetGraphicsColor(string color)
        {
            if (DoodleView != null)
            {
                DoodleView.CurrentGraphicsColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(color);
            }
        }

        // 截图
        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            DoodleView.CancelCurrentTextBoxFocus();
            // The default file name is the prefix plus a yyyyMMddHHmmss timestamp in local time.
            var newFileSfd = new SaveFileDialog { Title = "保存涂鸦", Filter = "Png Image|*.png|Jpeg Image|*.jpg|Bitmap Image|*.bmp", FileName = string.Format("涂鸦{0}", DateTime.Now.ToLocalTime().ToString("yyyyMMddHHmmss")) };
            using (var dg = newFileSfd)
            {
                if (dg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.Threading.Thread.Sleep(200);
                    // M11 and M22 scale WPF units to device pixels, e.g. at 1.5 scale a window at
                    // Left 100 and 800 wide gives left 150 and width 1200; the int casts truncate.
                    var dpi = PresentationSource.FromVisual(this).CompositionTarget.TransformToDevice;
                    var windowWithDrawing = GetWindow(DoodleView);
                    int left = (int)((windowWithDrawing.Left) * dpi.M11);
                    int top = (int)((windowWithDrawing.Top) * dpi.M22);
                    int width = (int)((windowWithDrawing.ActualWidth) * dpi.M11);
                    int height = (int)((windowWithDrawing.ActualHeight) * dpi.M22);
                    using(var bitMap = new Bitmap(width, height))
                    {
                        using(Graphics g = Graphics.FromImage(bitMap))
                        {
                            // CopyFromScreen copies what is on screen right now, so any window
                            // over that area, this toolbar included, is in the image.
                            g.CopyFromScreen(left, top, 0, 0, bitMap.Size);
                            // FilterIndex is 1-based: 2 saves Jpeg, 3 saves Bmp, and any other
                            // value saves Png, whatever extension the file name has.
                            bitMap.Save(dg.FileName, dg.FilterIndex == 2 ? System.Drawing.Imaging.ImageFormat.Jpeg : dg.FilterIndex == 3 ? System.Drawing.Imaging.ImageFormat.Bmp : System.Drawing.Imaging.ImageFormat.Png);
                        }
                    }
                }
            }
        }

        private void StackPanel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The window height tracks the button stack plus 40, so it resizes whenever the stack
            // does.
            Height = BtnStackPanel.ActualHeight + 40;
        }
    }
}
