/*
 * Shows the meeting list in a draggable window and swaps it for a placeholder panel whenever the
 * list reports zero items. Text typed in the search bar is passed straight to the list view, so
 * the count events that follow a search decide whether the list or the placeholder is visible.
 * Closing clears the search text, and once the window has closed the shared meeting manager's
 * ordered-data selection is updated with -1.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace SelmeVex.Src.Meeting.Schedule
{
    public partial class AllMeetingWindow : Window
    {
        public AllMeetingWindow()
        {
            InitializeComponent();
            meetingListView.MeetingLogCountChanged += MeetingLogCountChanged;
            searchBar.TextChanged += SarchBarTextChanged;

            // Sets the list or placeholder state for the count already present at construction,
            // because only later count changes reach the handler through the event.
            MeetingLogCountChanged(meetingListView.meetingList.Items.Count);
        }

        private void MeetingLogCountChanged(int count)
        {
            if (count == 0)
            {
                ShowImg();
            }
            else
            {
                HideImg();
            }
        }
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            searchBar.ClearText();
        }
        /// <summary>
        /// Each text change in the search bar is forwarded to the list view, which filters its
        /// items and then reports the new count.
        /// </summary>
        private void SarchBarTextChanged(string newString)
        {
            meetingListView.UpdateSearchResult(newString);
        }

        private void ShowImg()
        {
            meetingListView.Visibility = Visibility.Hidden;
            imgStackPanel.Visibility = Visibility.Visible;
            // Empty search text means there are genuinely no meetings; any text means the filter
            // removed every item. For example, searching "abc" with no match shows the
            // no-search-result image rather than the no-meeting one.
            if (string.IsNullOrEmpty(searchBar.tbx.Text))
            {
                this.NoMeetingImg.Visibility = System.Windows.Visibility.Visible;
                this.NoMeetingText.Visibility = System.Windows.Visibility.Visible;
                this.NoSearchResultImg.Visibility = System.Windows.Visibility.Hidden;
                this.NoSearchResultText.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                this.NoMeetingImg.Visibility = System.Windows.Visibility.Hidden;
                this.NoMeetingText.Visibility = System.Windows.Visibility.Hidden;
                this.NoSearchResultImg.Visibility = System.Windows.Visibility.Visible;
                this.NoSearchResultText.Visibility = System.Windows.Visibility.Visible;

            }
        }

        private void HideImg()
        {
            meetingListView.Visibility = Visibility.Visible;
            imgStackPanel.Visibility = System.Windows.Visibility.Hidden;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Runs after base.OnClosed, so the manager's selection is updated with -1 only once
            // the window is closed.
            JMMeetingManager.Shared.UpdateOrderedDataSelection(-1);
        }

        private void closeBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void titleBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void clearbtn_Click(object sender, RoutedEventArgs e)
        {
            // Only takes keyboard focus away; the search text itself is not cleared here.
            Keyboard.ClearFocus();
        }

    }

}
