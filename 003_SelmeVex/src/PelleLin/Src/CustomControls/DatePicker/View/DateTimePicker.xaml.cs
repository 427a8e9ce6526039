/*
 * Shows a date in textBlock1 and lets the user pick a new one from a DateTimeView hosted in the
 * popChioce popup. Each time the button opens the popup, a new view is built from the current
 * text. However the popup closes, the Closed handler reads the view's chosen time and writes it
 * back to textBlock1. _isOpen tracks whether the popup is currently showing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace PelleLin.Src.CustomControls.DatePicker.View
{
    /// <summary>
    /// Interaction logic for DateTimePicker.xaml
    /// </summary>
    public partial class DateTimePicker : UserControl
    {
        /// <summary>
        /// 控件是否打开
        /// </summary>
        private bool _isOpen;

        private DateTimeView _dateView;

        /// <summary>
        /// 时间
        /// </summary>
        private DateTime _datetime;
        public DateTime DateTime {
           get {
               // The getter parses the shown text on every read, so edits made through Text take
               // effect, and unparseable text throws FormatException.
               _datetime = System.Convert.ToDateTime(textBlock1.Text);
               return _datetime;
           }
           set {
               _datetime = value;
               textBlock1.Text = _datetime.ToString("yyyy/MM/dd");
           }
        }

        public string Text {
           get {
               return textBlock1.Text;
           }
           set {
               textBlock1.Text = value;
           }
        }

        public DateTimePicker()
        {
            InitializeComponent();
        }

        public DateTimePicker(string txt)
            : this()
        {
        }
        private void iconButton1_Click(object sender, RoutedEventArgs e)
        {
            if (_isOpen)
            {
                // Closing raises popChioce_Closed, which clears _isOpen and commits the view's
                // time.
                popChioce.IsOpen = false;
                return;
            }
            _dateView = new DateTimeView(Text);
            _dateView.DateTimeOK += dateTimeStr =>
            {
                popChioce.IsOpen = false;
            };
            popChioce.Child = _dateView;
            popChioce.IsOpen = true;
            _isOpen = true;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void popChioce_Closed(object sender, EventArgs e)
        {
            _isOpen = false;
            if (popChioce.Child != null)
            {
                var str = (popChioce.Child as DateTimeView).CurrentTime();
                var dt1 = System.Convert.ToDateTime(str);
                textBlock1.Text = str;
                // The setter rewrites the raw string as yyyy/MM/dd, dropping any time part.
                DateTime = dt1;
            }
        }
    }
}
