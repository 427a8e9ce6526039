/*
 * Popup content for picking a date on a calendar and hours and minutes on a TimePicker. The
 * constructor seeds both from the caller's text, or from now when the text does not parse; OK
 * raises DateTimeOK with the text CurrentTime builds.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace PelleLin.Src.CustomControls.DatePicker.View
{
    /// <summary>
    /// DateTimePicker弹出的日期和时间选择：日历选日期，TimePicker选时分
    /// </summary>
    public partial class DateTimeView : UserControl
    {
        /// <summary>
        /// 点击确定，参数为CurrentTime()
        /// </summary>
        public event Action<string> DateTimeOK;

        /// <summary>
        /// currentText为当前文本，不是时间时从现在开始
        /// </summary>
        public DateTimeView(string currentText)
        {
            InitializeComponent();
            DateTime current;
            if (!DateTime.TryParse(currentText, out current))
            {
                current = DateTime.Now;
            }
            calendar.SelectedDate = current.Date;
            calendar.DisplayDate = current.Date;
            timePicker.SetTime(current.Hour, current.Minute);
        }

        /// <summary>
        /// 选中的日期和时间，如 2026/12/18 09:30
        /// </summary>
        public string CurrentTime()
        {
            // A cleared calendar selection falls back to today; the time part is appended exactly
            // as GetTime returns it.
            DateTime date = calendar.SelectedDate ?? DateTime.Today;
            return date.ToString("yyyy/MM/dd") + " " + timePicker.GetTime();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // With no subscriber the OK click has no effect.
            if (DateTimeOK != null)
            {
                DateTimeOK(CurrentTime());
            }
        }
    }
}
