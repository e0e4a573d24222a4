/*
 * Runs the full-screen static. The constructor reads the settings, creates the DirectDraw screen,
 * loads the stored password hash and pre-renders a set of 640 by 480 noise surfaces. It then
 * enters MainGameLoop, which keeps control until the loop ends. Both the loop and the surface
 * setup pump messages with Application.DoEvents, and that is when the mouse and key handlers run;
 * the handlers set flags and the typed text, which the loop and DrawFrame read. Each frame
 * re-randomises some cells of a surface picked a few steps ahead, copies it to the back buffer,
 * draws the password box when needed and flips.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DxVBLib;
using stdole;
using StaticSaverNS;
using StaticSaverNS.Properties;
using System.IO;

namespace StaticSaverNS
{
    /// <summary>
    /// This is the form that occupies the entire screen and displays the static.
    /// </summary>
    public partial class StaticSaver_Screen : Form
    {
        private bool isActive = false;
        private Point mouseLocation;
        private Random r;

        /// <summary>
        /// These values are defaults only; the constructor replaces all four from the stored
        /// settings.
        /// </summary>
        private int iBackgroundSurfaces = 15;
        private int iCurrentSurface = 0;
        private int iGranularity = 1;
        private int iMarkupPixels = 1000;
        private bool bExit = false;
        private int iFramerate = 30;
        /// <summary>
        /// An empty hash means no password is set, so qualifying mouse movement, a click or Enter
        /// ends the screensaver at once.
        /// </summary>
        private String strPasswordMD5 = "";
        private String strCurrentPassword = "";
        private bool bEnteringPassword = false;

        private GameDirectDraw m_objGameDirectDraw = new GameDirectDraw();
        private Background[] m_objBackgroundSurfaces;
        private Boolean m_blnSurfacesInitialised;

        public StaticSaver_Screen()
        {
            r = new Random();
            iGranularity = StaticSaverNS.Properties.Settings.Default.iGranularity;
            iBackgroundSurfaces = StaticSaverNS.Properties.Settings.Default.iBackgroundSurfaces;
            iFramerate = StaticSaverNS.Properties.Settings.Default.iFramerate;
            iMarkupPixels = StaticSaverNS.Properties.Settings.Default.iMarkupPixels;
            InitializeComponent();
            // Show creates the window handle that InitialiseDirectXFullScreen needs. The surfaces
            // need the DirectDraw object, and MainGameLoop runs inside this constructor until
            // exit.
            Show();
            Cursor.Hide();
            m_objGameDirectDraw.InitialiseDirectXFullScreen(Handle.ToInt32());
            LoadPasswordSettings();
            m_blnSurfacesInitialised = InitializeSurfaces();
            MainGameLoop();
        }

        /// <summary>
        /// This is the number of images we initialize and then flip through. Each image is 640x480.
        /// </summary>
        /// <returns>False when exit was requested or a surface failed; DirectX is then already shut down</returns>
        public Boolean InitializeSurfaces()
        {
            // A new array is made on every call, including the rebuild after surfaces are lost in
            // MainGameLoop.
            m_objBackgroundSurfaces = new Background[iBackgroundSurfaces];
            for (int i = 0; i < iBackgroundSurfaces && !bExit; i++)
            {
                try
                {
                    m_objBackgroundSurfaces[i] = new Background(640, 480);
                    m_objBackgroundSurfaces[i].InitialiseSurfaceFromColor(m_objGameDirectDraw.DirectDraw, 0);
                    // Cells start every iGranularity pixels, and Math.Min clips the last one to
                    // the edge. With granularity 7, the last column starts at 637 and ends at
                    // min(644, 640) = 640.
                    for (int x = 0; x < 640; x += iGranularity)
                    {
                        for (int y = 0; y < 480; y += iGranularity)
                        {
                            int iColor = r.Next(32);
                            RECT recArea;
                            recArea.Left = x;
                            recArea.Right = Math.Min(x + iGranularity, 640);
                            recArea.Top = y;
                            recArea.Bottom = Math.Min(y + iGranularity, 480);
                            // The same 5-bit value, 0..31, is placed at bits 11, 6 and 0 of the
                            // 16-bit colour. For example, 1 gives 2048 | 64 | 1 = 2113.
                            m_objBackgroundSurfaces[i].Surface.BltColorFill(ref recArea, iColor << 11 | iColor << 6 | iColor);
                        }
                    }
                    // Pumping messages between surfaces lets input set bExit during the long
                    // pre-render, which stops the outer loop.
                    Application.DoEvents();
                }
                catch (Exception x)
                {
                    // The first failure is logged and ends the screensaver, as a missing surface
                    // cannot be drawn.
                    StreamWriter sw = new StreamWriter( "ss.log", false);
                    sw.WriteLine(x.Message);
                    sw.Close();
                    bExit = true;
                }
                Application.DoEvents();
            }
            if (bExit)
            {
                m_objGameDirectDraw.ShutdownDirectX();
            }
            return !bExit;
        }

        /// <summary>
        /// This is the main game loop. Keep repainting the screen until exit is requested.
        /// </summary>
        public void MainGameLoop()
        {
            int iLastRepaint = GetTickCount();
            while (m_blnSurfacesInitialised && ! bExit)
            {
                // The frame interval is an integer: 30 fps gives 1000/30 = 33 ms, and 120 gives 8
                // ms.
                if (GetTickCount() - iLastRepaint >= (1000 / iFramerate))
                {
                    Boolean bSurfacesLost = false;

                    // A nonzero result means DirectDraw cannot draw now. The loop waits here,
                    // pumping messages, until the device is usable again, and then marks the
                    // surfaces as lost.
                    while (m_objGameDirectDraw.DirectDraw.TestCooperativeLevel() != 0)
                    {
                        Application.DoEvents();
                        bSurfacesLost = true;
                    }
                    Application.DoEvents();
                    if (bSurfacesLost)
                    {
                        bSurfacesLost = false;
                        // After the surfaces are restored, the noise frames are built again from
                        // scratch before the next draw.
                        m_objGameDirectDraw.DirectDraw.RestoreAllSurfaces();
                        m_blnSurfacesInitialised = InitializeSurfaces();
                        if (!m_blnSurfacesInitialised)
                        {
                            // InitializeSurfaces has already shut DirectX down on failure, so
                            // leaving here skips the shutdown below.
                            break;
                        }
                    }
                    DrawFrame();
                    m_objGameDirectDraw.FlipBackBufferAndPrimary();
                    // Timing is measured from the end of a frame, so the time spent drawing adds
                    // to the interval.
                    iLastRepaint = GetTickCount();
                }
                Application.DoEvents();
            }
            if (bExit && m_blnSurfacesInitialised)
            {
                m_objGameDirectDraw.ShutdownDirectX();
            }
            Application.Exit();
        }

        /// <summary>
        /// Move to next image. Randomize the colors of a few random points. Draw the image.
        /// </summary>
        public void DrawFrame()
        {
            // Moves 1 to 3 surfaces ahead, wrapping at the end. For example, with 15 surfaces,
            // current surface 14 and r.Next(3) returning 2, (14 + 3) % 15 = 2.
            iCurrentSurface = (iCurrentSurface + 1 + r.Next(3)) % iBackgroundSurfaces;
            for (int i = 0; i < iMarkupPixels; i++)
            {
                int iColor = r.Next(32);
                RECT recArea;
                recArea.Left = r.Next(640);
                // Snaps the point to the cell grid: 637 with granularity 3 becomes 636, giving the
                // cell 636 to 639.
                recArea.Left = recArea.Left - recArea.Left % iGranularity;
                recArea.Right = Math.Min(recArea.Left + iGranularity, 640);
                recArea.Top = r.Next(480);
                recArea.Top = recArea.Top - recArea.Top % iGranularity;
                recArea.Bottom = Math.Min(recArea.Top + iGranularity, 480);
                m_objBackgroundSurfaces[iCurrentSurface].Surface.BltColorFill(ref recArea, iColor << 11 | iColor << 6 | iColor);
            }
            // The repainted surface overwrites the whole back buffer, so the password box below
            // must be drawn after it.
            m_objBackgroundSurfaces[iCurrentSurface].RepaintEntireBackground(m_objGameDirectDraw.BackBufferSurface);

            if (bEnteringPassword)
            {
                RECT rect;
                rect.Left = 258;
                rect.Right = 383;
                rect.Top = 218;
                rect.Bottom = 262;
                m_objGameDirectDraw.BackBufferSurface.BltColorFill(ref rect, 31695);
                m_objGameDirectDraw.BackBufferSurface.DrawBox(259, 219, 382, 261);
                m_objGameDirectDraw.BackBufferSurface.DrawBox(257, 217, 384, 263);
                StdFont font = new StdFont();
                font.Name = "Courier";
                font.Size = 6;
                m_objGameDirectDraw.BackBufferSurface.SetFont((IFont)font);
                m_objGameDirectDraw.BackBufferSurface.SetFontTransparency(true);
                m_objGameDirectDraw.BackBufferSurface.SetForeColor(0);
                m_objGameDirectDraw.BackBufferSurface.DrawText(265, 220, "Enter Password", false);
                // Shows one star per typed character. The x of 320 - 4 * length moves left as the
                // text grows; for example, 5 stars start at 300.
                String strStars = "";
                for (int i = 0; i < strCurrentPassword.Length; i++)
                {
                    strStars += "*";
                }
                m_objGameDirectDraw.BackBufferSurface.DrawText(320 - 4 * strStars.Length, 240, strStars, false);
            }

        }

        private void StaticSaver_MouseMove(object sender, MouseEventArgs e)
        {
            //After moving the mouse 10 pixels, close. This gives the OS some time to start up.
            if (!isActive)
            {
                // The first move only records a baseline. Later moves are compared with it rather
                // than with the previous move, so a total drift of more than 10 pixels on either
                // axis counts.
                mouseLocation = Cursor.Position;
                isActive = true;
            }
            else
            {
                Point newMouseLocation = Cursor.Position;
                if (Math.Abs(newMouseLocation.X - mouseLocation.X) > 10 ||
                    Math.Abs( newMouseLocation.Y - mouseLocation.Y) > 10)
                {
                    if (strPasswordMD5.Length == 0)
                    {
                        bExit = true;
                    }
                    else
                    {
                        // With a password set, movement only opens the entry box; only a matching
                        // Enter ends the screensaver.
                        bEnteringPassword = true;
                    }
                }
            }
        }

        private void StaticSaver_Screen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape clears the typed text and hides the box; Backspace removes one character
                // if there is any.
                strCurrentPassword = "";
                bEnteringPassword = false;
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (strCurrentPassword.Length > 0)
                {
                    strCurrentPassword = strCurrentPassword.Substring(0, strCurrentPassword.Length - 1);
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (strPasswordMD5.Length > 0)
                {
                    // The typed text is hashed and compared with the stored string.
                    if (StaticSaver_Bootstrap.ComputeHashcode(strCurrentPassword) == strPasswordMD5)
                    {
                        bExit = true;
                    }
                }
                else
                {
                    // With no password set, Enter ends the screensaver as mouse input does.
                    bExit = true;
                }
            }
        }

        private void StaticSaver_Screen_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape, Backspace and Enter characters are left to KeyDown. Any other character is
            // appended, up to 15 characters, and opens the box.
            if (strCurrentPassword.Length < 15 &&
                e.KeyChar != (char)27 &&
                e.KeyChar != (char)8 &&
                e.KeyChar != (char)13)
            {
                strCurrentPassword += e.KeyChar;
                bEnteringPassword = true;
            }
        }

        /// <summary>
        /// A click acts like qualifying mouse movement, without the 10 pixel threshold.
        /// </summary>
        private void StaticSaver_MouseDown(object sender, MouseEventArgs e)
        {
            if (strPasswordMD5.Length == 0)
            {
                bExit = true;
            }
            else
            {
                bEnteringPassword = true;
            }
        }

        /// <summary>
        /// Equivalent to the Win32 API GetTickCount
        /// </summary>
        /// <returns>Elapsed time in milliseconds</returns>
        public int GetTickCount()
        {
            // Environment.TickCount wraps to negative after about 24.9 days of uptime; MainGameLoop
            // compares the elapsed difference, which stays right across the wrap.
            return Environment.TickCount;
        }

        /// <summary>
        /// Loads the password hash code from the properties file and resets all other sentry variables
        /// </summary>
        private void LoadPasswordSettings()
        {
            // An empty stored hash turns password checking off for this run.
            strPasswordMD5 = StaticSaverNS.Properties.Settings.Default.strPasswordMD5;
            strCurrentPassword = "";
            bEnteringPassword = false;
        }
    }
}
