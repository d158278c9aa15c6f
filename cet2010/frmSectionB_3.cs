/*
 * Builds only an empty blue 640 by 480 window titled 听后作文, with no controls and no handlers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace cet2010
{
    /// <summary>
    /// The screen of 听后作文, the item before Section C.
    /// </summary>
    internal class frmSectionB_3 : Form
    {
        public frmSectionB_3()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(59, 110, 165);
            ClientSize = new Size(640, 480);
            Name = "frmSectionB_3";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "听后作文";
            ResumeLayout(false);
        }
    }
}
