/*
 * Runs a three-dot style loading indicator that moves a white highlight through the Border
 * children of DotContainer every half second. The animation starts when the control becomes
 * visible and stops when it is hidden. The timer field doubles as the running flag, so start and
 * stop calls in any order are harmless.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;

namespace SelmeVex.Src.CustomControls
{
    /// <summary>
    /// JMLoadingControl.xaml 的交互逻辑
    /// </summary>
    public partial class JMLoadingControl : UserControl
    {
        /// <summary>
        /// Null means the animation is not running.
        /// </summary>
        DispatcherTimer _timer;
        int _currentDotIndex = 0; // 当前该切换的圆
        SolidColorBrush DotDefaultBackgound = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#73B3B3B3")); // UI图上的颜色

        public JMLoadingControl()
        {
            this.InitializeComponent();

            // 显示/隐藏
            this.IsVisibleChanged += OnVisibleChanged;
        }

        private void OnVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // NewValue carries the new IsVisible value as a boolean.
            if ((bool)e.NewValue) // 显示
            {
                StartAnimation();
            }
            else
            {
                StopAnimation();
            }
        }

        // 开始动画
        public void StartAnimation()
        {
            // Without this guard a second timer would advance the highlight twice per interval.
            if (_timer != null) // 已启动
            {
                return;
            }

            // Clears any highlight left by a previous run so dot 0 starts white.
            Reset();
            _timer = new DispatcherTimer();
            _timer.Interval = TimeSpan.FromSeconds(0.5); // 每0.5s 更换一下
            _timer.Tick += (s, ee) =>
            {
                _currentDotIndex++; // 当前该切换的圆 +1
                // With 3 children, index 2 plus 1 gives 3 % 3 = 0, wrapping to the first dot.
                _currentDotIndex = _currentDotIndex % DotContainer.Children.Count; // 只有3个切换按钮 如果到底了 先回归0位置

                int _lastIndex = _currentDotIndex - 1; // 上一个该切换的圆
                // After wrapping to 0 the previous dot is Count - 1, e.g. 2 for three dots.
                if (_currentDotIndex == 0) // 如果为0 则上一个圆就是最后一个
                {
                    _lastIndex = DotContainer.Children.Count - 1;
                }

                (DotContainer.Children[_lastIndex] as Border).Background = DotDefaultBackgound; // 上一个圆 背景设为默认
                (DotContainer.Children[_currentDotIndex] as Border).Background = Brushes.White; // 当前切换的圆 背景设为白色
            };

            _timer.Start();
        }

        // 结束动画
        public void StopAnimation()
        {
            if (_timer != null) // 已结束
            {
                _timer.Stop();
                // Clearing the field lets a later StartAnimation pass its guard and build a new
                // timer.
                _timer = null;
            }
        }

        // 重置
        void Reset()
        {
            _currentDotIndex = 0;
            for (int i = 0; i < DotContainer.Children.Count; i++)
            {
                Border _temp = (DotContainer.Children[i] as Border);

                if (i == _currentDotIndex)
                {
                    _temp.Background = Brushes.White;
                }
                else
                {
                    _temp.Background = DotDefaultBackgound;
                }
            }
        }
    }
}
