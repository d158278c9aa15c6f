using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace cet2010
{
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class frmSTCX : Form
    {

        private DataHelper.SqlDataHelper DBHelp = new DataHelper.SqlDataHelper();
        private int SQID;
        private string strAnswer;
        private string strTopic = "";

        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        public frmSTCX()
        {
            InitializeComponent();
        }

        private void frmSTCX_Load(object sender, EventArgs e)
        {
            this.WBTopic.Url = new Uri(Application.StartupPath + "\\Topic1.html");

            this.GetTopic();
        }

        private void GetTopic()
        {
            string SQL = "select SingleQuestionID,QuestionNo,TopicNeeds,WholeQuestionID,RightAnswer from Tab_SingleQuestion where SingleQuestionID=" + PublicInfo.SQID;

            DataSet ds = this.DBHelp.GetDataSet(SQL, "topic");

            if (ds.Tables["topic"].Rows.Count > 0)
            {
                PublicInfo.WQID = Convert.ToInt32(ds.Tables["topic"].Rows[0]["WholeQuestionID"]);
                lblRA.Text = "参考答案:" + ds.Tables["topic"].Rows[0]["RightAnswer"].ToString();
                strTopic = strTopic + "<label style=\"font-weight: bold\">" + ds.Tables["topic"].Rows[0]["QuestionNo"].ToString() + "<br />" + ds.Tables["topic"].Rows[0]["TopicNeeds"].ToString() + "</label><br />";

                SQL = "SELECT OptionID,SingleQuestionID,OptionNo,OptionContent,"
                + "+'('+OptionNo+') '+OptionContent as Options  "
                + "FROM Tab_Option "
                + " WHERE SingleQuestionID = " + ds.Tables["topic"].Rows[0]["SingleQuestionID"] + "  order by OptionNo ";

                DataSet ds1 = this.DBHelp.GetDataSet(SQL, "Option");

                strTopic = strTopic + "<table id='tab" + ds.Tables["topic"].Rows[0]["SingleQuestionID"].ToString() + "' border='0'>";

                for (int i = 0; i < ds1.Tables["Option"].Rows.Count; i++)
                {
                    if (ds1.Tables["Option"].Rows[i]["OptionNo"].ToString().ToUpper() == PublicInfo.strAnswer.ToUpper())
                    {
                        strTopic = strTopic + "<tr><td><input id='rdo" + ds1.Tables["Option"].Rows[i]["OptionID"].ToString() + "' type='radio'  name='rdo" + ds.Tables["topic"].Rows[0]["SingleQuestionID"].ToString() + "' value='" + ds1.Tables["Option"].Rows[i]["OptionNo"].ToString() + "' checked  onclick='ch(this,\"" + ds.Tables["topic"].Rows[0]["SingleQuestionID"].ToString() + "\")' /><label id='lbl" + ds1.Tables["Option"].Rows[i]["OptionID"].ToString() + "' for='rdo" + ds1.Tables["Option"].Rows[i]["OptionID"].ToString() + "'>" + ds1.Tables["Option"].Rows[i]["Options"].ToString() + "</label></td></tr>";
                    }
                    else
                    {
                        strTopic = strTopic + "<tr><td><input id='rdo" + ds1.Tables["Option"].Rows[i]["OptionID"].ToString() + "' type='radio'  name='rdo" + ds.Tables["topic"].Rows[0]["SingleQuestionID"].ToString() + "' value='" + ds1.Tables["Option"].Rows[i]["OptionNo"].ToString() + "'  onclick='ch(this,\"" + ds.Tables["topic"].Rows[0]["SingleQuestionID"].ToString() + "\")' /><label id='lbl" + ds1.Tables["Option"].Rows[i]["OptionID"].ToString() + "' for='rdo" + ds1.Tables["Option"].Rows[i]["OptionID"].ToString() + "'>" + ds1.Tables["Option"].Rows[i]["Options"].ToString() + "</label></td></tr>";
                    }
                }

                strTopic = strTopic + "</table><br />";
            }
        }

        private void InitializeComponent()
        {
            WBTopic = new System.Windows.Forms.WebBrowser();
            lblRA = new System.Windows.Forms.Label();
            linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // WBTopic
            // 
            this.WBTopic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WBTopic.IsWebBrowserContextMenuEnabled = false;
            this.WBTopic.Location = new System.Drawing.Point(0, 0);
            this.WBTopic.MinimumSize = new System.Drawing.Size(20, 20);
            this.WBTopic.Name = "WBTopic";
            this.WBTopic.Size = new System.Drawing.Size(385, 265);
            this.WBTopic.TabIndex = 0;
            this.WBTopic.WebBrowserShortcutsEnabled = false;
            this.WBTopic.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WBTopic_DocumentCompleted);
            // 
            // lblRA
            // 
            lblRA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblRA.AutoSize = true;
            lblRA.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblRA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(77)))), ((int)(((byte)(201)))));
            lblRA.Location = new System.Drawing.Point(3, 275);
            lblRA.Name = "lblRA";
            lblRA.Size = new System.Drawing.Size(125, 20);
            lblRA.TabIndex = 1;
            lblRA.Text = "参考答案：C";
            // 
            // linkLabel1
            // 
            linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new System.Drawing.Point(328, 287);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new System.Drawing.Size(53, 12);
            linkLabel1.TabIndex = 2;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "查看解析";
            linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // frmSTCX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 303);
            this.Controls.Add(linkLabel1);
            this.Controls.Add(lblRA);
            this.Controls.Add(this.WBTopic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSTCX";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "答案解析";
            this.Load += new System.EventHandler(this.frmSTCX_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            frmJieXi frmJx = new frmJieXi();
            frmJx.ShowDialog();
            frmJx.Dispose();
        }

        private void WBTopic_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.WBTopic.Document.GetElementById("divTopicNeeds").InnerHtml = this.strTopic;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("cet2010.frmSTCX", typeof(frmSTCX).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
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

        private System.ComponentModel.IContainer components = null;
        private Label lblRA;
        private LinkLabel linkLabel1;
        private WebBrowser WBTopic;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
