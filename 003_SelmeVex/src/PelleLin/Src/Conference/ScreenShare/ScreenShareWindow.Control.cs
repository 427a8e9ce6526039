/*
 * Models one selectable share source, such as a screen, window or whiteboard, for a picker list,
 * raising change notifications for bound properties. StartRender captures a small snapshot on a
 * worker thread through a temporary image file, then builds the brush on the UI dispatcher.
 * CanShareWindow reads a window handle from the end of ScreenId and rejects zero handles and
 * zero-sized windows.
 */
using System;
using SelmeVex.Utils;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace PelleLin.Src.Conference.ScreenShare
{
    public class ScreenItem : INotifyPropertyChanged
    {
        private Brush _imageBrush;
        private string _title;
        private bool _isWhiteboard = false;
        private bool _isSelected;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter below calls this only when the value actually changes.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                PropertyChanged(this, e);
            }
        }


        public bool CanShareWindow()
        {
            // Takes the text after the last underscore as a decimal handle; an id ending in _1234
            // yields handle 1234. Without an underscore LastIndexOf gives -1, so the whole id is
            // parsed, and non-numeric text makes Int32.Parse throw.
            int index = ScreenId.LastIndexOf("_");
            string windowHandleString = ScreenId.Substring(index + 1);
            IntPtr windowHandle = new IntPtr(System.Int32.Parse(windowHandleString));
            if (windowHandle == IntPtr.Zero)
                return false;

            WindowsApi.RECT rect = new WindowsApi.RECT();
            WindowsApi.GetWindowRect(windowHandle, ref rect);

            // Only the rectangle's size decides; a window with zero width or height is rejected.
            int width = rect.Right - rect.Left;
            int height = rect.Bottom - rect.Top;

            if (width == 0 || height == 0)
                return false;

            return true;
        }

        public void StopRender()
        {
        }

        public void StartRender()
        {
            // Once a brush is set, later calls return at once; if loading fails the brush stays
            // null and a later call tries again.
            if (_imageBrush != null)
                return;

            // The temporary file is named after ScreenId inside the snapshot folder, so each
            // source writes its own file.
            string filePath = SelmeVex.JCManager.Shared().ScreenSnapshotDir + "\\" + ScreenId + ".jpg";
            Thread t = new Thread(new ThreadStart(() => {

                // The capture and file read run on a separate thread so the interface is not
                // blocked while the 320 by 180 snapshot is taken.
                Zenvato.Zmf.ZmfVideo.CaptureSnapshot(ScreenId, 320, 180, filePath);

                byte[] imgData;
                try
                {
                    System.IO.FileStream fileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Open);
                    imgData = new byte[fileStream.Length];

                    fileStream.Read(imgData, 0, imgData.Length);
                    fileStream.Close();
                    // The file is deleted after reading, and also on any read error, so snapshots
                    // do not accumulate on disk.
                    System.IO.File.Delete(filePath);
                }
                catch (System.Exception)
                {
                    System.IO.File.Delete(filePath);
                    return;
                }

                // The bitmap and brush are built on the UI thread at background priority so the
                // interface can bind them; setting RenderBg raises its change notification.
                Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background,
                    new Action(() =>
                    {
                        var image = new BitmapImage();
                        image.BeginInit();
                        image.StreamSource = new System.IO.MemoryStream(imgData);
                        image.EndInit();
                        this.RenderBg = new ImageBrush(image);
                    }
                    ));
            }));
            t.Start();
        }

        public Brush RenderBg
        {
            get { return _imageBrush; }
            set
            {
                if (_imageBrush != value)
                {
                    _imageBrush = value;
                    this.OnPropertyChanged("RenderBg");
                }
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    this.OnPropertyChanged("Title");
                }
            }
        }
        public string ScreenId { set; get; }
        public bool IsWhiteboard
        {
            get { return _isWhiteboard; }
            set
            {
                if (_isWhiteboard != value)
                {
                    _isWhiteboard = value;
                    this.OnPropertyChanged("IsWhiteboard");
                    // WhiteboardVisibility is derived from this flag, so its change is announced
                    // as well.
                    this.OnPropertyChanged("WhiteboardVisibility");
                }
            }
        }

        public Visibility WhiteboardVisibility
        {
            get
            {
                if (_isWhiteboard == false)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        public bool IsDesktop { set; get; }
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    this.OnPropertyChanged("IsSelected");
                }
            }
        }
    }
}
