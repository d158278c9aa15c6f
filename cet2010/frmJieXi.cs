/*
 * Reads, when the form loads, the Analysis of the Tab_WholeQuestion row whose ID is
 * PublicInfo.WQID and shows it in a docked, scrollable text box, so the caller must set that ID
 * before showing the form.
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
    /// 解析: the analysis of the whole question PublicInfo.WQID, read-only.
    /// </summary>
    internal class frmJieXi : Form
    {
        private SqlDataHelper DBHelp = new SqlDataHelper();

        private TextBox txtAnalysis;

        public frmJieXi()
        {
            InitializeComponent();
        }

        private void frmJieXi_Load(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter("select Analysis from Tab_WholeQuestion where WholeQuestionID=@WQID", DBHelp.connectionString());
            da.SelectCommand.Parameters.AddWithValue("@WQID", PublicInfo.WQID);
            DataTable dt = new DataTable();
            da.Fill(dt);
            // No matching row gives an empty box rather than an error on Rows[0].
            txtAnalysis.Text = dt.Rows.Count > 0 ? dt.Rows[0]["Analysis"].ToString() : "";
        }

        private void InitializeComponent()
        {
            txtAnalysis = new TextBox();
            SuspendLayout();
            // 
            // txtAnalysis
            // 
            txtAnalysis.Dock = DockStyle.Fill;
            txtAnalysis.Font = new Font("宋体", 12F);
            txtAnalysis.Multiline = true;
            txtAnalysis.Name = "txtAnalysis";
            txtAnalysis.ReadOnly = true;
            txtAnalysis.ScrollBars = ScrollBars.Vertical;
            // 
            // frmJieXi
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 303);
            Controls.Add(txtAnalysis);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmJieXi";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "解析";
            Load += new EventHandler(frmJieXi_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
