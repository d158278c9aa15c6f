using System.Windows.Forms;

namespace cet2010
{
    /// <summary>
    /// The session that the screens share: who logged in, in which pattern, and the question in view.
    /// </summary>
    internal class PublicInfo
    {
        public static string strPattern = "";
        public static int intUid;
        public static string strUserName = "";
        public static string strName = "";
        public static string strSchool = "";
        public static string strIDNumber = "";
        public static string strPhotoPath = "";
        public static int SQID;
        public static int WQID;
        public static string strAnswer = "";
        public static int intOrderNo;

        /// <summary>
        /// Opens the screen of the cmbXuan item at index in place of frmCurrent; an item that has no
        /// screen in this program leaves frmCurrent as it is.
        /// </summary>
        public void SelectedIndexChanged(Form frmCurrent, int index)
        {
            Form f;
            switch (index)
            {
                case 14:
                    f = new frmSectionB_3();
                    break;
                case 15:
                    f = new frmSectionC();
                    break;
                case 16:
                    f = new frmSectionC_1();
                    break;
                default:
                    return;
            }
            f.Owner = frmCurrent.Owner;
            f.ShowInTaskbar = false;
            f.Show();
            frmCurrent.Close();
        }
    }
}
