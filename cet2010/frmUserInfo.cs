/*
 * Fills the four labels and the photo from the logged-in examinee's PublicInfo fields when the
 * form loads. The start button hands this form and a cmbXuan index to
 * PublicInfo.SelectedIndexChanged, so a caller that picked an item must set SingleIndex before the
 * click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace cet2010
{
    /// <summary>
    /// Shows the examinee who has just logged in, then goes on to the test: the 专项练习 item
    /// chosen at login, or Section C when none was chosen.
    /// </summary>
    internal class frmUserInfo : Form
    {
        /// <summary>
        /// The cmbXuan index of the 专项练习 item chosen at login; -1 when none.
        /// </summary>
        public int SingleIndex = -1;

        private Button btnOK;

        private Label lblIDNumber;

        private Label lblName;

        private Label lblSchool;

        private Label lblZKZH;

        private PictureBox picPhoto;

        public frmUserInfo()
        {
            InitializeComponent();
        }

        private void frmUserInfo_Load(object sender, EventArgs e)
        {
            lblZKZH.Text = "准考证号：" + PublicInfo.strUserName;
            lblName.Text = "姓    名：" + PublicInfo.strName;
            lblIDNumber.Text = "身份证号：" + PublicInfo.strIDNumber;
            lblSchool.Text = "学    校：" + PublicInfo.strSchool;
            picPhoto.ImageLocation = PublicInfo.strPhotoPath;
        }

        /// <summary>
        /// Index 15 of cmbXuan is SectionC.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            PublicInfo p = new PublicInfo();
            // Any negative SingleIndex falls back to 15, so 3 passes 3, while -1 or -2 passes 15.
            p.SelectedIndexChanged(this, SingleIndex >= 0 ? SingleIndex : 15);
        }

        private void InitializeComponent()
        {
            lblZKZH = new Label();
            lblName = new Label();
            lblIDNumber = new Label();
            lblSchool = new Label();
            picPhoto = new PictureBox();
            btnOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(picPhoto)).BeginInit();
            SuspendLayout();
            // 
            // lblZKZH
            // 
            lblZKZH.AutoSize = true;
            lblZKZH.Font = new Font("宋体", 15F);
            lblZKZH.Location = new Point(20, 30);
            lblZKZH.Name = "lblZKZH";
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Font = new Font("宋体", 15F);
            lblName.Location = new Point(20, 75);
            lblName.Name = "lblName";
            // 
            // lblIDNumber
            // 
            lblIDNumber.AutoSize = true;
            lblIDNumber.Font = new Font("宋体", 15F);
            lblIDNumber.Location = new Point(20, 120);
            lblIDNumber.Name = "lblIDNumber";
            // 
            // lblSchool
            // 
            lblSchool.AutoSize = true;
            lblSchool.Font = new Font("宋体", 15F);
            lblSchool.Location = new Point(20, 165);
            lblSchool.Name = "lblSchool";
            // 
            // picPhoto
            // 
            picPhoto.Location = new Point(420, 30);
            picPhoto.Name = "picPhoto";
            picPhoto.Size = new Size(140, 169);
            picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
            picPhoto.TabStop = false;
            // 
            // btnOK
            // 
            btnOK.Location = new Point(240, 230);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(100, 28);
            btnOK.Text = "开始考试";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // frmUserInfo
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(580, 280);
            Controls.Add(lblZKZH);
            Controls.Add(lblName);
            Controls.Add(lblIDNumber);
            Controls.Add(lblSchool);
            Controls.Add(picPhoto);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "frmUserInfo";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "考生信息";
            Load += new EventHandler(frmUserInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(picPhoto)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
