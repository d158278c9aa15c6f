using System;
using System.Windows.Forms;

namespace cet2010
{
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    partial class frmSectionC
    {
        private System.Windows.Forms.Button btnFanHui;

        private System.Windows.Forms.Button btnShang;

        private System.Windows.Forms.Button btnShua;

        private System.Windows.Forms.Button btnTiao;

        private System.Windows.Forms.Button btnTui;

        private System.Windows.Forms.Button btnXia;

        private System.Windows.Forms.ComboBox cmbXuan;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.Panel panM;

        private System.Windows.Forms.PictureBox pictureBox1;

        private System.Windows.Forms.PictureBox pictureBox2;

        private System.Windows.Forms.Panel panC;

        private System.Windows.Forms.Timer timCountDown;

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSectionC));
            this.timCountDown = new System.Windows.Forms.Timer(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panM = new System.Windows.Forms.Panel();
            this.cmbXuan = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnTui = new System.Windows.Forms.Button();
            this.btnTiao = new System.Windows.Forms.Button();
            this.btnFanHui = new System.Windows.Forms.Button();
            this.btnShua = new System.Windows.Forms.Button();
            this.btnXia = new System.Windows.Forms.Button();
            this.btnShang = new System.Windows.Forms.Button();
            this.panC = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panM.SuspendLayout();
            this.panC.SuspendLayout();
            this.SuspendLayout();
            // 
            // timCountDown
            // 
            this.timCountDown.Interval = 6000;
            this.timCountDown.Tick += new System.EventHandler(this.timCountDown_Tick);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(6, 77);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(920, 210);
            this.pictureBox2.TabIndex = 18;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::cet2010.Properties.Resources.SectionC1;
            this.pictureBox1.Location = new System.Drawing.Point(5, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(779, 71);
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // panM
            // 
            this.panM.BackColor = System.Drawing.SystemColors.Control;
            this.panM.Controls.Add(this.cmbXuan);
            this.panM.Controls.Add(this.label3);
            this.panM.Controls.Add(this.btnTui);
            this.panM.Controls.Add(this.btnTiao);
            this.panM.Controls.Add(this.btnFanHui);
            this.panM.Controls.Add(this.btnShua);
            this.panM.Controls.Add(this.btnXia);
            this.panM.Controls.Add(this.btnShang);
            this.panM.Location = new System.Drawing.Point(21, 1);
            this.panM.Name = "panM";
            this.panM.Size = new System.Drawing.Size(665, 31);
            this.panM.TabIndex = 19;
            this.panM.MouseLeave += new System.EventHandler(this.panM_MouseLeave);
            this.panM.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panM_MouseMove);
            this.panM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panM_MouseDown);
            // 
            // cmbXuan
            // 
            this.cmbXuan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXuan.FormattingEnabled = true;
            this.cmbXuan.Items.AddRange(new object[] {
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
            "语法结构"});
            this.cmbXuan.Location = new System.Drawing.Point(452, 5);
            this.cmbXuan.Name = "cmbXuan";
            this.cmbXuan.Size = new System.Drawing.Size(121, 20);
            this.cmbXuan.TabIndex = 7;
            this.cmbXuan.SelectedIndexChanged += new System.EventHandler(this.cmbXuan_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 11F);
            this.label3.Location = new System.Drawing.Point(417, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "进入";
            // 
            // btnTui
            // 
            this.btnTui.BackgroundImage = global::cet2010.Properties.Resources.btnsty;
            this.btnTui.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(120)))), ((int)(((byte)(127)))));
            this.btnTui.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTui.Location = new System.Drawing.Point(583, 3);
            this.btnTui.Name = "btnTui";
            this.btnTui.Size = new System.Drawing.Size(71, 23);
            this.btnTui.TabIndex = 5;
            this.btnTui.Text = "退出考试";
            this.btnTui.UseVisualStyleBackColor = true;
            this.btnTui.Click += new System.EventHandler(this.btnTui_Click);
            // 
            // btnTiao
            // 
            this.btnTiao.BackgroundImage = global::cet2010.Properties.Resources.btnsty;
            this.btnTiao.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(120)))), ((int)(((byte)(127)))));
            this.btnTiao.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTiao.Location = new System.Drawing.Point(329, 3);
            this.btnTiao.Name = "btnTiao";
            this.btnTiao.Size = new System.Drawing.Size(71, 23);
            this.btnTiao.TabIndex = 4;
            this.btnTiao.Text = "跳过调试";
            this.btnTiao.UseVisualStyleBackColor = true;
            this.btnTiao.Click += new System.EventHandler(this.btnTiao_Click);
            // 
            // btnFanHui
            // 
            this.btnFanHui.BackgroundImage = global::cet2010.Properties.Resources.btnsty;
            this.btnFanHui.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(120)))), ((int)(((byte)(127)))));
            this.btnFanHui.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFanHui.Location = new System.Drawing.Point(248, 3);
            this.btnFanHui.Name = "btnFanHui";
            this.btnFanHui.Size = new System.Drawing.Size(71, 23);
            this.btnFanHui.TabIndex = 3;
            this.btnFanHui.Text = "返回登录";
            this.btnFanHui.UseVisualStyleBackColor = true;
            this.btnFanHui.Click += new System.EventHandler(this.btnFanHui_Click);
            // 
            // btnShua
            // 
            this.btnShua.BackgroundImage = global::cet2010.Properties.Resources.btnsty;
            this.btnShua.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(120)))), ((int)(((byte)(127)))));
            this.btnShua.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShua.Location = new System.Drawing.Point(166, 3);
            this.btnShua.Name = "btnShua";
            this.btnShua.Size = new System.Drawing.Size(71, 23);
            this.btnShua.TabIndex = 2;
            this.btnShua.Text = "刷  新";
            this.btnShua.UseVisualStyleBackColor = true;
            this.btnShua.Click += new System.EventHandler(this.btnShua_Click);
            // 
            // btnXia
            // 
            this.btnXia.BackgroundImage = global::cet2010.Properties.Resources.btnsty;
            this.btnXia.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(120)))), ((int)(((byte)(127)))));
            this.btnXia.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnXia.Location = new System.Drawing.Point(85, 3);
            this.btnXia.Name = "btnXia";
            this.btnXia.Size = new System.Drawing.Size(71, 23);
            this.btnXia.TabIndex = 1;
            this.btnXia.Text = "下一组题";
            this.btnXia.UseVisualStyleBackColor = true;
            this.btnXia.Click += new System.EventHandler(this.btnXia_Click);
            // 
            // btnShang
            // 
            this.btnShang.BackgroundImage = global::cet2010.Properties.Resources.btnsty;
            this.btnShang.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(120)))), ((int)(((byte)(127)))));
            this.btnShang.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShang.Location = new System.Drawing.Point(3, 3);
            this.btnShang.Name = "btnShang";
            this.btnShang.Size = new System.Drawing.Size(71, 23);
            this.btnShang.TabIndex = 0;
            this.btnShang.Text = "上一组题";
            this.btnShang.UseVisualStyleBackColor = true;
            this.btnShang.Click += new System.EventHandler(this.btnShang_Click);
            // 
            // panC
            // 
            this.panC.Controls.Add(this.pictureBox1);
            this.panC.Controls.Add(this.pictureBox2);
            this.panC.Location = new System.Drawing.Point(5, 50);
            this.panC.Name = "panC";
            this.panC.Size = new System.Drawing.Size(934, 307);
            this.panC.TabIndex = 20;
            // 
            // frmSectionC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            this.ClientSize = new System.Drawing.Size(945, 697);
            this.Controls.Add(this.panC);
            this.Controls.Add(this.panM);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSectionC";
            this.Text = "frmSectionC";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmSectionC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panM.ResumeLayout(false);
            this.panM.PerformLayout();
            this.panC.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("cet2010.frmSectionC", typeof(frmSectionC).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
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

        internal static System.Drawing.Bitmap pictureBox2_Image
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("pictureBox2.Image", resourceCulture);
            }
        }

        internal static System.Drawing.Point timCountDown_TrayLocation
        {
            get
            {
                return (System.Drawing.Point)ResourceManager.GetObject("timCountDown.TrayLocation", resourceCulture);
            }
        }
    }
}
