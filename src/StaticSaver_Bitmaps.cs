/*
 * Wraps a DirectDraw offscreen surface together with a position, a size and a source rectangle, so
 * that it can be copied onto another surface. A subclass first fills the surface description
 * through InitialiseSurfaceDescription. One of the two Initialise methods then creates the surface
 * from that description, either by loading a file or by filling it with one colour. BltFast copies
 * the surface at the current position with a source colour key and records that position.
 * Background instead copies its whole surface to the origin with no colour key.
 */
using System;
using System.Windows.Forms;
using DxVBLib;
using System.IO;

namespace StaticSaverNS
{
    public abstract class BitmapObject
    {
        /// <summary>
        /// Values for the intBitmapType argument of InitialiseSurfaceFromFile. Only
        /// BLACK_TRANSPARANT_SPRITE changes anything; any other value leaves the surface without a
        /// colour key.
        /// </summary>
        public const int BLACK_TRANSPARANT_SPRITE = 1;
        public const int NORMAL_BITMAP = 0;

        protected int m_intXPosition;
        protected int m_intYPosition;
        protected int m_intWidth;
        protected int m_intHeight;
        /// <summary>
        /// Source rectangle for blits. Only Right and Bottom are ever set, so Left and Top keep
        /// their default of zero and the rectangle covers the whole bitmap.
        /// </summary>
        protected RECT m_objSizeRECT;
        /// <summary>
        /// Stays at -1 until BltFast first runs, which then copies the current position here.
        /// </summary>
        protected int m_intLastXPosition = -1;
        protected int m_intLastYPosition = -1;
        /// <summary>
        /// Passed by reference to DirectDraw by both Initialise methods, so it must be filled by
        /// InitialiseSurfaceDescription before InitialiseSurfaceFromColor runs.
        /// </summary>
        protected DDSURFACEDESC2 m_objDDSurfaceDescription;
        private DirectDrawSurface7 m_objBitmapSurface;
        public int XPosition
        {
            get
            {
                return m_intXPosition;
            }
            set
            {
                m_intXPosition = value;
            }
        }
        public int YPosition
        {
            get
            {
                return m_intYPosition;
            }
            set
            {
                m_intYPosition = value;
            }
        }
        public int Height
        {
            get
            {
                return m_intHeight;
            }
            set
            {
                m_intHeight = value;
            }
        }
        public int Width
        {
            get
            {
                return m_intWidth;
            }
            set
            {
                m_intWidth = value;
            }
        }
        public int LastYPosition
        {
            get
            {
                return m_intLastYPosition;
            }
            set
            {
                m_intLastYPosition = value;
            }
        }
        public int LastXPosition
        {
            get
            {
                return m_intLastXPosition;
            }
            set
            {
                m_intLastXPosition = value;
            }
        }
        public DirectDrawSurface7 Surface
        {
            get
            {
                return m_objBitmapSurface;
            }
        }

        public void InitialiseSurfaceFromFile(DirectDraw7 DirectDraw, String strBackgroundBitmap, int intBitmapType)
        {
            try
            {
                m_objBitmapSurface = DirectDraw.CreateSurfaceFromFile(strBackgroundBitmap, ref m_objDDSurfaceDescription);
            }
            catch (Exception e)
            {
                MessageBox.Show("Unexpected exception: " + e.ToString(),
                "Unexpected Exception");
                // Application.Exit does not stop this method, so it returns before the colour key
                // step would run on a null surface.
                Application.Exit();
                return;
            }
            DDCOLORKEY ddckColorkey;
            switch (intBitmapType)
            {
                // Both bounds of the key are 0, so pixels whose value is 0 are skipped when this
                // surface is the source of a colour-keyed blit such as BltFast.
                case BLACK_TRANSPARANT_SPRITE:
                    ddckColorkey.low = 0;
                    ddckColorkey.high = 0;
                    m_objBitmapSurface.SetColorKey(CONST_DDCKEYFLAGS.DDCKEY_SRCBLT, ref ddckColorkey);
                    break;
            }
        }

        /// <summary>
        /// Creates a surface of the width and height already placed in the description and fills
        /// all of it with iColor. For example, a 640 by 480 Background gets the fill rectangle 0,0
        /// to 640,480.
        /// </summary>
        public void InitialiseSurfaceFromColor(DirectDraw7 DirectDraw, int iColor)
        {
            try
            {
                m_objBitmapSurface = DirectDraw.CreateSurface(ref m_objDDSurfaceDescription);
                RECT rect;
                rect.Left = 0;
                rect.Top = 0;
                rect.Right = m_objDDSurfaceDescription.lWidth;
                rect.Bottom = m_objDDSurfaceDescription.lHeight;
                m_objBitmapSurface.BltColorFill(ref rect, iColor);
            }
            catch (Exception e)
            {
                // Errors are written to a log and passed on, so the caller does not go on with a
                // null or unfilled Surface.
                StreamWriter sw = new StreamWriter("ssdx.log", false);
                sw.WriteLine(e.Message);
                sw.Close();
                throw;
            }
        }

        protected void InitialiseSurfaceDescription(int intBitmapWidth, int intBitmapHeight)
        {
            // The width and height flags make CreateSurface use lWidth and lHeight, and the caps
            // ask for a plain offscreen surface.
            m_objDDSurfaceDescription.lFlags = (CONST_DDSURFACEDESCFLAGS.DDSD_CAPS | CONST_DDSURFACEDESCFLAGS.DDSD_HEIGHT | CONST_DDSURFACEDESCFLAGS.DDSD_WIDTH);
            m_objDDSurfaceDescription.ddsCaps.lCaps = CONST_DDSURFACECAPSFLAGS.DDSCAPS_OFFSCREENPLAIN;
            m_objDDSurfaceDescription.lWidth = intBitmapWidth;
            m_objDDSurfaceDescription.lHeight = intBitmapHeight;
            Height = intBitmapHeight;
            Width = intBitmapWidth;
            m_objSizeRECT.Bottom = intBitmapHeight;
            m_objSizeRECT.Right = intBitmapWidth;
        }

        /// <summary>
        /// Copies the whole bitmap to the current position on the target, waiting if the blitter is
        /// busy and skipping colour-keyed pixels. It then stores that position as the last one
        /// drawn.
        /// </summary>
        public void BltFast(DirectDrawSurface7 objBackBufferSurface)
        {
            objBackBufferSurface.BltFast(this.XPosition, this.YPosition, m_objBitmapSurface, ref m_objSizeRECT, (CONST_DDBLTFASTFLAGS.DDBLTFAST_SRCCOLORKEY | CONST_DDBLTFASTFLAGS.DDBLTFAST_WAIT));
            this.LastXPosition = this.XPosition;
            this.LastYPosition = this.YPosition;
        }

    }

    public class Background : BitmapObject
    {
        public Background(int intWidth, int intHeight)
        {
            InitialiseSurfaceDescription(intWidth, intHeight);
        }

        public void RepaintEntireBackground(DirectDrawSurface7 objBackBufferSurface)
        {
            // With no colour key, pixels of value 0 are copied as well, so the whole target area
            // from the origin is overwritten.
            objBackBufferSurface.BltFast(0, 0, Surface, ref m_objSizeRECT, (CONST_DDBLTFASTFLAGS.DDBLTFAST_NOCOLORKEY | CONST_DDBLTFASTFLAGS.DDBLTFAST_WAIT));
        }
    }
}
