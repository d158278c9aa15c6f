/*
 * Shows a Section C screen of the exam as a borderless, topmost, maximized form, and moves on by
 * replacing itself. Each navigation step creates the next form, gives it this form's Owner, shows
 * it and closes this one. The timer starts on load and opens frmSectionC_1 on its first tick.
 * Outside study mode, load disables every navigation control except the exit button, so only the
 * timer or exit moves on. The toolbar panel can be dragged with the mouse, using the shared press
 * point and mode fields. The form swallows Enter, and it carries a low-level keyboard hook that
 * eats Alt, Escape and Windows-key presses.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace cet2010
{
    internal partial class frmSectionC : Form
    {
        public frmSectionC()
        {
            InitializeComponent();
        }

        private void btnFanHui_Click(object sender, EventArgs e)
        {
            // The login form inherits the same Owner and is shown before this form closes.
            frmLogin f = new frmLogin();
            f.Owner = this.Owner;
            f.ShowInTaskbar = false;
            f.Show();
            Close();
        }

        private void btnShang_Click(object sender, EventArgs e)
        {
            // The timer is disabled before leaving so it cannot also fire for this form. The
            // shared PublicInfo.intOrderNo counter steps back by one.
            timCountDown.Enabled = false;
            PublicInfo.intOrderNo--;

            frmSectionB_3 f = new frmSectionB_3();
            f.Owner = this.Owner;
            f.ShowInTaskbar = false;
            f.Show();
            this.Close();
        }

        private void btnShua_Click(object sender, EventArgs e)
        {
            // Refresh creates a new instance of this same form. Its Load runs again, so the
            // six-second countdown restarts from zero.
            frmSectionC f = new frmSectionC();
            f.Owner = this.Owner;
            f.ShowInTaskbar = false;
            f.Show();
            this.Close();
        }

        private void btnTiao_Click(object sender, EventArgs e)
        {
            // This only shows a notice and does not navigate.
            MessageBox.Show("调试已结束！", "友情提示");
        }

        private void btnTui_Click(object sender, EventArgs e)
        {
            // Closing requires a Yes answer; No leaves the form open.
            if (MessageBox.Show("确定退出程序吗？", "友情提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Close();
            }
        }

        private void btnXia_Click(object sender, EventArgs e)
        {
            frmSectionC_1 f = new frmSectionC_1();
            f.Owner = this.Owner;
            f.ShowInTaskbar = false;
            f.Show();
            this.Close();
        }

        private void cmbXuan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // PublicInfo.SelectedIndexChanged receives this form and the raw index, which follows
            // the designer's item list. For example, 0 is "SectionA" and 15 is "SectionC". The
            // heading entries can be selected like the others.
            PublicInfo p = new PublicInfo();
            p.SelectedIndexChanged(this, cmbXuan.SelectedIndex);
        }

        private void ExamPattrn()
        {
            // The comparison is case-insensitive through ToUpper, so "study" also keeps navigation
            // enabled. Every other pattern disables the controls, but btnTui stays usable.
            if (PublicInfo.strPattern.ToUpper() != "STUDY")
            {
                btnShang.Enabled = false;
                btnXia.Enabled = false;
                btnShua.Enabled = false;
                btnFanHui.Enabled = false;
                btnTiao.Enabled = false;
                cmbXuan.Enabled = false;
            }
        }


        private void SetPosition()
        {

            // Centers the panel horizontally and places it a third of the way down. For example, a
            // height of 1000 and a panel height of 307 give Top = 693 / 3 = 231 with integer
            // division.
            panC.Top = (this.Height - panC.Height) / 3;
            panC.Left = (this.Width - panC.Width) / 2;

        }






        private void frmSectionC_Load(object sender, EventArgs e)
        {
            ExamPattrn();   //练习模式
            SetPosition();   //设置panC位置
            // The countdown starts at load. With the designer interval of 6000 ms, the first tick
            // comes about six seconds later.
            this.timCountDown.Enabled = true;
            panM.Top = 0;
            // Pins the toolbar to the top edge and centers it using the maximized width.
            panM.Left = (this.Width - panM.Width) / 2;

        }

    

       

        /// <summary>
        /// 获取鼠标动作模式；为Resize、Drag或None
        /// </summary>
        /// <param name="size"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private EnumMousePointPosition MousePointPosition(Size size, MouseEventArgs e)
        {
            // Checks the point against a Band-wide strip along each edge: the left-side cases
            // first (corners before the plain edge), then the right side, then top and bottom, and
            // otherwise drag. For a 665×31 panel, (2, 15) gives MouseSizeLeft and (300, 15) gives
            // MouseDrag. A drag only happens when Y is 5 to 26.
            if ((e.X >= -Band) | (e.X <= size.Width) | (e.Y >= -Band) | (e.Y <= size.Height))
            {
                if (e.X < Band)
                {
                    if (e.Y < Band)
                    {
                        return EnumMousePointPosition.MouseSizeTopLeft;//拖动边框位置是:左上角 
                    }
                    if (e.Y > (-Band + size.Height))
                    {
                        return EnumMousePointPosition.MouseSizeBottomLeft;//拖动边框位置是:左下角 
                    }
                    return EnumMousePointPosition.MouseSizeLeft;//拖动边框位置是:左边框 
                }
                if (e.X > (-Band + size.Width))
                {
                    if (e.Y < Band)
                    {
                        return EnumMousePointPosition.MouseSizeTopRight;//拖动边框位置是:右上角 
                    }

                    if (e.Y > (-Band + size.Height))
                    {
                        return EnumMousePointPosition.MouseSizeBottomRight;//拖动边框位置是:右下角 
                    }
                    return EnumMousePointPosition.MouseSizeRight;//拖动边框位置是:右边框 
                }
                if (e.Y < Band)
                {
                    return EnumMousePointPosition.MouseSizeTop;//拖动边框位置是:顶部 
                }
                if (e.Y > (-Band + size.Height))
                {
                    return EnumMousePointPosition.MouseSizeBottom;//拖动边框位置是:底部 
                }
                return EnumMousePointPosition.MouseDrag;//不是拖动边框 
            }
            return EnumMousePointPosition.MouseSizeNone;//光标位置不是在控件内部 
        }

        private void panM_MouseDown(object sender, MouseEventArgs e)
        {
            // p is the anchor that MouseMove subtracts from later positions. The coordinates are
            // relative to the panel.
            p.X = e.X;
            p.Y = e.Y;

            p1.X = e.X;
            p1.Y = e.Y;

        }

        private void panM_MouseLeave(object sender, EventArgs e)
        {
            // Resetting the mode means the next hover works it out again before any drag is
            // allowed.
            m_MousePointPosition = EnumMousePointPosition.MouseSizeNone;
            this.Cursor = Cursors.Arrow;
        }

        private void panM_MouseMove(object sender, MouseEventArgs e)
        {
            Control c = (Control)sender;
            // With the left button held, only MouseDrag moves the panel, by the offset from the
            // press point. Because e is relative to the moving panel, the anchor stays valid. For
            // example, pressing at (100, 10) and moving to (120, 12) adds 20 to Left and 2 to Top.
            // The resize modes change nothing here apart from the minimum-size clamp.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (m_MousePointPosition == EnumMousePointPosition.MouseDrag)
                {
                    c.Left += e.X - p.X;
                    c.Top += e.Y - p.Y;
                }
                if (c.Width < MinWidth)
                {
                    c.Width = MinWidth;
                }
                if (c.Height < MinHeight)
                {
                    c.Height = MinHeight;
                }
            }
            else
            {
                // Without a button, the mode is recalculated on every move, so a later drag uses
                // the mode from the last hover. Only drag mode changes the cursor.
                m_MousePointPosition = MousePointPosition(c.Size, e);
                if (m_MousePointPosition == EnumMousePointPosition.MouseDrag)
                {
                    this.Cursor = Cursors.SizeAll;
                }
            }
        }


        private void timCountDown_Tick(object sender, EventArgs e)
        {
            // Disabling first makes this tick act once before the form is replaced.
            timCountDown.Enabled = false;

            frmSectionC_1 f = new frmSectionC_1();
            f.Owner = this.Owner;
            f.ShowInTaskbar = false;
            f.Show();
            this.Close();

        }
     

        #region rewrite private const int

        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        /// <summary>
        /// Returning true marks Enter as handled, so it never reaches a focused button or the combo
        /// box. Every other key returns false and carries on with normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //disable "Enter" key down
            if ((msg.Msg == WM_KEYDOWN) | (msg.Msg == WM_SYSKEYDOWN))
            {
                switch (keyData)
                {
                    case Keys.Enter:
                        return true;
                }
            }
            return false;
        }

        #endregion

        #region 声明结构
        /// <summary>
        /// The field order matches the native low-level keyboard record. The unused private fields
        /// keep flags at its correct offset.
        /// </summary>
        private struct KBDLLHOOKSTRUCT
        {
            public int vkCode;
            int scanCode;
            public int flags;
            int time;
            int dwExtraInfo;
        }
        #endregion
        #region  锁定键盘钩子处理

        /// <summary>
        /// Returning 1 swallows the key; every other key is passed on through CallNextHookEx.
        /// </summary>
        private int LowLevelKeyboardProc(int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam)
        {
            bool blnEat = false;

            // Only the four listed message codes are inspected. Any other wParam leaves blnEat
            // false and is passed on.
            switch (wParam)
            {
                case WM_KEYDOWN:
                case 257:
                case WM_SYSKEYDOWN:
                case 261:
                    if ((lParam.vkCode == 9) && (lParam.flags == 32)) //ALT+TAB 
                    {
                        blnEat = true;
                    }
                    else
                    {
                        if ((lParam.vkCode == 27) && (lParam.flags == 32)) //ALT+ESC 
                        {
                            blnEat = true;
                        }
                        else
                        {
                            if ((lParam.vkCode == 27) && (lParam.flags == 0)) //ESC 
                            {
                                blnEat = true;
                            }
                            else
                            {
                                if (lParam.vkCode == 91 && lParam.flags == 1) //Left Win 
                                {
                                    blnEat = true;
                                }
                                else
                                {
                                    if (lParam.vkCode == 92 && lParam.flags == 1) //Right Win 
                                    {
                                        blnEat = true;
                                    }
                                    else
                                    {
                                        // This catches any remaining key whose flags equal 32, so
                                        // every Alt combination is eaten, not just the two tested
                                        // above.
                                        if (lParam.flags == 32) //Alt 
                                        {
                                            blnEat = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
            }

            if (blnEat == true)
            {
                return 1;
            }
            else
            {
                return CallNextHookEx(0, nCode, wParam, ref lParam);
            }
        }
        /// <summary> 
        /// 挂钩键盘 
        /// </summary> 
        private void KeyboardHook(object sender, EventArgs e)
        {

            // A thread id of 0 makes the hook global rather than tied to one thread. The delegate is
            // kept in a field, so it is not collected while the native hook still calls it.
            LowLevelKeyboardProcHandler = new LowLevelKeyboardProcDelegate(LowLevelKeyboardProc);
            // intLLKey keeps the hook handle that ReleaseKeyboardHook later passes to
            // UnhookWindowsHookEx.
            intLLKey = SetWindowsHookEx(WH_KEYBOARD_LL, LowLevelKeyboardProcHandler, Marshal.GetHINSTANCE(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0]).ToInt32(), 0);
        }

        //释放键盘挂钩 
        private void ReleaseKeyboardHook()
        {
            intLLKey = UnhookWindowsHookEx(intLLKey); //释放键盘挂钩
        }
        #endregion

        #region declare
        private delegate int LowLevelKeyboardProcDelegate(int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam);

        /// <summary>
        /// Band is the width in pixels of the edge strip that MousePointPosition tests. MinWidth
        /// and MinHeight are the floor that MouseMove enforces.
        /// </summary>
        private const int Band = 5; //鼠标左键拖放位置识别码:5 
        private const int MinHeight = 10; //窗体最小高度限制:10 
        private const int MinWidth = 10; //窗体最小宽度限制:10 
        private const int WH_KEYBOARD_LL = 13;

        //窗体大小改变状态：右、左、右下角、左下角、左上角、右上角、上、下六个边、移动 
        private enum EnumMousePointPosition
        {
            MouseSizeNone,
            MouseSizeRight,
            MouseSizeLeft,
            MouseSizeBottom,
            MouseSizeTop,
            MouseSizeTopLeft,
            MouseSizeTopRight,
            MouseSizeBottomLeft,
            MouseSizeBottomRight,
            MouseDrag,
        }

        /// <summary>
        /// This mode is set while hovering or leaving the panel, and read while the left button is
        /// held.
        /// </summary>
        private EnumMousePointPosition m_MousePointPosition;//指示当前更改窗体位置、大小的模式 
        private System.Drawing.Point p;//记录鼠标按键按下时的位置(相对于控件左上角的坐标值) 
        private System.Drawing.Point p1;

        //键盘钩子键值
        private int intLLKey;
        //键盘钩子回调
        private LowLevelKeyboardProcDelegate LowLevelKeyboardProcHandler;
        //键盘钩子结构使用
        private KBDLLHOOKSTRUCT lParam;

        [DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "SetWindowsHookExA")]
        private static extern int SetWindowsHookEx(int idHook, LowLevelKeyboardProcDelegate lpfn, int hMod, int dwThreadId);

        [DllImport("user32.dll", EntryPoint = "UnhookWindowsHookEx")]
        private static extern int UnhookWindowsHookEx(int hHook);



        [DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "CallNextHookEx")]
        private static extern int CallNextHookEx(int hHook, int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam);

        #endregion
    }
}
