using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace cet2010
{
	[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	internal class frmLogin : Form
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(frmLogin.resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("cet2010.frmLogin", typeof(frmLogin).Assembly);
					frmLogin.resourceMan = resourceManager;
				}
				return frmLogin.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return frmLogin.resourceCulture;
			}
			set
			{
				frmLogin.resourceCulture = value;
			}
		}

		internal static Bitmap pictureBox2_Image
		{
			get
			{
				return (Bitmap)frmLogin.ResourceManager.GetObject("pictureBox2.Image", frmLogin.resourceCulture);
			}
		}

		internal static Bitmap pictureBox3_Image
		{
			get
			{
				return (Bitmap)frmLogin.ResourceManager.GetObject("pictureBox3.Image", frmLogin.resourceCulture);
			}
		}

		internal static Bitmap pictureBox4_Image
		{
			get
			{
				return (Bitmap)frmLogin.ResourceManager.GetObject("pictureBox4.Image", frmLogin.resourceCulture);
			}
		}

		public frmLogin()
		{
			this.InitializeComponent();
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnLogin_Click(object sender, EventArgs e)
		{
			this.Log();
		}

		private void btnReg_Click(object sender, EventArgs e)
		{
			frmRegister frmRegister = new frmRegister();
			frmRegister.Owner = this.Owner;
			frmRegister.ShowInTaskbar = false;
			frmRegister.Show();
			this.Close();
		}

		private void cmbPattrn_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.Log();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void frmLogin_Load(object sender, EventArgs e)
		{
			this.txtUserName.Focus();
			this.cmbPattrn.SelectedIndex = 0;
			this.SetPosition();
			this.cmbXuan.Visible = false;
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
			this.panLogin = new System.Windows.Forms.Panel();
			this.cmbXuan = new System.Windows.Forms.ComboBox();
			this.cmbPattrn = new System.Windows.Forms.ComboBox();
			this.txtPwd = new System.Windows.Forms.TextBox();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnReg = new System.Windows.Forms.Button();
			this.btnLogin = new System.Windows.Forms.Button();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panLogin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			base.SuspendLayout();
			this.panLogin.Controls.Add(this.cmbXuan);
			this.panLogin.Controls.Add(this.cmbPattrn);
			this.panLogin.Controls.Add(this.txtPwd);
			this.panLogin.Controls.Add(this.txtUserName);
			this.panLogin.Controls.Add(this.btnExit);
			this.panLogin.Controls.Add(this.btnReg);
			this.panLogin.Controls.Add(this.btnLogin);
			this.panLogin.Controls.Add(this.pictureBox4);
			this.panLogin.Controls.Add(this.pictureBox3);
			this.panLogin.Controls.Add(this.pictureBox2);
			this.panLogin.Controls.Add(this.pictureBox1);
			this.panLogin.Location = new System.Drawing.Point(20, 3);
			this.panLogin.Name = "panLogin";
			this.panLogin.Size = new System.Drawing.Size(680, 408);
			this.panLogin.TabIndex = 0;
			this.cmbXuan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbXuan.Font = new System.Drawing.Font("宋体", 15f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.cmbXuan.FormattingEnabled = true;
			this.cmbXuan.Items.AddRange(new object[]
			{
				"SectionA",
				"新闻听力1",
				"新闻听力2",
				"新闻听力3",
				"新闻听力4",
				"新闻听力5",
				"新闻听力6",
				"访谈听力1",
				"访谈听力2",
				"视频听力1",
				"视频听力2",
				"SectionB",
				"听力填空",
				"句子跟读",
				"听后作文",
				"SectionC",
				"快速阅读",
				"仔细阅读",
				"语法结构"
			});
			this.cmbXuan.Location = new System.Drawing.Point(413, 285);
			this.cmbXuan.Name = "cmbXuan";
			this.cmbXuan.Size = new System.Drawing.Size(121, 28);
			this.cmbXuan.TabIndex = 8;
			this.cmbXuan.SelectedIndexChanged += new System.EventHandler(this.cmbXuan_SelectedIndexChanged);
			this.cmbPattrn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPattrn.Font = new System.Drawing.Font("宋体", 15f);
			this.cmbPattrn.FormattingEnabled = true;
			this.cmbPattrn.Items.AddRange(new object[]
			{
				"仿真考试",
				"研究式学习",
				"专项练习"
			});
			this.cmbPattrn.Location = new System.Drawing.Point(286, 285);
			this.cmbPattrn.Name = "cmbPattrn";
			this.cmbPattrn.Size = new System.Drawing.Size(121, 28);
			this.cmbPattrn.TabIndex = 2;
			this.cmbPattrn.SelectedIndexChanged += new System.EventHandler(this.cmbPattrn_SelectedIndexChanged);
			this.cmbPattrn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPattrn_KeyPress);
			this.txtPwd.Font = new System.Drawing.Font("宋体", 15f);
			this.txtPwd.Location = new System.Drawing.Point(286, 213);
			this.txtPwd.Name = "txtPwd";
			this.txtPwd.PasswordChar = '*';
			this.txtPwd.Size = new System.Drawing.Size(189, 30);
			this.txtPwd.TabIndex = 1;
			this.txtPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPwd_KeyPress);
			this.txtUserName.Font = new System.Drawing.Font("宋体", 15f);
			this.txtUserName.Location = new System.Drawing.Point(286, 142);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(189, 30);
			this.txtUserName.TabIndex = 0;
			this.txtUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserName_KeyPress);
			this.btnExit.BackgroundImage = global::cet2010.Properties.Resources.tc;
			this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(59, 110, 165);
			this.btnExit.FlatAppearance.BorderSize = 0;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnExit.Location = new System.Drawing.Point(465, 360);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(120, 36);
			this.btnExit.TabIndex = 5;
			this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			this.btnReg.BackgroundImage = global::cet2010.Properties.Resources.zc;
			this.btnReg.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(59, 110, 165);
			this.btnReg.FlatAppearance.BorderSize = 0;
			this.btnReg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnReg.Location = new System.Drawing.Point(276, 360);
			this.btnReg.Name = "btnReg";
			this.btnReg.Size = new System.Drawing.Size(120, 36);
			this.btnReg.TabIndex = 4;
			this.btnReg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnReg.UseVisualStyleBackColor = true;
			this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
			this.btnLogin.BackgroundImage = global::cet2010.Properties.Resources.dl;
			this.btnLogin.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(59, 110, 165);
			this.btnLogin.FlatAppearance.BorderSize = 0;
			this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnLogin.Location = new System.Drawing.Point(87, 360);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new System.Drawing.Size(119, 35);
			this.btnLogin.TabIndex = 3;
			this.btnLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnLogin.UseVisualStyleBackColor = true;
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			this.pictureBox4.Image = (System.Drawing.Image)componentResourceManager.GetObject("pictureBox4.Image");
			this.pictureBox4.Location = new System.Drawing.Point(132, 287);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(95, 25);
			this.pictureBox4.TabIndex = 3;
			this.pictureBox4.TabStop = false;
			this.pictureBox3.Image = (System.Drawing.Image)componentResourceManager.GetObject("pictureBox3.Image");
			this.pictureBox3.Location = new System.Drawing.Point(132, 216);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(95, 25);
			this.pictureBox3.TabIndex = 2;
			this.pictureBox3.TabStop = false;
			this.pictureBox2.Image = (System.Drawing.Image)componentResourceManager.GetObject("pictureBox2.Image");
			this.pictureBox2.Location = new System.Drawing.Point(132, 145);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(95, 25);
			this.pictureBox2.TabIndex = 1;
			this.pictureBox2.TabStop = false;
			this.pictureBox1.Image = global::cet2010.Properties.Resources.logo1;
			this.pictureBox1.Location = new System.Drawing.Point(3, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(675, 110);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(59, 110, 165);
			base.ClientSize = new System.Drawing.Size(715, 495);
			base.Controls.Add(this.panLogin);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "frmLogin";
			this.Text = "frmLogin";
			base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			base.Load += new System.EventHandler(this.frmLogin_Load);
			this.panLogin.ResumeLayout(false);
			this.panLogin.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			base.ResumeLayout(false);
		}

		private void Log()
		{
			if (this.txtUserName.Text.Trim() == "")
			{
				MessageBox.Show("用户名不能为空！", "友情提示");
			}
			else
			{
				if (this.cmbPattrn.SelectedIndex == 1)
				{
					PublicInfo.strPattern = "Study";
				}
				else
				{
					if (this.cmbPattrn.SelectedIndex == 0)
					{
						PublicInfo.strPattern = "Exam";
					}
					else
					{
						if (this.cmbPattrn.SelectedIndex == 2)
						{
							PublicInfo.strPattern = "Special";
						}
					}
				}
				string commandText = "select UID,UserName,PWD,ZKZH,Name,IDNumber,School,Sex,PhotoPath from Tab_User where UserName='" + this.txtUserName.Text.Replace("'", "''") + "' and PWD='" + this.txtPwd.Text.Replace("'", "''") + "'";
				System.Data.DataSet dataSet = this.DBHelp.GetDataSet(commandText, "User");
				if (dataSet.Tables["User"].Rows.Count > 0)
				{
					PublicInfo.intUid = Convert.ToInt32(dataSet.Tables["User"].Rows[0]["UID"]);
					PublicInfo.strUserName = dataSet.Tables["User"].Rows[0]["ZKZH"].ToString();
					PublicInfo.strName = dataSet.Tables["User"].Rows[0]["Name"].ToString();
					PublicInfo.strSchool = dataSet.Tables["User"].Rows[0]["School"].ToString();
					PublicInfo.strIDNumber = dataSet.Tables["User"].Rows[0]["IDNumber"].ToString();
					PublicInfo.strPhotoPath = DataHelper.DataHelper.CurrentDirectory + "\\MediaFile\\" + dataSet.Tables["User"].Rows[0]["PhotoPath"].ToString();
					frmUserInfo frmUserInfo = new frmUserInfo();
					frmUserInfo.Owner = this.Owner;
					frmUserInfo.ShowInTaskbar = false;
					frmUserInfo.SingleIndex = this.SingleItemIndex;
					frmUserInfo.Show();
					this.Close();
				}
				else
				{
					MessageBox.Show("用户名或密码出错，请重新输入！", "友情提示");
					this.txtPwd.Text = "";
					this.txtUserName.Text = "";
					this.txtUserName.Focus();
				}
			}
		}

		private frmLogin.EnumMousePointPosition MousePointPosition(Size size, MouseEventArgs e)
		{
			if (e.X >= -Band | e.X <= size.Width | e.Y >= -Band | e.Y <= size.Height)
			{
				if (e.X < Band)
				{
					if (e.Y < Band)
					{
						return frmLogin.EnumMousePointPosition.MouseSizeTopLeft;
					}
					if (e.Y > -Band + size.Height)
					{
						return frmLogin.EnumMousePointPosition.MouseSizeBottomLeft;
					}
					return frmLogin.EnumMousePointPosition.MouseSizeLeft;
				}
				else
				{
					if (e.X > -Band + size.Width)
					{
						if (e.Y < Band)
						{
							return frmLogin.EnumMousePointPosition.MouseSizeTopRight;
						}
						if (e.Y > -Band + size.Height)
						{
							return frmLogin.EnumMousePointPosition.MouseSizeBottomRight;
						}
						return frmLogin.EnumMousePointPosition.MouseSizeRight;
					}
					else
					{
						if (e.Y < Band)
						{
							return frmLogin.EnumMousePointPosition.MouseSizeTop;
						}
						if (e.Y > -Band + size.Height)
						{
							return frmLogin.EnumMousePointPosition.MouseSizeBottom;
						}
						return frmLogin.EnumMousePointPosition.MouseDrag;
					}
				}
			}
			return frmLogin.EnumMousePointPosition.MouseSizeNone;
		}

		private void panel1_MouseDown(object sender, MouseEventArgs e)
		{
			this.p.X = e.X;
			this.p.Y = e.Y;
			this.p1.X = e.X;
			this.p1.Y = e.Y;
		}

		private void panel1_MouseLeave(object sender, EventArgs e)
		{
			this.m_MousePointPosition = frmLogin.EnumMousePointPosition.MouseSizeNone;
			this.Cursor = Cursors.Arrow;
		}

		private void panel1_MouseMove(object sender, MouseEventArgs e)
		{
			Control control = sender as Control;
			if (e.Button != MouseButtons.Left)
			{
				this.m_MousePointPosition = this.MousePointPosition(control.Size, e);
				switch (this.m_MousePointPosition)
				{
				case frmLogin.EnumMousePointPosition.MouseSizeNone:
					this.Cursor = Cursors.Arrow;
					break;
				case frmLogin.EnumMousePointPosition.MouseSizeLeft:
					this.Cursor = Cursors.SizeWE;
					break;
				case frmLogin.EnumMousePointPosition.MouseSizeRight:
					this.Cursor = Cursors.SizeWE;
					break;
				case frmLogin.EnumMousePointPosition.MouseSizeTop:
				case frmLogin.EnumMousePointPosition.MouseSizeBottom:
					this.Cursor = Cursors.SizeNS;
					break;
				case frmLogin.EnumMousePointPosition.MouseSizeTopLeft:
					this.Cursor = Cursors.SizeNWSE;
					break;
				case frmLogin.EnumMousePointPosition.MouseSizeBottomRight:
					this.Cursor = Cursors.SizeNWSE;
					break;
				case frmLogin.EnumMousePointPosition.MouseSizeTopRight:
				case frmLogin.EnumMousePointPosition.MouseSizeBottomLeft:
					this.Cursor = Cursors.SizeNESW;
					break;
				case frmLogin.EnumMousePointPosition.MouseDrag:
					this.Cursor = Cursors.SizeAll;
					break;
				}
			}
			else
			{
				switch (this.m_MousePointPosition)
				{
				case frmLogin.EnumMousePointPosition.MouseSizeLeft:
					control.Left = control.Left + e.X - this.p.X;
					control.Width -= e.X - this.p.X;
					break;
				case frmLogin.EnumMousePointPosition.MouseSizeRight:
					control.Width = control.Width + e.X - this.p1.X;
					this.p1.X = e.X;
					this.p1.Y = e.Y;
					break;
				case frmLogin.EnumMousePointPosition.MouseSizeTop:
					control.Top += e.Y - this.p.Y;
					control.Height -= e.Y - this.p.Y;
					break;
				case frmLogin.EnumMousePointPosition.MouseSizeBottom:
					control.Height = control.Height + e.Y - this.p1.Y;
					this.p1.X = e.X;
					this.p1.Y = e.Y;
					break;
				case frmLogin.EnumMousePointPosition.MouseSizeTopLeft:
					control.Left = control.Left + e.X - this.p.X;
					control.Top += e.Y - this.p.Y;
					control.Width -= e.X - this.p.X;
					control.Height -= e.Y - this.p.Y;
					break;
				case frmLogin.EnumMousePointPosition.MouseSizeBottomRight:
					control.Width = control.Width + e.X - this.p1.X;
					control.Height = control.Height + e.Y - this.p1.Y;
					this.p1.X = e.X;
					this.p1.Y = e.Y;
					break;
				case frmLogin.EnumMousePointPosition.MouseSizeTopRight:
					control.Top += e.Y - this.p.Y;
					control.Width += e.X - this.p1.X;
					control.Height -= e.Y - this.p.Y;
					this.p1.X = e.X;
					this.p1.Y = e.Y;
					break;
				case frmLogin.EnumMousePointPosition.MouseSizeBottomLeft:
					control.Left = control.Left + e.X - this.p.X;
					control.Width -= e.X - this.p.X;
					control.Height = control.Height + e.Y - this.p1.Y;
					this.p1.X = e.X;
					this.p1.Y = e.Y;
					break;
				case frmLogin.EnumMousePointPosition.MouseDrag:
					control.Left = control.Left + e.X - this.p.X;
					control.Top = control.Top + e.Y - this.p.Y;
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

		private void SetPosition()
		{
			this.panLogin.Top = (base.Height - this.panLogin.Height) / 2;
			this.panLogin.Left = (base.Width - this.panLogin.Width) / 2;
		}

		private void txtPwd_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.cmbPattrn.Focus();
			}
		}

		private void txtUserName_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.txtPwd.Focus();
			}
		}

		private void cmbPattrn_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cmbPattrn.Text == "专项练习")
			{
				this.cmbXuan.Visible = true;
			}
			else
			{
				this.cmbXuan.Visible = false;
			}
		}

		private void cmbXuan_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SingleItemIndex = this.cmbXuan.SelectedIndex;
		}

		private string _strCurrentDirectory;

		private DataHelper.SqlDataHelper DBHelp = new DataHelper.SqlDataHelper();

		private DataHelper.SqlDataHelper DBHelp2 = new DataHelper.SqlDataHelper();

		private const int Band = 5;

		private const int MinHeight = 10;

		private const int MinWidth = 10;

		private frmLogin.EnumMousePointPosition m_MousePointPosition;

		private Point p;

		private Point p1;

		private int SingleItemIndex = -1;

		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		private Button btnExit;

		private Button btnLogin;

		private Button btnReg;

		private ComboBox cmbPattrn;

		private IContainer components = null;

		private Panel panLogin;

		private PictureBox pictureBox1;

		private PictureBox pictureBox2;

		private PictureBox pictureBox3;

		private PictureBox pictureBox4;

		private TextBox txtPwd;

		private ComboBox cmbXuan;

		private TextBox txtUserName;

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
	}
}
