using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DataHelper;


namespace cet2010
{
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class frmRegister : Form
    {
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
            MouseDrag
        }
        private const int Band = 5;

        private const int MinHeight = 10;

        private const int MinWidth = 10;

        private string _strCurrentDirectory;

        private SqlDataHelper DBHelp = new SqlDataHelper();

        private Button btnBrowsing;

        private Button btnCT;

        private Button btnExit;

        private Button btnOK;

        private IContainer components;

        private EnumMousePointPosition m_MousePointPosition;

        private Point p;

        private Point p1;

        private Panel panLogin;

        private PictureBox picPhoto;

        private PictureBox pictureBox1;

        private PictureBox pictureBox10;

        private PictureBox pictureBox2;

        private PictureBox pictureBox3;

        private PictureBox pictureBox4;

        private PictureBox pictureBox5;

        private PictureBox pictureBox6;

        private PictureBox pictureBox7;

        private PictureBox pictureBox8;

        private PictureBox pictureBox9;

        private TextBox txtIDNumber;

        private TextBox txtName;

        private TextBox txtPhotoPath;

        private TextBox txtPwd;

        private TextBox txtPwd2;

        private TextBox txtSchool;

        private TextBox txtUserName;

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        public frmRegister()
        {
            InitializeComponent();
        }

