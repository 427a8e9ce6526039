/*
 * A row of small round dots that marks which page is current. DotCount grows or shrinks the set of
 * Border dots in DotContainer, and SelectedIndex paints the chosen dot white and all the others
 * the default grey. Both setters ignore out-of-range and unchanged values.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace PelleLin.Src.CustomControls
{
    /// <summary>
    /// JMPageControl.xaml 的交互逻辑
    /// </summary>
    public partial class JMPageControl : UserControl
    {
        const int DotLength = 8;
        /// <summary>
        /// Starts at 2 without building any dots. LayoutDot runs only when the value changes, so
        /// setting DotCount to 2 first does nothing.
        /// </summary>
        private int _dotCount = 2;
        /// <summary>
        /// A partly transparent grey used for every dot that is not selected.
        /// </summary>
        private SolidColorBrush DotDefaultBackgound = new SolidColorBrush((Color) ColorConverter.ConvertFromString("#73B3B3B3"));
        private int _selectedIndex = 0;
        public int DotCount
        {
            get
            {
                return _dotCount;
            }
            set
            {
                if (value > 0 && _dotCount != value)
                {
                    _dotCount = value;
                    LayoutDot(_dotCount);
                }
            }
        }
        public int SelectedIndex
        {
            set
            {
                // Accepts only 0 to DotCount - 1, then repaints every child so that exactly the
                // chosen index is white.
                if (value >= 0 && value < DotCount)
                {
                    if (_selectedIndex != value)
                    {
                        _selectedIndex = value;
                        for (int i = 0; i < DotContainer.Children.Count; i++)
                        {
                            ((Border) DotContainer.Children[i]).Background = _selectedIndex == i ? Brushes.White : DotDefaultBackgound;
                        }
                    }
                }

            }
            get
            {
                return _selectedIndex;
            }
        }
        public JMPageControl()
        {
            InitializeComponent();
        }

        private void LayoutDot(int dotCount)
        {
            // A negative count is ignored. Zero removes every dot.
            if (dotCount < 0)
                return;
            int oldDotCount = DotContainer.Children.Count;
            // Shrinking removes dots from the end. Growing appends new ones: going from 2 to 5
            // adds dots at positions 2, 3 and 4, and whichever of these equals _selectedIndex
            // starts white.
            if (oldDotCount > dotCount)
            {
                DotContainer.Children.RemoveRange(dotCount, oldDotCount - dotCount);
            } else
            {
                for (int i = 0; i < dotCount - oldDotCount; i++)
                {

                    Border dot = CreateDot();
                    if (oldDotCount + i == _selectedIndex)
                        dot.Background = Brushes.White;
                    DotContainer.Children.Add(dot);
                }
            }
        }

        private Border CreateDot()
        {
            // A corner radius equal to the 8-unit size rounds the square into a circle, and 5
            // units of margin on each side space the dots apart.
            Border dot = new Border
            {
                Width = DotLength,
                Height = DotLength,
                CornerRadius = new CornerRadius(DotLength),
                Margin = new Thickness { Left = 5, Right = 5},
                Background = DotDefaultBackgound
            };
           
            return dot;
        }

    }
}
