/*
 * Runs StaticSaver.exe end to end under mono, choosing its mode with a switch, and drives it
 * through X tools: xwininfo to wait for windows and xdotool to move the pointer, focus windows and
 * type. Each test gets a fresh temporary HOME, and Setting reads values back from the user.config
 * written under it. Every started process goes into a list, so Dispose can kill the ones still
 * running and then delete that HOME.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace StaticSaverNS
{
    /// <summary>
    /// Runs StaticSaver.exe as a user would under X (Xvfb), driving it with xdotool. Each test keeps its settings
    /// in a HOME of its own, never the user's.
    /// </summary>
    public class StaticSaverTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, and the
        /// GUID keeps runs from sharing one.
        /// </summary>
        private string m_strHome = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "StaticSaverTests-" + Guid.NewGuid())).FullName;

        private List<Process> m_objProcesses = new List<Process>();

        public void Dispose()
        {
            foreach (Process objProcess in m_objProcesses)
            {
                if (!objProcess.HasExited)
                {
                    objProcess.Kill();
                }
            }
            Directory.Delete(m_strHome, true);
        }

        private Process Start(string strArguments)
        {
            // The path is quoted so that a base directory with spaces stays one argument.
            ProcessStartInfo objStart = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StaticSaver.exe") + "\" " + strArguments);
            objStart.UseShellExecute = false;
            objStart.EnvironmentVariables["HOME"] = m_strHome;
            // Dropping these keeps values inherited from the runner from pointing the settings
            // outside the test HOME.
            objStart.EnvironmentVariables.Remove("XDG_DATA_HOME");
            objStart.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            m_objProcesses.Add(Process.Start(objStart));
            return m_objProcesses[m_objProcesses.Count - 1];
        }

        private static string Run(string strFile, string strArguments)
        {
            ProcessStartInfo objStart = new ProcessStartInfo(strFile, strArguments);
            objStart.UseShellExecute = false;
            objStart.RedirectStandardOutput = true;
            using (Process objProcess = Process.Start(objStart))
            {
                // Output is read to the end before waiting, because waiting first could block once
                // the child fills the pipe.
                string strOutput = objProcess.StandardOutput.ReadToEnd();
                objProcess.WaitForExit();
                return strOutput;
            }
        }

        private static void XDoTool(string strArguments)
        {
            Run("xdotool", strArguments);
            // The half-second pause gives the target program time to handle the event before the
            // next step.
            Thread.Sleep(500);
        }

        /// <summary>
        /// Waits until a window whose xwininfo line matches the pattern is shown.
        /// </summary>
        private static void WaitForWindow(string strPattern)
        {
            // Polls up to 100 times at 200 ms, about 20 seconds plus the time of each xwininfo
            // call. A timeout is silent, so a missing window shows up as a later assertion
            // failing.
            for (int i = 0; i < 100 && !Regex.IsMatch(Run("xwininfo", "-root -tree"), strPattern); i++)
            {
                Thread.Sleep(200);
            }
            // Gives the matched window a second to settle before input is sent to it.
            Thread.Sleep(1000);
        }

        private static void AssertEnds(Process objProcess)
        {
            // Fails unless the process exits within 10 seconds with code 0.
            Assert.True(objProcess.WaitForExit(10000), "the process should have ended");
            Assert.Equal(0, objProcess.ExitCode);
        }

        private static void AssertRuns(Process objProcess)
        {
            // Passes only if the process is still running after one second.
            Assert.False(objProcess.WaitForExit(1000), "the process should still run");
        }

        private string Setting(string strName)
        {
            // Takes the first user.config found anywhere under HOME and throws if none has been
            // written yet. The regex captures the text up to the next '<', so a setting that isn't
            // there yields "".
            string strConfig = File.ReadAllText(Directory.GetFiles(m_strHome, "user.config", SearchOption.AllDirectories)[0]);
            return Regex.Match(strConfig, "name=\"" + strName + "\" serializeAs=\"String\">\\s*<value>([^<]*)<").Groups[1].Value.Trim();
        }

        private void SetPassword(string strPassword, string strConfirm)
        {
            // /a opens the password dialog.
            Process objProcess = Start("/a");
            WaitForWindow("StaticSaver Password");
            XDoTool("search --name \"StaticSaver Password\" windowfocus");
            XDoTool("type --delay 50 \"" + strPassword + "\"");
            XDoTool("key Tab");
            XDoTool("type --delay 50 \"" + strConfirm + "\"");
            XDoTool("key Return");
            if (strPassword != strConfirm)
            {
                // The mismatch message is shown over the dialog, which stays open once it is dismissed.
                AssertRuns(objProcess);
                // Dismisses the message box.
                XDoTool("key Return");
                AssertRuns(objProcess);
                // The dialog stays open after a mismatch, so it is killed.
                objProcess.Kill();
                objProcess.WaitForExit();
                return;
            }
            AssertEnds(objProcess);
        }

        [Fact]
        public void ComputeHashcode_WritesEachMD5ByteAsThreeDigits()
        {
            // 48 digits, which is 16 bytes at three zero-padded digits each, as the 000 shows.
            Assert.Equal("212029140217143000178004233128009152236248066126", StaticSaver_Bootstrap.ComputeHashcode(""));
        }

        [Fact]
        public void Screen_WithoutPassword_EndsOnAMoveOfMoreThanTenPixels_OrOnEnter()
        {
            // The first move only marks where the pointer is.
            XDoTool("mousemove 100 100");
            Process objProcess = Start("/s");
            // Matches the window placed at 0,0 with 640x480 geometry in xwininfo's tree.
            WaitForWindow("640x480\\+0\\+0");
            // A move of 5 pixels each way, within ten.
            XDoTool("mousemove 105 105");
            AssertRuns(objProcess);
            // A move of 200 pixels each way.
            XDoTool("mousemove 300 300");
            AssertEnds(objProcess);
            // A typed key brings up the prompt; Enter then ends the screensaver.
            objProcess = Start("/s");
            WaitForWindow("640x480\\+0\\+0");
            // Captures the hex id on the line of that window and focuses it, so that typed keys
            // reach the screensaver.
            XDoTool("windowfocus " + Regex.Match(Run("xwininfo", "-root -tree"), "(0x[0-9a-f]+) .*640x480\\+0\\+0").Groups[1].Value);
            XDoTool("type --delay 50 abc");
            AssertRuns(objProcess);
            XDoTool("key Return");
            AssertEnds(objProcess);
        }

        [Fact]
        public void WrongUse_EndsAtOnce()
        {
            AssertEnds(Start("/x"));
            AssertEnds(Start("/p"));
        }

        [Fact]
        public void ChangePassword_StoresTheHash_RefusesAMismatch_AndClearsWhenEmpty()
        {
            SetPassword("secret", "secret");
            Assert.Equal(StaticSaver_Bootstrap.ComputeHashcode("secret"), Setting("strPasswordMD5"));
            // A mismatch leaves the stored hash unchanged.
            SetPassword("secret", "other");
            Assert.Equal(StaticSaver_Bootstrap.ComputeHashcode("secret"), Setting("strPasswordMD5"));
            // An empty password stores "".
            SetPassword("", "");
            Assert.Equal("", Setting("strPasswordMD5"));
        }

        [Fact]
        public void Screen_WithPassword_EndsOnlyOnTheRightOne()
        {
            SetPassword("secret", "secret");
            Process objProcess = Start("/s");
            WaitForWindow("640x480\\+0\\+0");
            XDoTool("mousemove 100 100");
            XDoTool("mousemove 300 300");
            XDoTool("click 1");
            XDoTool("type --delay 50 wrong");
            XDoTool("key Return");
            // With a password set, neither the moves and click nor a wrong entry ends the
            // screensaver.
            AssertRuns(objProcess);
            XDoTool("key Escape");
            XDoTool("type --delay 50 secrets");
            // "secrets" minus one character leaves "secret".
            XDoTool("key BackSpace Return");
            AssertEnds(objProcess);
        }

        [Fact]
        public void Options_SavesTheMovedBars()
        {
            Process objProcess = Start("/c");
            WaitForWindow("StaticSaver Options");
            XDoTool("search --name \"StaticSaver Options\" windowfocus");
            // Focus starts on the framerate bar; the next is granularity, then frame buffer, pixel repaint, OK.
            XDoTool("key Right Tab Right Right Tab Right Tab Right Tab space");
            AssertEnds(objProcess);
            Assert.Equal("31", Setting("iFramerate"));
            Assert.Equal("4", Setting("iGranularity"));
            Assert.Equal("11", Setting("iBackgroundSurfaces"));
            Assert.Equal("1001", Setting("iMarkupPixels"));
        }

        [Fact]
        public void Preview_DrawsUntilItsWindowIsClosed()
        {
            Form objHost = new Form();
            objHost.ClientSize = new System.Drawing.Size(152, 112);
            objHost.Show();
            // Pumps pending messages so that the host window is up before the preview is given its
            // handle.
            Application.DoEvents();
            Process objProcess = Start("/p " + objHost.Handle);
            AssertRuns(objProcess);
            // Closing the host window should end the preview.
            objHost.Close();
            Application.DoEvents();
            AssertEnds(objProcess);
        }
    }
}
