/*
 * Builds a round letter avatar for a name. It picks one character, chooses a colour from the
 * character code, and paints a filled circle with that character centred in white. System.Drawing
 * is pointed straight at the WriteableBitmap's back buffer, so GDI+ drawing lands in the WPF
 * pixels without a copy. That drawing must happen between Lock and Unlock.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SelmeVex.Utils
{
    class AvatarUtil
    {
        /// <summary>
        /// Returns null for a null or empty name; callers must handle that.
        /// </summary>
        public static WriteableBitmap GetAvatarWithName(string name, Int32 width, Int32 height)
        {
            if (String.IsNullOrEmpty(name))
            {
                return null;
            }
            String drawStr;
            if (name.Length > 1)
            {
                // A name longer than one character uses its last character when
                // CheckUtil.IsChineseLetter reports the first one as Chinese, and its first
                // character otherwise. For example, "Anna" gives "A".
                if (CheckUtil.IsChineseLetter(name, 0))
                {
                    drawStr = name.Substring(name.Length - 1, 1);
                }
                else
                {
                    drawStr = name.Substring(0, 1);
                }

            }
            else
            {
                drawStr = name;
            }

            SolidColorBrush brush = GetSolidColorBrushWithName(drawStr);
            // 96 DPI makes one pixel equal one device-independent unit. Bgra32 has the same
            // in-memory byte order as GDI+ Format32bppArgb, so both views read the same pixels.
            WriteableBitmap wb = new WriteableBitmap(width, height, 96, 96, PixelFormats.Bgra32, null);

            wb.Lock();

            // This bitmap owns no memory. It writes into wb.BackBuffer with WPF's stride, which is
            // only valid while wb is locked.
            System.Drawing.Bitmap bitmap2 = new System.Drawing.Bitmap(width, height, wb.BackBufferStride, System.Drawing.Imaging.PixelFormat.Format32bppArgb, wb.BackBuffer);
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap2);
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (System.Drawing.SolidBrush fillBrush = SystemDrawingBrushFromSolidColorBrush(brush))
            {
                // The circle is inset by one pixel on each side, so anti-aliased edges are not cut
                // off at the bitmap border.
                graphics.FillEllipse(fillBrush, new System.Drawing.RectangleF(1, 1, width - 2, height - 2));
            }

            // The font size is fixed at 24 and does not scale with width or height.
            System.Drawing.Font font2 = new System.Drawing.Font("Segoe UI", 24);
            System.Drawing.SizeF sizef2 = graphics.MeasureString(drawStr, font2);
            // Centres the text by subtracting its measured size from the bitmap size. For a
            // 40-wide bitmap and a 20-wide string, x = 10.
            graphics.DrawString(drawStr, font2, System.Drawing.Brushes.White, (width - sizef2.Width) / 2, (height - sizef2.Height) / 2);

            graphics.Flush();
            graphics.Dispose();
            font2.Dispose();
            // Every GDI+ object is released before Unlock, because bitmap2 refers to the back
            // buffer that Unlock hands back to WPF.
            bitmap2.Dispose();

            // Marks the whole bitmap as changed; without this, WPF would not redraw the new
            // pixels.
            wb.AddDirtyRect(new Int32Rect(0, 0, width, height));
            wb.Unlock();
            return wb;
        }

        /// <summary>
        /// Copies the WPF colour's alpha, red, green and blue channels one to one into a GDI+
        /// brush; the caller must dispose it.
        /// </summary>
        public static System.Drawing.SolidBrush SystemDrawingBrushFromSolidColorBrush(SolidColorBrush brush)
        {
            return new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(brush.Color.A, brush.Color.R, brush.Color.G, brush.Color.B));
        }

        private static SolidColorBrush GetSolidColorBrushWithName(String name)
        {
            var defaultBrush = System.Windows.Application.Current.FindResource("OrangeRedColor") as SolidColorBrush;
            if (String.IsNullOrEmpty(name))
            {
                return defaultBrush;
            }
            name.Replace(" ", "");
            // The colour comes from the UTF-16 code of the first character modulo 13, which maps
            // to one of thirteen application brush resources. For example, 'A' is 65, 65 % 13 = 0,
            // so it gets OrangeRedColor; 'B' is 66, which gives 1 and LightishBlueColor.
            int unicode = Convert.ToInt32(name.First());
            switch (unicode % 13)
            {
                case 0:
                    {
                        var brush = System.Windows.Application.Current.FindResource("OrangeRedColor") as SolidColorBrush;
                        return brush;
                    }
                case 1:
                    {
                        var brush = System.Windows.Application.Current.FindResource("LightishBlueColor") as SolidColorBrush;
                        return brush;
                    }
                case 2:
                    {
                        var brush = System.Windows.Application.Current.FindResource("TealColor") as SolidColorBrush;
                        return brush;
                    }
                case 3:
                    {
                        var brush = System.Windows.Application.Current.FindResource("MidGreenColor") as SolidColorBrush;
                        return brush;
                    }
                case 4:
                    {
                        var brush = System.Windows.Application.Current.FindResource("AzureColor") as SolidColorBrush;
                        return brush;
                    }
                case 5:
                    {
                        var brush = System.Windows.Application.Current.FindResource("LightishBlueTwoColor") as SolidColorBrush;
                        return brush;
                    }
                case 6:
                    {
                        var brush = System.Windows.Application.Current.FindResource("BluishGreyColor") as SolidColorBrush;
                        return brush;
                    }
                case 7:
                    {
                        var brush = System.Windows.Application.Current.FindResource("PurplyColor") as SolidColorBrush;
                        return brush;
                    }
                case 8:
                    {
                        var brush = System.Windows.Application.Current.FindResource("DodgerBlueColor") as SolidColorBrush;
                        return brush;
                    }
                case 9:
                    {
                        var brush = System.Windows.Application.Current.FindResource("TangerineColor") as SolidColorBrush;
                        return brush;
                    }
                case 10:
                    {
                        var brush = System.Windows.Application.Current.FindResource("BoogerColor") as SolidColorBrush;
                        return brush;
                    }
                case 11:
                    {
                        var brush = System.Windows.Application.Current.FindResource("IrisColor") as SolidColorBrush;
                        return brush;
                    }
                case 12:
                    {
                        var brush = System.Windows.Application.Current.FindResource("MarigoldColor") as SolidColorBrush;
                        return brush;
                    }
                default:
                    {
                        return defaultBrush;
                    }
            }
        }
    }
}
