using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using System.Runtime.InteropServices;

namespace StaticSaverNS
{
    class StaticSaver_Preview
    {
        [DllImport("user32.dll")]
        static extern bool IsWindow([In] IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern bool IsWindowVisible([In] IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern bool GetClientRect([In] IntPtr hWnd, ref System.Drawing.Rectangle rect);
        
        Random r;
        Brush[] brushes;
        
        /// <summary>
        /// The constructor keeps drawing until the host window is destroyed or hidden, so it does
        /// not return before then.
        /// </summary>
        public StaticSaver_Preview(IntPtr hWndPtr)
        {   
            try
            {
                Graphics g = Graphics.FromHwnd(hWndPtr);
                System.Drawing.Rectangle recClient = new System.Drawing.Rectangle(0, 0, 0, 0);
                // The client size is read once, so a later resize of the host window is not picked
                // up.
                GetClientRect(hWndPtr, ref recClient);

                r = new Random();
                brushes = new Brush[16];
                for (int i = 0; i < 16; i++)
                {
                    // Gray levels run from 0 to 239 in steps of about 16, so pure white is never
                    // drawn.
                    brushes[i] = new SolidBrush(Color.FromArgb(255 * i / 16, 255 * i / 16, 255 * i / 16));                
                }

                // It doesn't matter if the buffer is nice & smooth, because it won't be fullscreen (or too big), and will be a low framerate.
                // Hence we can dispense with the surfaces & run using GDI+.

                while (IsWindow(hWndPtr) && IsWindowVisible(hWndPtr))
                {
                    for (int x = 0; x < recClient.Width; x += 4)
                    {
                        for (int y = 0; y < recClient.Height; y += 4)
                        {
                            x = Math.Min(x, recClient.Width);
                            y = Math.Min(y, recClient.Height);

                            g.FillRectangle(brushes[r.Next(16)], x, y, 4, 4);

                        }
                    }

                    // This caps redraws at about ten frames per second.
                    Thread.Sleep(100);
                }
            }
            catch (Exception)
            {}   // Need to catch exceptions, or else processes will fill up with dudd preview instances.
        }
    }
}
