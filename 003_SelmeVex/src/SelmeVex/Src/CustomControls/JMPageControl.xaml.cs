/*
 * Draws a row of round page-indicator dots and paints the dot for the selected page white. Setting
 * DotCount adds or removes dots through LayoutDot, and setting SelectedIndex repaints the dots
 * already shown. Both paths decide which dot is white.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SelmeVex.Src.CustomControls
{
    /// <summary>
    /// JMPageControl.xaml 的交互逻辑
    /// 用来处理翻页的小圆点控件
    /// </summary>
    public partial class JMPageControl : UserControl
    {
        /// <summary>
        /// Used as width, height and corner radius, so each dot is a circle 8 units across.
        /// </summary>
        private const int DotLength = 8;

        public JMPageControl()
        {
            InitializeComponent();
        }

        private System.Windows.Media.SolidColorBrush DotDefaultBackgound = new System.Windows.Media.SolidColorBrush(
            (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#73B3B3B3"));
        private int _dotCount = 2;
        public int DotCount
        {
            get { return _dotCount; }
            set
            {
                // Zero, negative and unchanged counts are ignored, so the dots are rebuilt only on
                // a real change.
                if (value > 0 && _dotCount != value)
                {
                    _dotCount = value;
                    LayoutDot(_dotCount);
                }
            }
        }

        private int _selectedIndex = 0;
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                // Out-of-range or unchanged indexes are ignored. Otherwise every dot is repainted:
                // white for the selected one, grey for the rest.
                if (value >= 0 && value < DotCount && _selectedIndex != value)
                {
                    _selectedIndex = value;
                    for (int i = 0; i < DotContainer.Children.Count; i++)
                    {
                        var dot = (Border)DotContainer.Children[i];
                        dot.Background = _selectedIndex == i ? System.Windows.Media.Brushes.White : DotDefaultBackgound;
                    }
                }
            }
        }

        private void LayoutDot(int dotCount)
        {
            if (dotCount < 0)
            {
                return;
            }

            // Existing dots are kept. Going from 5 to 3 removes the last two, and going from 3 to
            // 5 appends two new ones.
            var originalCount = DotContainer.Children.Count;
            if (originalCount > dotCount)
            {
                DotContainer.Children.RemoveRange(dotCount, originalCount - dotCount);
            }
            else
            {
                for (int i = 0; i < dotCount - originalCount; i++)
                {
                    var dot = CreateDot();
                    // A new dot at the selected position starts white, as the SelectedIndex setter
                    // would paint it.
                    if (originalCount + i == _selectedIndex) dot.Background = System.Windows.Media.Brushes.White;
                    DotContainer.Children.Add(dot);
                }
            }
        }

        private Border CreateDot()
        {
            return new Border()
            {
                Width = DotLength,
                Height = DotLength,
                CornerRadius = new CornerRadius(DotLength),
                Margin = new Thickness(5, 0, 5, 0),
                Background = DotDefaultBackgound
            };
        }
    }
}
