/*
 * Checks the answer-analysis screen frmSTCX and the fast-reading screen that opens it. Both take
 * their input from the static PublicInfo fields. Each test sets SQID, the question shown, and
 * strAnswer, the answer given, before the form is built, so that order matters. Changing the
 * sample question data breaks the expected texts here.
 */
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace cet2010.Tests
{
    /// <summary>
    /// The answer analysis, with the sample questions of CET4.sql.
    /// </summary>
    public class AnalysisTests : Ui
    {
        [Fact]
        public void AnalysisShowsTheQuestionTheReferenceAnswerAndTheAnswerGiven()
        {
            PublicInfo.SQID = 1;
            PublicInfo.strAnswer = "c";
            frmSTCX f = Open(new frmSTCX());

            Assert.Equal("参考答案:B", Get<Label>(f, "lblRA").Text);
            string topic = (string)Field(f, "strTopic");
            Assert.Contains("When does the library open?", topic);
            // strTopic holds markup in which the regex takes the text of each '>…</label> pair, so
            // the first four matches must be the options from A to D in order.
            Assert.Equal(new[] { "(A) At seven.", "(B) At eight.", "(C) At nine.", "(D) At ten." },
                new[] { 0, 1, 2, 3 }.Select(i => Regex.Matches(topic, "'>([^<]*)</label>")[i].Groups[1].Value));
            // Exactly one option is marked checked, and the next assertion shows it is C, so the
            // lower-case answer 'c' is matched in upper case.
            Assert.Single(Regex.Matches(topic, " checked "));
            Assert.Contains("value='C' checked", topic);
        }

        [Fact]
        public void ItsLinkShowsTheAnalysisOfTheWholeQuestion()
        {
            PublicInfo.SQID = 2;
            PublicInfo.strAnswer = "";
            // WQID is reset to 0 so the later assertion proves that opening question 2 sets it to
            // 1.
            PublicInfo.WQID = 0;
            frmSTCX f = Open(new frmSTCX());
            // The link handler is private, so it is found by reflection and invoked with a null
            // sender and null event arguments.
            MethodInfo link = typeof(frmSTCX).GetMethod("linkLabel1_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);

            Assert.Equal(1, PublicInfo.WQID);
            Assert.Equal(new[] { "解析: The passage says the library opens at eight and that students must show their cards at the door." },
                Dialogs(() => link.Invoke(f, new object[] { null, null }), d => d.Text + ": " + Get<TextBox>(d, "txtAnalysis").Text));
        }

        [Fact]
        public void FastReadingOpensTheAnalysisOfTheOptionPicked()
        {
            frmSectionC_1 f = Open(new frmSectionC_1());
            // Selecting the first question fills lstOption with its four options, and index 3
            // picks D.
            Get<ListBox>(f, "lstQuestion").SelectedIndex = 0;
            ListBox options = Get<ListBox>(f, "lstOption");
            Assert.Equal(4, options.Items.Count);
            options.SelectedIndex = 3;

            Assert.Equal(new[] { "答案解析: 参考答案:B" }, Dialogs(() => Click(f, "btnJieXi"), d => d.Text + ": " + Get<Label>(d, "lblRA").Text));
            // The analysis button records the question and the picked letter in PublicInfo while
            // the dialog shows reference answer B.
            Assert.Equal(1, PublicInfo.SQID);
            Assert.Equal("D", PublicInfo.strAnswer);
        }
    }
}
