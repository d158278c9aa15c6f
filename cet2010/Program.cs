/*
 * Starts the exam client: it first copies shortcut files from the start menu to the desktop, then
 * counts the running processes that share this process's name. It opens frmMain only when this
 * process is the sole one, and otherwise shows a warning and returns. The copy comes before the
 * instance check, so a refused second launch still copies any desktop files that are missing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;


namespace cet2010
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);


            // This step runs even when another copy is already running, because it comes before
            // the process count.
            CreateDesktopShortCut();//创建快捷方式并复制到桌面
            Process instance = Process.GetCurrentProcess();
            // The returned array includes the current process, so a length of 1 means no other
            // process with this name exists. For example, a second launch finds 2 and only shows
            // the message. The match is by process name alone.
            Process[] processes = Process.GetProcessesByName(instance.ProcessName);
            if (processes.Length == 1)  //当前进程只有一个
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmMain());
            }
            else
                MessageBox.Show("您的电脑已经运行了IBCET客户端，请不要重复运行！");

        }


        /// <summary>
        /// Copies each file in the start-menu "aldalia" folder to the desktop, trying both the
        /// "Programs" and "程序" subfolder names. A missing folder is skipped, and an existing
        /// desktop file with the same name is never overwritten.
        /// </summary>
        static void CreateDesktopShortCut()
        {
            string strSourceFolderEn;
            string strSourceFolderCh;
            strSourceFolderEn = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
            // Both candidate paths start from the same start-menu root. A trailing backslash is
            // added to each so that the subfolder names can be joined by plain concatenation.
            strSourceFolderCh = strSourceFolderEn;
            if (!strSourceFolderEn.EndsWith("\\"))
            {
                strSourceFolderEn = strSourceFolderEn + "\\";
            }
            if (!strSourceFolderCh.EndsWith("\\"))
            {
                strSourceFolderCh = strSourceFolderCh + "\\";
            }
            strSourceFolderEn = strSourceFolderEn + "Programs\\aldalia";
            strSourceFolderCh = strSourceFolderCh + "程序\\aldalia";
            //拷贝英文目录
            if (Directory.Exists(strSourceFolderEn))
            {
                string strDesktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                if (!strDesktopFolder.EndsWith("\\"))
                {
                    strDesktopFolder = strDesktopFolder + "\\";
                }
                foreach (string strFile in Directory.GetFiles(strSourceFolderEn))
                {
                    FileInfo oFileInfo = new FileInfo(strFile);
                    if (!File.Exists(strDesktopFolder + oFileInfo.Name))
                    {
                        oFileInfo.CopyTo(strDesktopFolder + oFileInfo.Name);
                    }
                }
            }
            //拷贝中文目录
            if (Directory.Exists(strSourceFolderCh))
            {
                string strDesktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                if (!strDesktopFolder.EndsWith("\\"))
                {
                    strDesktopFolder = strDesktopFolder + "\\";
                }
                foreach (string strFile in Directory.GetFiles(strSourceFolderCh))
                {
                    FileInfo oFileInfo = new FileInfo(strFile);
                    // If both subfolders hold a file with the same name, the one from the
                    // "Programs" folder is copied first, and this check then skips the second.
                    if (!File.Exists(strDesktopFolder + oFileInfo.Name))
                    {
                        oFileInfo.CopyTo(strDesktopFolder + oFileInfo.Name);
                    }
                }
            }
        }

    }
}
