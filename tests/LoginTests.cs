/*
 * Drives registration, login, the user-info screen and item navigation through their forms. It
 * checks both the messages shown and the rows left in Tab_User. Register and LogIn only fill in
 * controls and each test clicks the button itself, so a refused click can be shown to leave its
 * form open. A successful login copies the user's row into the static PublicInfo fields that later
 * screens read.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataHelper;
using Xunit;

namespace cet2010.Tests
{
    /// <summary>
    /// Registration, login, the user-info screen and the 进入 list, against the SQL Server stand-in.
    /// </summary>
    public class LoginTests : Ui
    {
        private readonly SqlDataHelper db = new SqlDataHelper();

        public LoginTests()
        {
            // Before every test the two names used here are deleted and 'taken' is inserted again.
            // This keeps the insert from failing on a duplicate and lets the tests run in any
            // order.
            db.ExecuteSQL("delete from Tab_User where UserName in ('taken', 'newuser')");
            db.ExecuteSQL("insert into Tab_User (UserName, PWD, ZKZH, Name, IDNumber, School) values ('taken', 'pw', '2010001', '李四', '120', '某学院')");
        }

        private int Users()
        {
            // Counts every user, so comparing the count before and after a refused registration
            // shows that nothing was saved.
            return db.GetDataSetCount("select count(*) as N from Tab_User", "T", "N");
        }

        private frmRegister Register(params string[] fields)
        {
            frmRegister f = Open(new frmRegister());
            // The fields must be given in this order, and the photo path box is never filled.
            string[] names = { "txtUserName", "txtPwd", "txtPwd2", "txtName", "txtIDNumber", "txtSchool" };
            for (int i = 0; i < names.Length; i++)
            {
                Get<TextBox>(f, names[i]).Text = fields[i];
            }
            return f;
        }

        private frmLogin LogIn(string user, string pwd, int pattern, int item)
        {
            frmLogin f = Open(new frmLogin());
            Get<TextBox>(f, "txtUserName").Text = user;
            Get<TextBox>(f, "txtPwd").Text = pwd;
            // pattern picks the mode, and a negative item leaves cmbXuan unselected.
            Get<ComboBox>(f, "cmbPattrn").SelectedIndex = pattern;
            if (item >= 0)
            {
                Get<ComboBox>(f, "cmbXuan").SelectedIndex = item;
            }
            return f;
        }

        [Fact]
        public void NewUserRegistersAndLogsInToTheUserInfoScreen()
        {
            frmRegister register = Register("newuser", "pw", "pw", "张三", "110", "某大学");
            Assert.Equal(new[] { "友情提示: 设置成功！" }, Messages(() => Click(register, "btnOK")));
            // A successful registration disposes its form, and the next lines find a single login
            // screen open in its place.
            Assert.True(register.IsDisposed);
            Assert.Equal(1, db.GetDataSetCount("select count(*) as N from Tab_User where UserName = 'newuser' and PWD = 'pw' and School = '某大学'", "T", "N"));

            frmLogin login = Screens<frmLogin>().Single();
            Get<TextBox>(login, "txtUserName").Text = "newuser";
            Get<TextBox>(login, "txtPwd").Text = "pw";
            Click(login, "btnLogin");

            frmUserInfo info = Screens<frmUserInfo>().Single();
            Assert.True(login.IsDisposed);
            Assert.Equal("姓    名：张三", Get<Label>(info, "lblName").Text);
            Assert.Equal("学    校：某大学", Get<Label>(info, "lblSchool").Text);
        }

        /// <summary>
        /// Each case breaks one rule. Both reserved_user01 and 'taken', which the constructor
        /// inserted, get the duplicate message.
        /// </summary>
        [Theory]
        [InlineData("", "pw", "pw", "n", "1", "s", "用户名不能为空！")]
        [InlineData("u", "", "", "n", "1", "s", "密码不能为空！")]
        [InlineData("u", "pw", "px", "n", "1", "s", "两次密码输入不一致！")]
        [InlineData("u", "pw", "pw", "", "1", "s", "考生姓名不能为空！")]
        [InlineData("u", "pw", "pw", "n", "", "s", "身份证号不能为空！")]
        [InlineData("u", "pw", "pw", "n", "1", "", "学校不能为空！")]
        [InlineData("reserved_user01", "pw", "pw", "n", "1", "s", "用户名有重复，请重新输入！")]
        [InlineData("taken", "pw", "pw", "n", "1", "s", "用户名有重复，请重新输入！")]
        public void RegistrationRefusesWhatItChecksAndSavesNothing(string user, string pwd, string pwd2, string name, string id, string school, string message)
        {
            int before = Users();
            frmRegister f = Register(user, pwd, pwd2, name, id, school);

            Assert.Equal(new[] { "友情提示: " + message }, Messages(() => Click(f, "btnOK")));
            Assert.Equal(before, Users());
            Assert.False(f.IsDisposed);
        }

        [Fact]
        public void RefillClearsEveryField()
        {
            frmRegister f = Register("u", "pw", "pw", "n", "1", "s");
            Click(f, "btnCT");
            Assert.All(new[] { "txtUserName", "txtPwd", "txtPwd2", "txtName", "txtIDNumber", "txtSchool", "txtPhotoPath" }, n => Assert.Equal("", Get<TextBox>(f, n).Text));
        }

        /// <summary>
        /// Mode indexes 0, 1 and 2 give Exam, Study and Special. Only the Special case picks an
        /// item, and its index 16 reaches frmUserInfo.SingleIndex, while the others leave it at -1.
        /// </summary>
        [Theory]
        [InlineData(0, -1, "Exam")]
        [InlineData(1, -1, "Study")]
        [InlineData(2, 16, "Special")]
        public void GoodLoginFillsTheSessionAndOpensUserInfo(int pattern, int item, string expected)
        {
            frmLogin f = LogIn("taken", "pw", pattern, item);
            Click(f, "btnLogin");

            Assert.Equal(expected, PublicInfo.strPattern);
            // strUserName receives the ZKZH column, 2010001, not the name typed in.
            Assert.Equal("2010001", PublicInfo.strUserName);
            Assert.Equal("李四", PublicInfo.strName);
            Assert.Equal("120", PublicInfo.strIDNumber);
            Assert.Equal("某学院", PublicInfo.strSchool);
            Assert.Equal(item, Screens<frmUserInfo>().Single().SingleIndex);
        }

        [Fact]
        public void WrongPasswordIsRefusedAndBothFieldsCleared()
        {
            // A failed login empties both boxes and opens no user-info screen.
            frmLogin f = LogIn("taken", "bad", 0, -1);
            Assert.Equal(new[] { "友情提示: 用户名或密码出错，请重新输入！" }, Messages(() => Click(f, "btnLogin")));
            Assert.Equal("", Get<TextBox>(f, "txtUserName").Text);
            Assert.Equal("", Get<TextBox>(f, "txtPwd").Text);
            Assert.Empty(Screens<frmUserInfo>());
        }

        [Fact]
        public void EmptyUserNameIsRefused()
        {
            // A name of one space counts as empty.
            frmLogin f = LogIn(" ", "pw", 0, -1);
            Assert.Equal(new[] { "友情提示: 用户名不能为空！" }, Messages(() => Click(f, "btnLogin")));
            Assert.Empty(Screens<frmUserInfo>());
        }

        /// <summary>
        /// SingleIndex -1 means no item was chosen and leads to section C, while 14 opens
        /// frmSectionB_3.
        /// </summary>
        [Theory]
        [InlineData(-1, typeof(frmSectionC))]
        [InlineData(14, typeof(frmSectionB_3))]
        public void UserInfoGoesOnToTheChosenItemOrSectionC(int single, Type screen)
        {
            frmUserInfo f = Open(new frmUserInfo { SingleIndex = single });
            Click(f, "btnOK");
            Assert.True(f.IsDisposed);
            Assert.IsType(screen, Main.OwnedForms.Single(s => s.Visible));
        }

        [Theory]
        [InlineData(14, typeof(frmSectionB_3))]
        [InlineData(15, typeof(frmSectionC))]
        [InlineData(16, typeof(frmSectionC_1))]
        [InlineData(17, null)]
        public void EnteringAnItemOpensItsScreenInPlaceOfTheCaller(int index, Type screen)
        {
            Form caller = Open(new Form());
            // SelectedIndexChanged takes the calling form and an item index. Indexes 14 to 16 hide
            // the caller and open their screen. Index 17 opens nothing, so the caller stays the
            // only visible owned form.
            new PublicInfo().SelectedIndexChanged(caller, index);

            Assert.Equal(screen == null, caller.Visible);
            Assert.Equal(screen ?? typeof(Form), Main.OwnedForms.Single(s => s.Visible).GetType());
        }
    }
}
