// Stand-in for DirectX 7's Visual Basic type library (DxVBLib, the interop of dx7vb.dll): a renderer that no
// registry serves and Mono can't load. Only the members that StaticSaver calls are here. Surfaces are in-memory
// bitmaps; the primary surface and its back buffer belong to the window handed to SetCooperativeLevel, and Flip
// draws the back buffer into that window. The real display mode is never changed.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using stdole;

namespace DxVBLib
{
    public enum CONST_DDSCLFLAGS { DDSCL_FULLSCREEN = 1, DDSCL_EXCLUSIVE = 16 }
    public enum CONST_DDSDMFLAGS { DDSDM_DEFAULT = 0 }
    public enum CONST_DDSURFACEDESCFLAGS { DDSD_CAPS = 1, DDSD_HEIGHT = 2, DDSD_WIDTH = 4, DDSD_BACKBUFFERCOUNT = 32 }
    public enum CONST_DDSURFACECAPSFLAGS { DDSCAPS_BACKBUFFER = 4, DDSCAPS_COMPLEX = 8, DDSCAPS_FLIP = 16, DDSCAPS_OFFSCREENPLAIN = 64, DDSCAPS_PRIMARYSURFACE = 512 }
    public enum CONST_DDFLIPFLAGS { DDFLIP_WAIT = 1 }
    public enum CONST_DDCKEYFLAGS { DDCKEY_SRCBLT = 8 }
    public enum CONST_DDBLTFASTFLAGS { DDBLTFAST_NOCOLORKEY = 0, DDBLTFAST_SRCCOLORKEY = 1, DDBLTFAST_WAIT = 16 }

    public struct RECT
    {
        public int Left, Top, Right, Bottom;
    }

    public struct DDSCAPS2
    {
        public CONST_DDSURFACECAPSFLAGS lCaps;
    }

    public struct DDSURFACEDESC2
    {
        public CONST_DDSURFACEDESCFLAGS lFlags;
        public DDSCAPS2 ddsCaps;
        public int lBackBufferCount, lWidth, lHeight;
    }

    public struct DDCOLORKEY
    {
        public int low, high;
    }

    public interface DirectX7
    {
        DirectDraw7 DirectDrawCreate(string strGuid);
    }

    public class DirectX7Class : DirectX7
    {
        public DirectDraw7 DirectDrawCreate(string strGuid)
        {
            return new DirectDraw7();
        }
    }

    public class DirectDraw7
    {
        private Control m_objWindow;
        private int m_iWidth = 640;
        private int m_iHeight = 480;

        public void SetCooperativeLevel(int hWnd, CONST_DDSCLFLAGS lFlags)
        {
            m_objWindow = Control.FromHandle((IntPtr)hWnd);
        }

        /// <summary>
        /// Makes the cooperating window the size of the mode, at the top left of the screen.
        /// </summary>
        public void SetDisplayMode(int iWidth, int iHeight, int iBitsPerPixel, int iRefreshRate, CONST_DDSDMFLAGS lFlags)
        {
            m_iWidth = iWidth;
            m_iHeight = iHeight;
            m_objWindow.SetBounds(0, 0, iWidth, iHeight);
        }

        public DirectDrawSurface7 CreateSurface(ref DDSURFACEDESC2 objDescription)
        {
            if ((objDescription.ddsCaps.lCaps & CONST_DDSURFACECAPSFLAGS.DDSCAPS_PRIMARYSURFACE) == 0)
            {
                return new DirectDrawSurface7(objDescription.lWidth, objDescription.lHeight, null);
            }
            DirectDrawSurface7 objPrimary = new DirectDrawSurface7(m_iWidth, m_iHeight, m_objWindow);
            objPrimary.m_objAttached = new DirectDrawSurface7(m_iWidth, m_iHeight, m_objWindow);
            return objPrimary;
        }

        public DirectDrawSurface7 CreateSurfaceFromFile(string strFile, ref DDSURFACEDESC2 objDescription)
        {
            using (Image objImage = Image.FromFile(strFile))
            {
                objDescription.lWidth = objImage.Width;
                objDescription.lHeight = objImage.Height;
                DirectDrawSurface7 objSurface = new DirectDrawSurface7(objImage.Width, objImage.Height, null);
                using (Graphics g = Graphics.FromImage(objSurface.m_objBitmap))
                {
                    g.DrawImageUnscaled(objImage, 0, 0);
                }
                return objSurface;
            }
        }

        /// <summary>
        /// 0 while the cooperating window is there, else DDERR_NOEXCLUSIVEMODE.
        /// </summary>
        public int TestCooperativeLevel()
        {
            return m_objWindow != null && !m_objWindow.IsDisposed ? 0 : unchecked((int)0x887600E1);
        }

        public void RestoreAllSurfaces()
        {
        }

        public void RestoreDisplayMode()
        {
        }
    }

