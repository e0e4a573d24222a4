/*
 * Options dialog that edits four stored settings through track bars and shows a live preview of
 * the static at the chosen granularity. The timer repaints the preview on each tick, and each
 * repaint draws fresh random grey squares. The scroll handlers write the settings in memory, and
 * OK saves them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using StaticSaverNS.Properties;

namespace StaticSaverNS
{
    public partial class StaticSaver_Options : Form
    {
        private Brush[] brushes;
        private Random r;

        public StaticSaver_Options()
        {
            this.r = new Random();
            this.brushes = new Brush[16];
            for (int i=0; i<16; i++)
            {
                // Sixteen grey levels in integer steps, from 0 up to 255*15/16 = 239.
                brushes[i] = new SolidBrush(Color.FromArgb(255 * i / 16, 255 * i / 16, 255 * i / 16));
            }
            InitializeComponent();
        }

        private void StaticSaver_Options_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting a TrackBar value outside its Minimum to Maximum range throws. The catch
                // then leaves that bar and the ones after it at their designer defaults.
                this.trackGranularity.Value = Properties.Settings.Default.iGranularity;
                this.trackFramerate.Value = Properties.Settings.Default.iFramerate;
                this.trackFramebuffer.Value = Properties.Settings.Default.iBackgroundSurfaces;
                this.trackPixelRepaint.Value = Properties.Settings.Default.iMarkupPixels;
            }
            catch (Exception)
            {

            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Save();
            Close();
        }

        /// <summary>
        /// Settings change in memory at once; they are only written to disk when OK calls Save.
        /// </summary>
        private void trackFramerate_Scroll(object sender, EventArgs e)
        {
            Properties.Settings.Default.iFramerate = this.trackFramerate.Value;
        }

        private void trackGranularity_Scroll(object sender, EventArgs e)
        {
            Properties.Settings.Default.iGranularity = this.trackGranularity.Value;
        }

        private void trackFramebuffer_Scroll(object sender, EventArgs e)
        {
            Properties.Settings.Default.iBackgroundSurfaces = this.trackFramebuffer.Value;
        }

        private void trackPixelRepaint_Scroll(object sender, EventArgs e)
        {
            Properties.Settings.Default.iMarkupPixels = this.trackPixelRepaint.Value;
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            this.picStatic.Refresh();
        }

        private void picStatic_Paint(object sender, PaintEventArgs e)
        {
            int iGranularity = trackGranularity.Value;

            // Squares of iGranularity pixels tile the box. With the default of 3 on the 240 by 240
            // box, that is 80 columns by 80 rows, or 6400 fills per repaint.
            for (int x = 0; x < picStatic.Width; x += iGranularity)
            {
                for (int y = 0; y < picStatic.Height; y += iGranularity)
                {
                    e.Graphics.FillRectangle( this.brushes[ r.Next(16) ], x, y, iGranularity, iGranularity);
                }
            }

        }

        private void btnSetPassword_Click(object sender, EventArgs e)
        {
            StaticSaver_ChangePassword objChangePasswordDialog = new StaticSaver_ChangePassword();
            objChangePasswordDialog.ShowDialog();
            objChangePasswordDialog.Dispose();
        }
    }
}