        private void btnBrowsing_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                AddExtension = true,
                CheckFileExists = true,
                CheckPathExists = true,
                Filter = "多媒体文件(*.JPG,*.BMP,*.GIF)|*.JPG;*.BMP;*.GIF"
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtPhotoPath.Text = openFileDialog.FileName;
                picPhoto.ImageLocation = txtPhotoPath.Text;
            }
        }

        private void btnCT_Click(object sender, EventArgs e)
        {
            txtUserName.Text = "";
            txtPwd.Text = "";
            txtPwd2.Text = "";
            txtName.Text = "";
            txtIDNumber.Text = "";
            txtSchool.Text = "";
            txtPhotoPath.Text = "";
            picPhoto.ImageLocation = "";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            frmLogin frmLogin = new frmLogin();
            frmLogin.Owner = Owner;
            frmLogin.ShowInTaskbar = false;
            frmLogin.Show();
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim() == "")
            {
                MessageBox.Show("用户名不能为空！", "友情提示");
                txtUserName.Focus();
                return;
            }

            if (txtPwd.Text.Trim() == "")
            {
                MessageBox.Show("密码不能为空！", "友情提示");
                txtPwd.Focus();
                return;
            }

            if (txtPwd2.Text.Trim() != txtPwd.Text.Trim())
            {
                MessageBox.Show("两次密码输入不一致！", "友情提示");
                txtPwd2.Focus();
                return;
            }

            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show("考生姓名不能为空！", "友情提示");
                txtName.Focus();
                return;
            }

            if (txtIDNumber.Text.Trim() == "")
            {
                MessageBox.Show("身份证号不能为空！", "友情提示");
                txtIDNumber.Focus();
                return;
            }

            if (txtSchool.Text.Trim() == "")
            {
                MessageBox.Show("学校不能为空！", "友情提示");
                txtSchool.Focus();
                return;
            }

            if (txtUserName.Text.Trim() == "reserved_user01")
            {
                MessageBox.Show("用户名有重复，请重新输入！", "友情提示");
                txtUserName.Focus();
                txtUserName.Text = "";
                return;
            }

            if (CheckUserName())
            {
                SaveUserInfo();
                return;
            }

            MessageBox.Show("用户名有重复，请重新输入！", "友情提示");
            txtUserName.Focus();
            txtUserName.Text = "";
        }

        private bool CheckUserName()
        {
            string userName = txtUserName.Text.Trim().Replace("'", "''");

            string sql = "select count(*) from Tab_User where UserName='" + userName + "'";

            DataHelper.DataHelper.CurrentDirectory = _strCurrentDirectory;

            if (Convert.ToInt32(DBHelp.GetDataSetFirst(sql, "count")) > 0)
            {
                return false;
            }

            return true;
        }

        private string CopyPhotoFile()
        {
            string fileExtension = System.IO.Path.GetExtension(txtPhotoPath.Text);

            string fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + fileExtension;

            System.IO.File.Copy(txtPhotoPath.Text, _strCurrentDirectory + "\\MediaFile\\" + fileName, true);

            return fileName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmRegister_Load(object sender, EventArgs e)
        {
            txtUserName.Focus();
            _strCurrentDirectory = System.Windows.Forms.Application.StartupPath;
            SetPosition();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRegister));
            panLogin = new Panel();
            picPhoto = new PictureBox();
            pictureBox10 = new PictureBox();
            btnBrowsing = new Button();
            txtPhotoPath = new TextBox();
            txtSchool = new TextBox();
            txtIDNumber = new TextBox();
            txtName = new TextBox();
            txtPwd2 = new TextBox();
            pictureBox7 = new PictureBox();
            pictureBox8 = new PictureBox();
            pictureBox9 = new PictureBox();
            pictureBox4 = new PictureBox();
            pictureBox6 = new PictureBox();
            pictureBox5 = new PictureBox();
            txtPwd = new TextBox();
            txtUserName = new TextBox();
            btnExit = new Button();
            btnCT = new Button();
            btnOK = new Button();
            pictureBox3 = new PictureBox();
            pictureBox2 = new PictureBox();
            pictureBox1 = new PictureBox();
            panLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // panLogin
            // 
            panLogin.Controls.Add(picPhoto);
            panLogin.Controls.Add(pictureBox10);
            panLogin.Controls.Add(btnBrowsing);
            panLogin.Controls.Add(txtPhotoPath);
            panLogin.Controls.Add(txtSchool);
            panLogin.Controls.Add(txtIDNumber);
            panLogin.Controls.Add(txtName);
            panLogin.Controls.Add(txtPwd2);
            panLogin.Controls.Add(pictureBox7);
            panLogin.Controls.Add(pictureBox8);
            panLogin.Controls.Add(pictureBox9);
            panLogin.Controls.Add(pictureBox4);
            panLogin.Controls.Add(pictureBox6);
            panLogin.Controls.Add(pictureBox5);
            panLogin.Controls.Add(txtPwd);
            panLogin.Controls.Add(txtUserName);
            panLogin.Controls.Add(btnExit);
            panLogin.Controls.Add(btnCT);
            panLogin.Controls.Add(btnOK);
            panLogin.Controls.Add(pictureBox3);
            panLogin.Controls.Add(pictureBox2);
            panLogin.Controls.Add(pictureBox1);
            panLogin.Location = new Point(6, 8);
            panLogin.Name = "panLogin";
            panLogin.Size = new Size(940, 680);
            panLogin.TabIndex = 1;
            // 
            // picPhoto
            // 
            picPhoto.Location = new Point(724, 636);
            picPhoto.Name = "picPhoto";
            picPhoto.Size = new Size(140, 169);
            picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
            picPhoto.TabIndex = 2;
            picPhoto.TabStop = false;
            picPhoto.Visible = false;
            picPhoto.MouseLeave += new EventHandler(picPhoto_MouseLeave);
            picPhoto.MouseMove += new MouseEventHandler(picPhoto_MouseMove);
            picPhoto.MouseDown += new MouseEventHandler(picPhoto_MouseDown);
            // 
            // pictureBox10
            // 
            pictureBox10.Image = global::cet2010.Properties.Resources.logo2;
            pictureBox10.Location = new Point(110, 226);
            pictureBox10.Name = "pictureBox10";
            pictureBox10.Size = new Size(700, 4);
            pictureBox10.TabIndex = 22;
            pictureBox10.TabStop = false;
            // 
            // btnBrowsing
            // 
            btnBrowsing.Font = new Font("宋体", 15F);
            btnBrowsing.Image = global::cet2010.Properties.Resources.slh;
            btnBrowsing.Location = new Point(652, 645);
            btnBrowsing.Name = "btnBrowsing";
            btnBrowsing.Size = new Size(34, 32);
            btnBrowsing.TabIndex = 21;
            btnBrowsing.UseVisualStyleBackColor = true;
            btnBrowsing.Visible = false;
            btnBrowsing.Click += new EventHandler(btnBrowsing_Click);
            // 
            // txtPhotoPath
            // 
            txtPhotoPath.BackColor = Color.White;
            txtPhotoPath.Font = new Font("宋体", 15F);
            txtPhotoPath.Location = new Point(427, 646);
            txtPhotoPath.Name = "txtPhotoPath";
            txtPhotoPath.ReadOnly = true;
            txtPhotoPath.Size = new Size(223, 30);
            txtPhotoPath.TabIndex = 20;
            txtPhotoPath.Visible = false;
            // 
            // txtSchool
            // 
            txtSchool.Font = new Font("宋体", 15F);
            txtSchool.Location = new Point(664, 452);
            txtSchool.Name = "txtSchool";
            txtSchool.Size = new Size(223, 30);
            txtSchool.TabIndex = 19;
            // 
            // txtIDNumber
            // 
            txtIDNumber.Font = new Font("宋体", 15F);
            txtIDNumber.Location = new Point(120, 459);
            txtIDNumber.Name = "txtIDNumber";
            txtIDNumber.Size = new Size(223, 30);
            txtIDNumber.TabIndex = 18;
            // 
            // txtName
            // 
            txtName.Font = new Font("宋体", 15F);
            txtName.Location = new Point(664, 370);
            txtName.Name = "txtName";
            txtName.Size = new Size(223, 30);
            txtName.TabIndex = 17;
            // 
            // txtPwd2
            // 
            txtPwd2.Font = new Font("宋体", 15F);
            txtPwd2.Location = new Point(120, 379);
            txtPwd2.Name = "txtPwd2";
            txtPwd2.PasswordChar = '*';
            txtPwd2.Size = new Size(223, 30);
            txtPwd2.TabIndex = 16;
            // 
            // pictureBox7
            // 
            pictureBox7.Image = global::cet2010.Properties.Resources.zp;
            pictureBox7.Location = new Point(307, 651);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new Size(95, 25);
            pictureBox7.TabIndex = 15;
            pictureBox7.TabStop = false;
            pictureBox7.Visible = false;
            // 
            // pictureBox8
            // 
            pictureBox8.Image = global::cet2010.Properties.Resources.xxmc;
            pictureBox8.Location = new Point(544, 457);
            pictureBox8.Name = "pictureBox8";
            pictureBox8.Size = new Size(95, 25);
            pictureBox8.TabIndex = 14;
            pictureBox8.TabStop = false;
            // 
            // pictureBox9
            // 
            pictureBox9.Image = global::cet2010.Properties.Resources.sfzh;
            pictureBox9.Location = new Point(0, 464);
            pictureBox9.Name = "pictureBox9";
            pictureBox9.Size = new Size(95, 25);
            pictureBox9.TabIndex = 13;
            pictureBox9.TabStop = false;
            // 
            // pictureBox4
            // 
            pictureBox4.Image = global::cet2010.Properties.Resources.ksxm;
            pictureBox4.Location = new Point(544, 375);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(95, 25);
            pictureBox4.TabIndex = 12;
            pictureBox4.TabStop = false;
            // 
            // pictureBox6
            // 
            pictureBox6.Image = global::cet2010.Properties.Resources.qrmm;
            pictureBox6.Location = new Point(0, 384);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new Size(95, 25);
            pictureBox6.TabIndex = 11;
            pictureBox6.TabStop = false;
            // 
            // pictureBox5
            // 
            pictureBox5.Image = global::cet2010.Properties.Resources.xx;
            pictureBox5.Location = new Point(293, 145);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(280, 45);
            pictureBox5.TabIndex = 10;
            pictureBox5.TabStop = false;
            // 
            // txtPwd
            // 
            txtPwd.Font = new Font("宋体", 15F);
            txtPwd.Location = new Point(664, 287);
            txtPwd.Name = "txtPwd";
            txtPwd.PasswordChar = '*';
            txtPwd.Size = new Size(223, 30);
            txtPwd.TabIndex = 8;
            // 
            // txtUserName
            // 
            txtUserName.Font = new Font("宋体", 15F);
            txtUserName.Location = new Point(120, 287);
            txtUserName.Name = "txtUserName";
            txtUserName.Size = new Size(223, 30);
            txtUserName.TabIndex = 7;
            // 
            // btnExit
            // 
            btnExit.BackColor = SystemColors.Control;
            btnExit.Location = new Point(664, 534);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(100, 28);
            btnExit.TabIndex = 6;
            btnExit.Text = "返  回";
            btnExit.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnExit.UseVisualStyleBackColor = false;
            btnExit.Click += new EventHandler(btnExit_Click);
            // 
            // btnCT
            // 
            btnCT.BackColor = SystemColors.Control;
            btnCT.Location = new Point(418, 534);
            btnCT.Name = "btnCT";
            btnCT.Size = new Size(100, 28);
            btnCT.TabIndex = 5;
            btnCT.Text = "重  填";
            btnCT.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnCT.UseVisualStyleBackColor = false;
            btnCT.Click += new EventHandler(btnCT_Click);
            // 
            // btnOK
            // 
            btnOK.BackColor = SystemColors.Control;
            btnOK.Location = new Point(172, 534);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(100, 28);
            btnOK.TabIndex = 4;
            btnOK.Text = "提  交";
            btnOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // pictureBox3
            // 
            pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
            pictureBox3.Location = new Point(544, 292);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(95, 25);
            pictureBox3.TabIndex = 2;
            pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new Point(0, 292);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(95, 25);
            pictureBox2.TabIndex = 1;
            pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = global::cet2010.Properties.Resources.logo1;
            pictureBox1.Location = new Point(113, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(694, 106);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // frmRegister
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(59, 110, 165);
            ClientSize = new Size(1000, 700);
            Controls.Add(panLogin);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmRegister";
            Text = "frmRegister";
            TopMost = true;
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(frmRegister_Load);
            panLogin.ResumeLayout(false);
            panLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);

        }

        private EnumMousePointPosition MousePointPosition(Size size, MouseEventArgs e)
        {
            if (e.X >= -Band | e.X <= size.Width | e.Y >= -Band | e.Y <= size.Height)
            {
                if (e.X < Band)
                {
                    if (e.Y < Band)
                    {
                        return EnumMousePointPosition.MouseSizeTopLeft;
                    }
                    if (e.Y > -Band + size.Height)
                    {
                        return EnumMousePointPosition.MouseSizeBottomLeft;
                    }
                    return EnumMousePointPosition.MouseSizeLeft;
                }
                else
                {
                    if (e.X > -Band + size.Width)
                    {
                        if (e.Y < Band)
                        {
                            return EnumMousePointPosition.MouseSizeTopRight;
                        }
                        if (e.Y > -Band + size.Height)
                        {
                            return EnumMousePointPosition.MouseSizeBottomRight;
                        }
                        return EnumMousePointPosition.MouseSizeRight;
                    }
                    else
                    {
                        if (e.Y < Band)
                        {
                            return EnumMousePointPosition.MouseSizeTop;
                        }
                        if (e.Y > -Band + size.Height)
                        {
                            return EnumMousePointPosition.MouseSizeBottom;
                        }
                        return EnumMousePointPosition.MouseDrag;
                    }
                }
            }
            return EnumMousePointPosition.MouseSizeNone;
        }

        private void picPhoto_MouseDown(object sender, MouseEventArgs e)
        {
            p.X = e.X;
            p.Y = e.Y;
            p1.X = e.X;
            p1.Y = e.Y;
        }

        private void picPhoto_MouseLeave(object sender, EventArgs e)
        {
            m_MousePointPosition = EnumMousePointPosition.MouseSizeNone;
            Cursor = Cursors.Arrow;
        }

        private void picPhoto_MouseMove(object sender, MouseEventArgs e)
        {
            Control control = sender as Control;
            if (e.Button != MouseButtons.Left)
            {
                m_MousePointPosition = MousePointPosition(control.Size, e);
                switch (m_MousePointPosition)
                {
                    case EnumMousePointPosition.MouseSizeNone:
                        Cursor = Cursors.Arrow;
                        return;
                    case EnumMousePointPosition.MouseSizeRight:
                        Cursor = Cursors.SizeWE;
                        return;
                    case EnumMousePointPosition.MouseSizeLeft:
                        Cursor = Cursors.SizeWE;
                        return;
                    case EnumMousePointPosition.MouseSizeBottom:
                        Cursor = Cursors.SizeNS;
                        return;
                    case EnumMousePointPosition.MouseSizeTop:
                        Cursor = Cursors.SizeNS;
                        return;
                    case EnumMousePointPosition.MouseSizeTopLeft:
                        Cursor = Cursors.SizeNWSE;
                        return;
                    case EnumMousePointPosition.MouseSizeTopRight:
                        Cursor = Cursors.SizeNESW;
                        return;
                    case EnumMousePointPosition.MouseSizeBottomLeft:
                        Cursor = Cursors.SizeNESW;
                        return;
                    case EnumMousePointPosition.MouseSizeBottomRight:
                        Cursor = Cursors.SizeNWSE;
                        return;
                    case EnumMousePointPosition.MouseDrag:
                        Cursor = Cursors.SizeAll;
                        break;
                    default:
                        return;
                }
            }
            else
            {
                switch (m_MousePointPosition)
                {
                    case EnumMousePointPosition.MouseSizeRight:
                        control.Width += e.X - p1.X;
                        p1.X = e.X;
                        p1.Y = e.Y;
                        break;
                    case EnumMousePointPosition.MouseSizeLeft:
                        control.Left += e.X - p.X;
                        control.Width -= e.X - p.X;
                        break;
                    case EnumMousePointPosition.MouseSizeBottom:
                        control.Height += e.Y - p1.Y;
                        p1.X = e.X;
                        p1.Y = e.Y;
                        break;
                    case EnumMousePointPosition.MouseSizeTop:
                        control.Top += e.Y - p.Y;
                        control.Height -= e.Y - p.Y;
                        break;
                    case EnumMousePointPosition.MouseSizeTopLeft:
                        control.Left += e.X - p.X;
                        control.Top += e.Y - p.Y;
                        control.Width -= e.X - p.X;
                        control.Height -= e.Y - p.Y;
                        break;
                    case EnumMousePointPosition.MouseSizeTopRight:
                        control.Top += e.Y - p.Y;
                        control.Width += e.X - p1.X;
                        control.Height -= e.Y - p.Y;
                        p1.X = e.X;
                        p1.Y = e.Y;
                        break;
                    case EnumMousePointPosition.MouseSizeBottomLeft:
                        control.Left += e.X - p.X;
                        control.Width -= e.X - p.X;
                        control.Height += e.Y - p1.Y;
                        p1.X = e.X;
                        p1.Y = e.Y;
                        break;
                    case EnumMousePointPosition.MouseSizeBottomRight:
                        control.Width += e.X - p1.X;
                        control.Height += e.Y - p1.Y;
                        p1.X = e.X;
                        p1.Y = e.Y;
                        break;
                    case EnumMousePointPosition.MouseDrag:
                        control.Left += e.X - p.X;
                        control.Top += e.Y - p.Y;
                        break;
                }
                if (control.Width < MinWidth)
                {
                    control.Width = MinWidth;
                }
                if (control.Height < MinHeight)
                {
                    control.Height = MinHeight;
                }
            }
        }

        private void SaveUserInfo()
        {
            string userName = txtUserName.Text.Trim().Replace("'", "''");
            string pwd = txtPwd.Text.Trim().Replace("'", "''");
            string name = txtName.Text.Trim().Replace("'", "''");
            string idNumber = txtIDNumber.Text.Trim().Replace("'", "''");
            string school = txtSchool.Text.Trim().Replace("'", "''");

            string photoPath = "";

            string sql = "insert into Tab_User(UserName,PWD,Name,IDNumber,School,PhotoPath) values ('" + userName + "','" + pwd + "','" + name + "','" + idNumber + "','" + school + "','" + photoPath + "')";

            DataHelper.DataHelper.CurrentDirectory = _strCurrentDirectory;

            if (DBHelp.ExecuteSQL(sql) > 0)
            {
                MessageBox.Show("设置成功！", "友情提示");
                frmLogin frmLogin = new frmLogin();
                frmLogin.Owner = Owner;
                frmLogin.ShowInTaskbar = false;
                frmLogin.Show();
                Close();
                return;
            }

            MessageBox.Show("设置失败！", "友情提示");
        }

        private void SetPosition()
        {
            panLogin.Top = (Height - panLogin.Height) / 2;
            panLogin.Left = (Width - panLogin.Width) / 2;
            picPhoto.Top = panLogin.Top + panLogin.Height - picPhoto.Height - 95;
            picPhoto.Left = panLogin.Left + panLogin.Width - 45;
        }

        internal static System.Drawing.Bitmap pictureBox2_Image
        {
            get
            {
                object obj = ResourceManager.GetObject("pictureBox2.Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   找?一个本?字符串化的 System.Drawing.Bitmap。
        /// </summary>
        internal static System.Drawing.Bitmap pictureBox3_Image
        {
            get
            {
                object obj = ResourceManager.GetObject("pictureBox3.Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   返回此类使用的?存的 ResourceManager 的?例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("cet2010.frmRegister", typeof(frmRegister).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此?型??当前?程的 CurrentUICulture ?性，
        ///   ?所有的?源?找??行?重写。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
