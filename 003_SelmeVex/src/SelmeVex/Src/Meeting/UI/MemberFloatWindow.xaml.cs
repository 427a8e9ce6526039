/*
 * Floating, draggable window that hosts member list views in its main grid. Callers add and remove
 * views at runtime, and the close button closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelmeVex.Src.Meeting.UI
{
    /// <summary>
    /// MemberFloatWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MemberFloatWindow: Window
    {
        public MemberFloatWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base handler runs first, then any left press the window receives starts a window
        /// drag, so the borderless window can be moved from any spot.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }

        public void AddView(MemberListView view)
        {
            if (view == null)
            {
                return;
            }
            // Index 0 puts the new view first in the grid's child order, so existing children draw
            // above it where they overlap.
            this.mainGrid.Children.Insert(0, view);
        }

        public void RemoveView(MemberListView view)
        {
            if (view == null)
            {
                return;
            }
            // Removing only when present makes this a no-op for a view this window does not host.
            if (this.mainGrid.Children.Contains(view))
            {
                this.mainGrid.Children.Remove(view);
            }
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
