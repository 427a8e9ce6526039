/*
 * Two-box hour and minute entry whose value is the hour text, a colon and the minute text. Typed
 * characters are forced to the end of a box, and each box's TextChanged handler rewrites the text
 * until it is at most two digits in range; each rewrite raises the handler again. The up/down
 * buttons choose which box to step by comparing each Background with _selectBrush, so the focus
 * handlers that set and reset that brush are the state the buttons read.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace PelleLin.Src.CustomControls.DatePicker.View
{
    /// <summary>
    /// TimePicker.xaml 的交互逻辑
    /// </summary>
    public partial class TimePicker : UserControl
    {

        /// <summary>
        /// The buttons compare Background against this exact instance by reference, so a different
        /// brush of the same colour would not count as selected.
        /// </summary>
        Brush _selectBrush = new SolidColorBrush(Color.FromRgb(89, 168, 242));
        public TimePicker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// set initial time
        /// </summary>
        public void SetTime(int hour, int minute)
        {
            // No range check here, but each assignment runs the box's TextChanged handler, so
            // SetTime(7, 5) shows 07 and 05, while an hour of 25 is cut to its last digit, 5.
            textbox_hour.Text = hour.ToString().PadLeft(2, '0');
            textbox_minute.Text = minute.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Returns the boxes as they stand, so a box not yet padded by LostFocus gives a one-digit
        /// part, e.g. 7:05.
        /// </summary>
        public string GetTime()
        {
            return textbox_hour.Text + ":" + textbox_minute.Text;
        }

        private void textbox_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box != null)
            {
                box.Background = _selectBrush;
            }
        }

        private void textbox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box != null)
            {
                // Restores the two-digit form the handlers may have shortened: 5 becomes 05 and an
                // emptied box becomes 00, so the buttons' int.Parse gets digits.
                box.Text = box.Text.PadLeft(2, '0');
                
                switch (box.Name)
                {
                    case "textbox_hour":
                        
                        textbox_hour.Background = Brushes.White;
                        break;
                    case "textbox_minute":
                        textbox_minute.Background = Brushes.White;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Moving the caret to the end before each typed character makes new digits append, which
        /// the TextChanged handlers rely on when they keep or drop the last character.
        /// </summary>
        private void textbox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
        }

        /// <summary>
        /// The hour box is tested first and wraps 23 to 00; minutes wrap 59 to 00. If neither box
        /// is highlighted, FocusTextboxHour makes the hour box the target.
        /// </summary>
        private void button_up_Click(object sender, RoutedEventArgs e)
        {
            FocusTextboxHour();

            if (textbox_hour.Background == _selectBrush)
            {
                int hour = int.Parse(textbox_hour.Text);
                hour++;
                if (hour > 23)
                {
                    hour = 0;
                }

                textbox_hour.Text = hour.ToString().PadLeft(2, '0');
            }
            else if (textbox_minute.Background == _selectBrush)
            {
                int minute = int.Parse(textbox_minute.Text);
                minute++;
                if (minute > 59)
                {
                    minute = 0;
                }
                textbox_minute.Text = minute.ToString().PadLeft(2,'0');
            }
        }

        /// <summary>
        /// Mirror of the up step: 00 wraps to 23 for hours and to 59 for minutes.
        /// </summary>
        private void button_down_Click(object sender, RoutedEventArgs e)
        {
            FocusTextboxHour();
            
            if (textbox_hour.Background == _selectBrush)
            {
                int hour = int.Parse(textbox_hour.Text);
                hour--;
                if (hour < 0)
                {
                    hour = 23;
                }

                textbox_hour.Text = hour.ToString().PadLeft(2, '0');
            }
            else if (textbox_minute.Background == _selectBrush)
            {
                int minute = int.Parse(textbox_minute.Text);
                minute--;
                if (minute < 0)
                {
                    minute = 59;
                }

                textbox_minute.Text = minute.ToString().PadLeft(2, '0');
            }
        }

        // if no textbox focused, focus textbox_hour
        private void FocusTextboxHour()
        {
            if (textbox_hour.Background != _selectBrush && textbox_minute.Background != _selectBrush)
            {
                textbox_hour.Focus();
                textbox_hour.Background = _selectBrush;
            }
        }

        private void textbox_hour_TextChanged(object sender, TextChangedEventArgs e)
        {
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("^[0-9]{1,10}$");
            // Three or more digits, or two digits above 23, keep only the last digit, so typing 2
            // then 5 gives 25 and then 5. Text containing a non-digit loses its last character, so
            // 1a becomes 1.
            if (reg.IsMatch(textbox_hour.Text))
            {
                if (textbox_hour.Text.Length > 2)
                {
                    string s = textbox_hour.Text.Substring(textbox_hour.Text.Length - 1);
                    textbox_hour.Text = s;
                }
                else if (int.Parse(textbox_hour.Text) > 23)
                {
                    string s = textbox_hour.Text.Substring(textbox_hour.Text.Length - 1);
                    textbox_hour.Text = s;
                }


                textbox_hour.SelectionStart = textbox_hour.Text.Length;
                e.Handled = false;
            }
            else
            {
                //do not match regx, delete last char

                if (textbox_hour.Text.Length >= 1)
                {
                    // Empty text also fails the pattern but has nothing to remove, so it stays
                    // empty until LostFocus pads it.
                    textbox_hour.Text = textbox_hour.Text.Remove(textbox_hour.Text.Length - 1, 1);
                    textbox_hour.SelectionStart = textbox_hour.Text.Length;
                }
            }
        }

        private void textbox_minute_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Same rules as the hour handler with 59 as the limit, so 6 then 7 gives 67 and then
            // 7.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("^[0-9]{1,10}$");
            if (reg.IsMatch(textbox_minute.Text))
            {
                if (textbox_minute.Text.Length > 2)
                {
                    string s = textbox_minute.Text.Substring(textbox_minute.Text.Length - 1);
                    textbox_minute.Text = s;
                }
                else if (int.Parse(textbox_minute.Text) > 59)
                {
                    string s = textbox_minute.Text.Substring(textbox_minute.Text.Length - 1);
                    textbox_minute.Text = s;
                }

                textbox_minute.SelectionStart = textbox_minute.Text.Length;
                e.Handled = false;
            }
            else
            {
                //do not match regx, delete last char

                if (textbox_minute.Text.Length >= 1)
                {
                    textbox_minute.Text = textbox_minute.Text.Remove(textbox_minute.Text.Length - 1, 1);
                    textbox_minute.SelectionStart = textbox_minute.Text.Length;
                }
            }
        }

    }
}
