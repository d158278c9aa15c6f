/*
 * Checks the main window as the program runs it: the login screen it opens, that it closes only
 * when its last screen closes, and the desktop shortcut copy. The second test pumps messages with
 * Application.Run, so its steps run from Timer ticks on the UI thread. A guard timer disposes the
 * window after four seconds, so a hang fails the test instead of blocking it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace cet2010.Tests
{
    public class ProgramTests : Ui
    {
        [Fact]
        public void MainWindowOpensTheLoginScreen()
        {
            frmMain main = new frmMain();
            main.Show();
            // DoEvents lets the window's load handling run, so the login screen exists before the
            // test looks for it.
            Application.DoEvents();

            frmLogin login = main.OwnedForms.OfType<frmLogin>().Single();
            Assert.True(login.Visible);
            // The login screen is owned by the main window and kept off the taskbar.
            Assert.False(login.ShowInTaskbar);
        }

        /// <summary>
        /// Runs the main window as Program does, so that message boxes are owned by it and stay in its
        /// OwnedForms, hidden, once answered.
        /// </summary>
        [Fact]
        public void MainWindowClosesWithTheLastScreenOnly()
        {
            frmMain main = new frmMain();
            bool openWithRegister = false, timedOut = false;
            Timer user = new Timer { Interval = 300 };
            user.Tick += delegate
            {
                user.Stop();
                frmLogin login = main.OwnedForms.OfType<frmLogin>().Single();
                Assert.Equal(new[] { "友情提示: 用户名不能为空！" }, Messages(() => Click(login, "btnLogin")));
                Click(login, "btnReg");
                // This waits up to 600 ms for the window to close. It must still be open while the
                // register screen is showing, even though the login screen has gone.
                WaitFor(() => main.IsDisposed, 600);
                openWithRegister = !main.IsDisposed;
                // Closing the register screen, the last one, must close the main window and end
                // Application.Run before the guard fires.
                main.OwnedForms.OfType<frmRegister>().Single().Close();
            };
            Timer guard = new Timer { Interval = 4000 };
            guard.Tick += delegate
            {
                guard.Stop();
                timedOut = true;
                main.Dispose();
            };
            user.Start();
            guard.Start();
            Application.Run(main);
            guard.Dispose();

            Assert.True(openWithRegister);
            Assert.False(timedOut);
        }

        /// <summary>
        /// Under Mono the start menu folder is "", so the shortcuts come from \Programs\aldalia.
        /// </summary>
        [Fact]
        public void CreateDesktopShortCutCopiesMissingFilesAndLeavesExistingOnes()
        {
            string source = Path.Combine(Path.GetPathRoot(Path.GetTempPath()), "Programs", "aldalia");
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            Directory.CreateDirectory(source);
            Directory.CreateDirectory(desktop);
            File.WriteAllText(Path.Combine(source, "cet2010-new.lnk"), "start menu");
            File.WriteAllText(Path.Combine(source, "cet2010-old.lnk"), "start menu");
            // The desktop already holds cet2010-old.lnk with different text, so the copy must skip
            // it, while cet2010-new.lnk is missing and must be copied.
            File.WriteAllText(Path.Combine(desktop, "cet2010-old.lnk"), "desktop");
            try
            {
                // CreateDesktopShortCut is a private static method of cet2010.Program, reached by
                // reflection through frmMain's assembly.
                typeof(frmMain).Assembly.GetType("cet2010.Program").GetMethod("CreateDesktopShortCut", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

                Assert.Equal("start menu", File.ReadAllText(Path.Combine(desktop, "cet2010-new.lnk")));
                Assert.Equal("desktop", File.ReadAllText(Path.Combine(desktop, "cet2010-old.lnk")));
            }
            finally
            {
                // The whole Programs folder and both desktop files are removed even when an
                // assertion fails.
                Directory.Delete(Path.GetDirectoryName(source), true);
                File.Delete(Path.Combine(desktop, "cet2010-new.lnk"));
                File.Delete(Path.Combine(desktop, "cet2010-old.lnk"));
            }
        }
    }
}
