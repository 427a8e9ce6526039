/*
 * Draws a horizontal level meter of 25 rounded bars and lights the leftmost ones in proportion to
 * LevelNumber. The bars are built once when the control loads, and each assignment to LevelNumber
 * recolours them, with MaxIndex setting how many level units one bar stands for.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SelmeVex.Src.Settings
{
    /// <summary>
    /// LevelWave.xaml 的交互逻辑
    /// </summary>
    public partial class LevelWave : UserControl
    {
        int _levelNumber;

        public int LevelNumber
        {
            get
            {
                return _levelNumber;
            }
            set
            {
                // Recolours before storing; before the control has loaded there are no bars, so
                // the value is stored but nothing is drawn until the next assignment.
                update(value);
                _levelNumber = value;
            }
        }

        SolidColorBrush _normalBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF444444"));
        SolidColorBrush _heighLightBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF0074FF"));

        List<Border> borders = new List<Border>();

        /// <summary>
        /// Level units per lit bar: 100 / 25 by default, so a level from 0 to 100 lights 0 to 25
        /// bars.
        /// </summary>
        double _proportionVolume = 4;

        int _maxIndex = 25;

        public int MaxIndex
        {
            get { return _maxIndex; }
            set
            {
                if (value != _maxIndex)
                {
                    _maxIndex = value;
                    // Changing MaxIndex only rescales levels, and the number of bars built stays
                    // 25; MaxIndex 50 gives 2 units per bar.
                    _proportionVolume = 100.0 / _maxIndex;
                }
            }
        }

        public LevelWave()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control is re-added to the visual tree; this guard
            // keeps the bars from being added twice.
            if (borders.Count > 0)
            {
                return;
            }
            // 25 bars of width 4 take 100 px and leave 24 gaps, so Width 340 gives a 10 px gap;
            // this relies on Width and Height being set to numbers.
            double i = (Width - 100) / 24;
            for (int index = 0; index < 25; index++)
            {
                Border border = new Border();
                border.Height = Height;
                border.Width = 4;
                border.CornerRadius = new CornerRadius(2);
                border.Background = _normalBrush;
                border.Tag = index;
                if (index != 0)
                {
                    border.Margin = new Thickness(i, 0, 0, 0);
                }
                borders.Add(border);
                mainStackPanel.Children.Add(border);
            }
        }

        void update(int leaveNumber)
        {
            // Truncates: level 50 at 4 units per bar lights 12 bars, and levels of 100 or more
            // light all 25.
            int flag = (int)(leaveNumber / _proportionVolume);
            for (int index = 0; index < borders.Count; index++)
            {
                if (index < flag)
                {
                    borders[index].Background = _heighLightBrush;
                }
                else
                {
                    borders[index].Background = _normalBrush;
                }
            }
        }
    }
}
