/*
 * Picks a screensaver mode from the first command-line switch and opens the matching form or
 * display, and hashes text into a decimal digit string.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace StaticSaverNS
{
    class StaticSaver_Bootstrap
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                // Parse command-line arguments.
                switch (args[0].ToLower(System.Globalization.CultureInfo.InvariantCulture).Trim().Substring(0, 2))
                {
                    case "/c":
                        
                        System.Windows.Forms.Application.Run(new StaticSaver_Options());
                        break;

                    case "/a":

                        System.Windows.Forms.Application.Run(new StaticSaver_ChangePassword());
                        break;

                    case "/p":

                        // Preview needs a window handle as the second argument; without one
                        // nothing is drawn.
                        if (args.Length >= 2)
                        {
                            new StaticSaver_Preview((IntPtr)int.Parse(args[1]));
                        }

                        break;

                    case "/s":

                        new StaticSaver_Screen();
                        break;

                    // Unknown switches exit without showing anything.
                    default:

                        return;
                }
            }
            else
            {
                // No command-line arguments. Run the screensaver.
                new StaticSaver_Screen();
            }
        }

        /// <summary>
        /// Each of the 16 MD5 bytes becomes three zero-padded decimal digits, giving 48 characters.
        /// </summary>
        public static string ComputeHashcode(string strPlaintext)
        {
            MD5 objMD5 = new MD5CryptoServiceProvider();
            
            byte[] abPlaintext = Encoding.ASCII.GetBytes(strPlaintext);
            byte[] abHash = objMD5.ComputeHash(abPlaintext);

            string strReturn = "";
            foreach (byte b in abHash)
            {
                // For example, byte 7 gives "007", 42 gives "042" and 200 gives "200".
                strReturn += (b < 100 ? "0" : "") + (b < 10 ? "0" : "") + b;
            }

            return strReturn;
        }
    }
}
