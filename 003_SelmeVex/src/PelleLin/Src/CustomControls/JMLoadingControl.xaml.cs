/*
 * Shows a row of dots where one dot at a time is white and the rest use a default brush, moving on
 * every half second while the control is visible. Visibility changes start and stop a
 * DispatcherTimer. The tick handler moves the white highlight to the next dot and wraps back to
 * the first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PelleLin.Src.CustomControls
{
    /// <summary>
    /// JMLoadingControl.xaml 的交互逻辑
    /// </summary>
    public partial class JMLoadingControl : UserControl
    {
        private System.Windows.Threading.DispatcherTimer _timer;
        /// <summary>
        /// Index of the dot that is currently white; Reset sets it to 0 before each new timer
        /// starts.
        /// </summary>
        private int _currentDotIndex;

        SolidColorBrush DotDefaultBackgound = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#73B3B3B3"));

        public JMLoadingControl()
        {
            InitializeComponent();



            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler(OnVisibleChanged);
        }

        private void OnVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                StartAnimation();
            }
            else
            {
                StopAnimation();
            }
        }

        public void StartAnimation()
        {
            // A non-null timer means the animation is already running, so a second start does not
            // add a second timer.
            if (_timer != null)
                return;
            Reset();
            _timer = new System.Windows.Threading.DispatcherTimer();
            _timer.Interval = TimeSpan.FromSeconds(0.5);
            _timer.Tick += (s, ee) =>
            {


                _currentDotIndex++;
                // Wraps by the number of children. With three dots the index goes 1, 2, 0, and at
                // 0 the previous dot is the last one (index 2).
                _currentDotIndex = _currentDotIndex % DotContainer.Children.Count;

                int beforeCurrent = _currentDotIndex - 1;
                if (_currentDotIndex == 0)
                {
                    beforeCurrent = DotContainer.Children.Count - 1;
                }
                (DotContainer.Children[beforeCurrent] as System.Windows.Controls.Border).Background = DotDefaultBackgound;
                (DotContainer.Children[_currentDotIndex] as System.Windows.Controls.Border).Background = System.Windows.Media.Brushes.White;


            };
            _timer.Start();
        }
        public void StopAnimation()
        {
            if (_timer != null)
            {
                _timer.Stop();
                // Cleared so that a later StartAnimation passes its guard, resets the dots and
                // builds a fresh timer.
                _timer = null;
            }

        }

        private void Reset()
        {
            _currentDotIndex = 0;
            for (int i = 0; i < DotContainer.Children.Count; i++)
            {
                System.Windows.Controls.Border dot = DotContainer.Children[i] as System.Windows.Controls.Border;
                if (i == _currentDotIndex)
                {
                    dot.Background = System.Windows.Media.Brushes.White;
                }
                else
                {
                    dot.Background = DotDefaultBackgound;
                }
            }
        }
    }
}
