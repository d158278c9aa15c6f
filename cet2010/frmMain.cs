using System;
using System.Drawing;
using System.Windows.Forms;

namespace cet2010
{
    /// <summary>
    /// The main window, owner of every screen: it opens the login screen when it loads, and closes,
    /// ending the program, once no screen that it owns is shown.
    /// </summary>
    internal class frmMain : Form
    {
        private System.ComponentModel.IContainer components;

        private Timer timScreens;

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            frmLogin f = new frmLogin();
            f.Owner = this;
            f.ShowInTaskbar = false;
            f.Show();
            timScreens.Enabled = true;
        }

        /// <summary>
        /// A screen opens the next one before it closes, so only the last screen closing leaves none.
        /// Answered message boxes stay among the owned forms, hidden, so only shown forms count.
        /// </summary>
        private void timScreens_Tick(object sender, EventArgs e)
        {
            if (!Array.Exists(OwnedForms, f => f.Visible))
            {
                timScreens.Enabled = false;
                Close();
            }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timScreens = new Timer(components);
            SuspendLayout();
            // 
            // timScreens
            // 
            timScreens.Interval = 200;
            timScreens.Tick += new EventHandler(timScreens_Tick);
            // 
            // frmMain
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(59, 110, 165);
            ClientSize = new Size(1000, 700);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmMain";
            Text = "IBCET客户端";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(frmMain_Load);
            ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
