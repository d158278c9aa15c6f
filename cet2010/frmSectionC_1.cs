/*
 * Lists every Tab_SingleQuestion row by QuestionNo when the form loads, and each choice of
 * question reloads the second list with that question's Tab_Option rows. The button stores the
 * chosen question ID and option number in the shared PublicInfo.SQID and PublicInfo.strAnswer
 * fields, then opens frmSTCX modally and disposes it once it closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DataHelper;

namespace cet2010
{
    /// <summary>
    /// 快速阅读, the first item of Section C: the examinee picks an option of a question and sees
    /// its answer analysis (frmSTCX).
    /// </summary>
    internal class frmSectionC_1 : Form
    {
        private SqlDataHelper DBHelp = new SqlDataHelper();

        private Button btnJieXi;

        private ListBox lstOption;

        private ListBox lstQuestion;

        public frmSectionC_1()
        {
            InitializeComponent();
        }

        private void frmSectionC_1_Load(object sender, EventArgs e)
        {
            DataSet ds = DBHelp.GetDataSet("select SingleQuestionID,QuestionNo,TopicNeeds from Tab_SingleQuestion order by QuestionNo", "Question");
            lstQuestion.DisplayMember = "TopicNeeds";
            lstQuestion.ValueMember = "SingleQuestionID";
            // DisplayMember and ValueMember are set first so that, when binding selects the first
            // question and raises SelectedIndexChanged, SelectedValue is already the ID that the
            // option query needs.
            lstQuestion.DataSource = ds.Tables["Question"];
        }

        private void lstQuestion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // OptionNo A with text apple shows as (A) apple; the value kept is the bare OptionNo.
            SqlDataAdapter da = new SqlDataAdapter("select OptionNo,'('+OptionNo+') '+OptionContent as Options from Tab_Option where SingleQuestionID=@SQID order by OptionNo", DBHelp.connectionString());
            da.SelectCommand.Parameters.AddWithValue("@SQID", lstQuestion.SelectedValue);
            DataTable dt = new DataTable();
            da.Fill(dt);
            lstOption.DisplayMember = "Options";
            lstOption.ValueMember = "OptionNo";
            lstOption.DataSource = dt;
        }

        private void btnJieXi_Click(object sender, EventArgs e)
        {
            PublicInfo.SQID = Convert.ToInt32(lstQuestion.SelectedValue);
            PublicInfo.strAnswer = Convert.ToString(lstOption.SelectedValue);
            frmSTCX f = new frmSTCX();
            f.ShowDialog();
            f.Dispose();
        }

        private void InitializeComponent()
        {
            lstQuestion = new ListBox();
            lstOption = new ListBox();
            btnJieXi = new Button();
            SuspendLayout();
            // 
            // lstQuestion
            // 
            lstQuestion.Font = new Font("宋体", 12F);
            lstQuestion.Location = new Point(12, 12);
            lstQuestion.Name = "lstQuestion";
            lstQuestion.Size = new Size(600, 180);
            lstQuestion.SelectedIndexChanged += new EventHandler(lstQuestion_SelectedIndexChanged);
            // 
            // lstOption
            // 
            lstOption.Font = new Font("宋体", 12F);
            lstOption.Location = new Point(12, 200);
            lstOption.Name = "lstOption";
            lstOption.Size = new Size(600, 120);
            // 
            // btnJieXi
            // 
            btnJieXi.Location = new Point(512, 330);
            btnJieXi.Name = "btnJieXi";
            btnJieXi.Size = new Size(100, 28);
            btnJieXi.Text = "答案解析";
            btnJieXi.UseVisualStyleBackColor = true;
            btnJieXi.Click += new EventHandler(btnJieXi_Click);
            // 
            // frmSectionC_1
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(624, 370);
            Controls.Add(lstQuestion);
            Controls.Add(lstOption);
            Controls.Add(btnJieXi);
            Name = "frmSectionC_1";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "快速阅读";
            Load += new EventHandler(frmSectionC_1_Load);
            ResumeLayout(false);
        }
    }
}