    public class DirectDrawSurface7
    {
        internal DirectDrawSurface7 m_objAttached;
        internal Bitmap m_objBitmap;
        private int[] m_aiPixels;
        private int m_iWidth;
        private int m_iHeight;
        private Control m_objWindow;
        private bool m_bColorKey;
        private DDCOLORKEY m_objColorKey;
        private Color m_objForeColor = Color.Black;
        private Font m_objFont = Control.DefaultFont;

        internal DirectDrawSurface7(int iWidth, int iHeight, Control objWindow)
        {
            m_iWidth = iWidth;
            m_iHeight = iHeight;
            m_objWindow = objWindow;
            // The bitmap draws straight into the pixel array, so fills and blits need no locking.
            m_aiPixels = new int[iWidth * iHeight];
            m_objBitmap = new Bitmap(iWidth, iHeight, iWidth * 4, PixelFormat.Format32bppRgb, GCHandle.Alloc(m_aiPixels, GCHandleType.Pinned).AddrOfPinnedObject());
        }

        public DirectDrawSurface7 GetAttachedSurface(ref DDSCAPS2 objCaps)
        {
            return m_objAttached;
        }

        /// <summary>
        /// Fills the rectangle with a 16-bit 5-6-5 pixel value.
        /// </summary>
        public int BltColorFill(ref RECT objRect, int lColor)
        {
            int iColor = unchecked((int)0xFF000000) | ((lColor >> 11 & 31) * 255 / 31) << 16 | ((lColor >> 5 & 63) * 255 / 63) << 8 | (lColor & 31) * 255 / 31;
            for (int y = Math.Max(objRect.Top, 0); y < Math.Min(objRect.Bottom, m_iHeight); y++)
            {
                for (int x = Math.Max(objRect.Left, 0); x < Math.Min(objRect.Right, m_iWidth); x++)
                {
                    m_aiPixels[y * m_iWidth + x] = iColor;
                }
            }
            return 0;
        }

        /// <summary>
        /// Copies the source rectangle to x, y, leaving out the source's colour-keyed pixels where asked.
        /// </summary>
        public int BltFast(int iX, int iY, DirectDrawSurface7 objSource, ref RECT objRect, CONST_DDBLTFASTFLAGS lFlags)
        {
            bool bKeyed = (lFlags & CONST_DDBLTFASTFLAGS.DDBLTFAST_SRCCOLORKEY) != 0 && objSource.m_bColorKey;
            for (int y = objRect.Top; y < objRect.Bottom; y++)
            {
                for (int x = objRect.Left; x < objRect.Right; x++)
                {
                    int iToX = iX + x - objRect.Left;
                    int iToY = iY + y - objRect.Top;
                    if (iToX < 0 || iToY < 0 || iToX >= m_iWidth || iToY >= m_iHeight)
                    {
                        continue;
                    }
                    int iPixel = objSource.m_aiPixels[y * objSource.m_iWidth + x];
                    int i565 = (iPixel >> 19 & 31) << 11 | (iPixel >> 10 & 63) << 5 | (iPixel >> 3 & 31);
                    if (!bKeyed || i565 < objSource.m_objColorKey.low || i565 > objSource.m_objColorKey.high)
                    {
                        m_aiPixels[iToY * m_iWidth + iToX] = iPixel;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Shows the given back buffer in the window.
        /// </summary>
        public void Flip(DirectDrawSurface7 objBackBuffer, CONST_DDFLIPFLAGS lFlags)
        {
            using (Graphics g = m_objWindow.CreateGraphics())
            {
                g.DrawImageUnscaled(objBackBuffer.m_objBitmap, 0, 0);
            }
        }

        public void SetColorKey(CONST_DDCKEYFLAGS lFlags, ref DDCOLORKEY objColorKey)
        {
            m_bColorKey = true;
            m_objColorKey = objColorKey;
        }

        /// <summary>
        /// Sets the colour of text and boxes, as a Win32 RGB value.
        /// </summary>
        public void SetForeColor(int lColor)
        {
            m_objForeColor = ColorTranslator.FromWin32(lColor);
        }

        public void SetFont(IFont objFont)
        {
            m_objFont = new Font(objFont.Name, (float)objFont.Size);
        }

        /// <summary>
        /// The stand-in always draws text over what is there.
        /// </summary>
        public void SetFontTransparency(bool bTransparent)
        {
        }

        public void DrawText(int iX, int iY, string strText, bool bAtCursor)
        {
            using (Graphics g = Graphics.FromImage(m_objBitmap))
            using (Brush objBrush = new SolidBrush(m_objForeColor))
            {
                g.DrawString(strText, m_objFont, objBrush, iX, iY);
            }
        }

        /// <summary>
        /// Draws the outline of the box from x1, y1 up to, not including, x2, y2.
        /// </summary>
        public void DrawBox(int iX1, int iY1, int iX2, int iY2)
        {
            using (Graphics g = Graphics.FromImage(m_objBitmap))
            using (Pen objPen = new Pen(m_objForeColor))
            {
                g.DrawRectangle(objPen, iX1, iY1, iX2 - iX1 - 1, iY2 - iY1 - 1);
            }
        }
    }
}
