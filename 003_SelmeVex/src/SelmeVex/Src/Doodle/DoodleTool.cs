/*
 * Floating toolbar window that drives the DoodleControl in DoodleView. It forwards pen color,
 * thickness, eraser, text mode and clear-screen requests to that view, and it saves a screen
 * capture of the window that hosts the view. Color and thickness are picked in two popup windows,
 * Colorset and Fontsizeset, which are owned by this window and placed relative to it when they
 * open. Opening one popup closes the other. Both popups are closed when the toolbar is moved,
 * hidden or closed.
 */
using static JCSDK.Entity;
using SelmeVex.Src.Doodle.ToolBar;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SelmeVex.Src.Doodle
{
    /// <summary>
    /// DoodleTool.xaml 的交互逻辑
    /// </summary>
    public partial class DoodleTool : Window
    {
        /// <summary>
        /// These fields hold the open popup instances. Every place in this class that closes a
        /// popup also sets its field to null, and the toggle handlers use null to decide whether to
        /// open or close.
        /// </summary>
        private Colorset _colorset = null;
        private Fontsizeset _fontsizeset =null ;
        public PelleLin.Src.Conference.Doodle.DoodleControl DoodleView { get; set; }
        /// <summary>
        /// DragMove blocks until the mouse button is released, so comparing Top and Left before and
        /// after shows whether the window actually moved. Only a real move closes the popups, which
        /// would otherwise stay at their old position.
        /// </summary>
        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            var top = this.Top;

            var left = this.Left;
            base.OnMouseLeftButtonDown(e);
            DragMove();
            
            if (top != this.Top || left != this.Left)
            {
                if (_colorset != null)
                {
                    _colorset.Close();
                    _colorset = null;
                }
                if (_fontsizeset != null)
                {
                    _fontsizeset.Close();
                    _fontsizeset = null;
                }
            }

        }

        private Color _currentBrushColor = Colors.Red;
        public DoodleTool()
        {
            InitializeComponent();
        }

        private void spBtns_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Width = spBtns.ActualWidth;
        }

        private void BtnPenChange_Click(object sender, RoutedEventArgs e)
        {
            if (_colorset != null)
            {
                _colorset.Close();
                _colorset = null;
            }

            if (_fontsizeset == null)
            {
                // The popup goes 56 units above the toolbar. When the toolbar is within 100 units
                // of the screen top, the popup goes 40 units below it instead: Top 80 gives 120,
                // and Top 300 gives 244.
                var top = Top - 56;

                if (Top < 100)
                    top = Top + 40;
                // The slider starts at the view's current thickness, or at 0 when no view is
                // attached.
                var value = 0.0d;

                if(DoodleView!=null)
                {
                    value = DoodleView.CurrentBrushThickness;
                }

                _fontsizeset = new Fontsizeset(value);
                // However the popup is closed, this callback unchecks the thickness toggle.
                _fontsizeset.ClosedAction = new Action(() =>
                {
                    thicknessButton.IsChecked = false;
                });
                _fontsizeset.Owner = this;
                _fontsizeset.Top = top;
                _fontsizeset.Left = Left;
                // Leaving the popup applies the slider value. SetBrushThickness then closes the
                // popup, which fires ClosedAction in turn.
                _fontsizeset.MouseLeaveAction = new Action<double>((thickness) => {
                    SetBrushThickness(thickness);
                });
                _fontsizeset.Show();

            }
            else
            {
                _fontsizeset.Close();
                _fontsizeset = null;
            }
        }

        private void BtnColorChange_Click(object sender, RoutedEventArgs e)
        {

            // Choosing a color always leaves eraser mode, so the next stroke paints.
            if (DoodleView != null)
            {
                DoodleView.Eraser = false;
                eraserButton.IsChecked = false;
            }

            if (_fontsizeset != null)
            {
                _fontsizeset.Close();
                _fontsizeset = null;
            }

            if(_colorset==null)
            {
                // This uses the same placement rule as the thickness popup but 88 units above, so
                // Top 300 gives 212.
                var top = Top - 88;

                
                if (Top < 100)
                    top = Top + 40;

                _colorset = new Colorset();
                _colorset.Owner = this;
                _colorset.Top = top;
                _colorset.Left = Left;
                // A null or empty string only closes the popup and keeps the current color. Any
                // other string is parsed with ColorConverter and applied through the
                // CurrentBrushColor setter.
                _colorset.SelectColorAction += new Action<string>((color) => {
                    if (!string.IsNullOrEmpty(color))
                    {
                        CurrentBrushColor = (Color)ColorConverter.ConvertFromString(color);
                    }
                    if (_colorset != null)
                    {
                        _colorset.Close();
                        _colorset = null;
                    }

                });
                _colorset.Show();
            }
            else
            {
                _colorset.Close();
                _colorset = null;
            }
        }

        private void EraserButton_Click(object sender, RoutedEventArgs e)
        {
         

            if(DoodleView !=null)
            {
                DoodleView.Eraser = true;
            }
        }

        private void CleanScreen_click(object sender, RoutedEventArgs e)
        {
            if(DoodleView!=null)
            {
                DoodleView.CleanScreen();
            }
        }

        public Color CurrentBrushColor
        {
            get
            {
                return _currentBrushColor;
            }
            // The swatch on EllipseButton is updated even when no view is attached. DoodleView
            // receives the color only when it is set.
            set
            {
                _currentBrushColor = value;

                EllipseButton.Background = new SolidColorBrush(_currentBrushColor);

                if(DoodleView !=null)
                {
                    DoodleView.CurrentBrushColor = _currentBrushColor;
                }
            }
        }

        /// <summary>
        /// Applies the thickness to the view and then closes the thickness popup. It is called from
        /// the popup's mouse-leave callback.
        /// </summary>
        public void SetBrushThickness(double thickness)
        {
            if(DoodleView !=null)
            {
                DoodleView.CurrentBrushThickness = thickness;
            }
            if(_fontsizeset !=null)
            {
                _fontsizeset.Close();
                _fontsizeset = null;
            }
        }

        /// <summary>
        /// DoodleView must be set here, because AnnotationMode is written without a null check.
        /// Collapsing the window also raises Window_IsVisibleChanged, which then finds both popup
        /// fields already null.
        /// </summary>
        public void btnToolClose_Click(object sender, RoutedEventArgs e)
        {
            
            if (_colorset != null)
            {
                _colorset.Close();
                _colorset = null;
            }
            if (_fontsizeset != null)
            {
                _fontsizeset.Close();
                _fontsizeset = null;
            }
            textButton.IsChecked =false;
            DoodleView.AnnotationMode = DoodleControl.AnnotationModes.None;
            Visibility = Visibility.Collapsed;
        }

        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (Visibility != Visibility.Visible)
            {
                if (_colorset != null)
                {
                    _colorset.Close();
                    _colorset = null;
                }

                if (_fontsizeset != null)
                {
                    _fontsizeset.Close();
                    _fontsizeset = null;
                }

            }
        }

        private void Undo_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Switches between text entry and free drawing. From any mode other than AddText,
        /// including None or a shape mode, it switches to AddText. DoodleView must be set.
        /// </summary>
        private void TextButton_Click(object sender, RoutedEventArgs e)
        {
            if (DoodleView.AnnotationMode != DoodleControl.AnnotationModes.AddText)
            {
                DoodleView.AnnotationMode = DoodleControl.AnnotationModes.AddText;
            }
            else
            {
                DoodleView.AnnotationMode = DoodleControl.AnnotationModes.PaintAnyLine;
            }

        }

        private void MouseButton_Click(object sender, RoutedEventArgs e)
        {
        }

        public void DownloadButton_Click(object sender, RoutedEventArgs e)
        {
            using(var log = new System.Windows.Forms.SaveFileDialog())
            {
                log.Title = "保存涂鸦";
                // The default name is a fixed prefix plus the current local time in yyyyMMddHHmmss
                // form. The dialog appends the extension from the chosen filter.
                log.FileName = string.Format("涂鸦{0}",DateTime.Now.ToLocalTime().ToString("yyyyMMddHHmmss"));
                log.Filter = "Png Image|*.png|Jpeg Image|*.jpg|Bitmap Image|*.bmp";
                if (log.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (DoodleView == null)
                        return;

                    // CopyFromScreen copies whatever pixels are on screen at that moment, so this
                    // short pause gives the closed dialog time to disappear before the capture.
                    System.Threading.Thread.Sleep(100);
                    // WPF positions are in device-independent units, and M11 and M22 scale them to
                    // screen pixels. For example, at 150% scaling Left 100 becomes x 150 and
                    // ActualWidth 800 becomes 1200.
                    var dpiXY = PresentationSource.FromVisual(this).CompositionTarget.TransformToDevice;
                    var window = Window.GetWindow(DoodleView);
                    int x = (int)(window.Left * dpiXY.M11);
                    int y = (int)(window.Top * dpiXY.M22);
                    int width = (int)(window.ActualWidth * dpiXY.M11);
                    int height = (int)(window.ActualHeight * dpiXY.M22);

                    using (var image = new System.Drawing.Bitmap(width, height))
                    {
                        using (var g = System.Drawing.Graphics.FromImage(image))
                        {
                            // Captures the whole window that hosts DoodleView as it appears on
                            // screen, including anything overlapping it.
                            g.CopyFromScreen(x, y, 0, 0, image.Size);
                            var ext = System.IO.Path.GetExtension(log.FileName).ToLowerInvariant();
                            // The format follows the file extension: .jpg or .jpeg gives JPEG,
                            // .bmp gives BMP, and anything else gives PNG.
                            var format = (ext == ".jpg" || ext == ".jpeg") ? System.Drawing.Imaging.ImageFormat.Jpeg
                                : ext == ".bmp" ? System.Drawing.Imaging.ImageFormat.Bmp
                                : System.Drawing.Imaging.ImageFormat.Png;
                            image.Save(log.FileName, format);
                        }
                    }
                }

            }
          
        }

        private void ClearMy_Click(object sender, RoutedEventArgs e)
        {  
            DoodleView?.CleanScreen();
            popup.IsOpen = false;
        }

        private void ClearAll_Click(object sender, RoutedEventArgs e)
        {
            popup.IsOpen = false;
        }
    }
}
