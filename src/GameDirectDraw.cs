using DxVBLib;
using System;

namespace StaticSaverNS
{
    /// <summary>
    /// This class handles manipulation of DirectDraw.
    /// </summary>
    class GameDirectDraw
    {
        /// <summary>
        /// Owns the DirectDraw device and the flipping primary and back buffer pair used for the
        /// fullscreen output.
        /// </summary>
        private DirectX7 m_objDirectX = new DirectX7Class();
        private DirectDraw7 m_objDirectDraw;
        private DirectDrawSurface7 m_objPrimarySurface;
        private DirectDrawSurface7 m_objBackBufferSurface;
        private DDSURFACEDESC2 m_objPrimarySurfaceDescription;
        private DDSURFACEDESC2 m_objBackBufferSurfaceDescription;

        public DirectX7 DirectX
        {
            get
            {
                return m_objDirectX;
            }
            set
            {
                m_objDirectX = value;
            }
        }
        public DirectDraw7 DirectDraw
        {
            get
            {
                return m_objDirectDraw;
            }
            set
            {
                m_objDirectDraw = value;
            }
        }
        public DirectDrawSurface7 PrimarySurface
        {
            get
            {
                return m_objPrimarySurface;
            }
            set
            {
                m_objPrimarySurface = value;
            }
        }
        public DirectDrawSurface7 BackBufferSurface
        {
            get
            {
                return m_objBackBufferSurface;
            }
            set
            {
                m_objBackBufferSurface = value;
            }
        }

        /// <summary>
        /// Initializes DirectDraw in fullscreen mode
        /// </summary>
        /// <param name="objDisplayFormHandle"></param>
        public void InitialiseDirectXFullScreen(int objDisplayFormHandle)
        {
            m_objDirectDraw = DirectX.DirectDrawCreate("");
            // Fullscreen exclusive mode must be set before SetDisplayMode can change the
            // resolution.
            m_objDirectDraw.SetCooperativeLevel(objDisplayFormHandle, (CONST_DDSCLFLAGS.DDSCL_FULLSCREEN | CONST_DDSCLFLAGS.DDSCL_EXCLUSIVE));
            // 640x480 at 16 bits per pixel; the 5-bit colour packing and every fixed coordinate in
            // the screen form depend on this mode.
            m_objDirectDraw.SetDisplayMode(640, 480, 16, 0, CONST_DDSDMFLAGS.DDSDM_DEFAULT);
            m_objPrimarySurfaceDescription.lFlags = (CONST_DDSURFACEDESCFLAGS.DDSD_CAPS | CONST_DDSURFACEDESCFLAGS.DDSD_BACKBUFFERCOUNT);
            // Flipping
            m_objPrimarySurfaceDescription.ddsCaps.lCaps = (CONST_DDSURFACECAPSFLAGS.DDSCAPS_FLIP | CONST_DDSURFACECAPSFLAGS.DDSCAPS_COMPLEX | CONST_DDSURFACECAPSFLAGS.DDSCAPS_PRIMARYSURFACE);
            m_objPrimarySurfaceDescription.lBackBufferCount = 1;
            PrimarySurface = DirectDraw.CreateSurface(ref m_objPrimarySurfaceDescription);
            m_objBackBufferSurfaceDescription.lFlags = CONST_DDSURFACEDESCFLAGS.DDSD_CAPS;
            m_objBackBufferSurfaceDescription.ddsCaps.lCaps = CONST_DDSURFACECAPSFLAGS.DDSCAPS_BACKBUFFER;
            BackBufferSurface = PrimarySurface.GetAttachedSurface(ref m_objBackBufferSurfaceDescription.ddsCaps);
            RECT rect;
            rect.Left = 0;
            rect.Top = 0;
            rect.Right = 640;
            rect.Bottom = 480;
            // Both buffers start black so the first flip does not show leftover video memory.
            PrimarySurface.BltColorFill(ref rect, 0);
            BackBufferSurface.BltColorFill(ref rect, 0);

            FlipBackBufferAndPrimary();
        }

        /// <summary>
        /// Clean up after ourselves.
        /// </summary>
        public void ShutdownDirectX()
        {
            // Only the display mode is restored; the surfaces and device objects are not released
            // here.
            m_objDirectDraw.RestoreDisplayMode();
        }

        /// <summary>
        /// Flips the back buffer onto the primary surface.
        /// </summary>
        public void FlipBackBufferAndPrimary()
        {
            // DDFLIP_WAIT blocks until the flip can happen, which also limits the frame rate to
            // the display refresh.
            PrimarySurface.Flip(BackBufferSurface, CONST_DDFLIPFLAGS.DDFLIP_WAIT);
        }

        /// <summary>
        /// Draws text to the back buffer surface directly.
        /// </summary>
        /// <param name="intColor">RGB color of the text to render</param>
        /// <param name="strText">What you would like to see on the screen</param>
        /// <param name="intX">coordinate of upper left-hand corner of the text</param>
        /// <param name="intY">coordinate of upper left-hand corner of the text</param>
        public void DrawText(int intColor, String strText, int intX, int intY)
        {
            BackBufferSurface.SetForeColor(intColor);
            BackBufferSurface.DrawText(intX, intY, strText, false);
        }
    }
}
