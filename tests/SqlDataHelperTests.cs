/*
 * Exercises SqlDataHelper's queries, counts, XML output, transactions, error codes and DataSet
 * updates on a live database. Before every test the constructor drops and recreates Tab_Test with
 * three rows, so counts start at 3 and row 2 has a null Score. Failures surface as a plain
 * Exception whose message starts with a numeric code that identifies the failing method.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DataHelper;
using Xunit;

namespace cet2010.Tests
{
    /// <summary>
    /// SqlDataHelper against the SQL Server stand-in; each test works on a table of its own.
    /// </summary>
    public class SqlDataHelperTests
    {
        private readonly SqlDataHelper h = new SqlDataHelper();

        public SqlDataHelperTests()
        {
            h.ExecuteSQL("drop table if exists Tab_Test");
            h.ExecuteSQL("create table Tab_Test (ID int primary key, Name nvarchar(50), Score float)");
            h.ExecuteSQL("insert into Tab_Test (ID, Name, Score) values (1, 'a', 1.5), (2, 'b', null), (3, 'c', 2)");
        }

        private int Count()
        {
            // GetDataSetCount reads column N from table T, the alias and table name given here.
            return h.GetDataSetCount("select count(*) as N from Tab_Test", "T", "N");
        }

        [Fact]
        public void ExecuteSqlReturnsTheRowsAffected()
        {
            // IDs 2 and 3 match the update, and deleting ID 1 leaves two rows.
            Assert.Equal(2, h.ExecuteSQL("update Tab_Test set Name = 'x' where ID > 1"));
            Assert.Equal(1, h.ExecuteSQL("delete from Tab_Test where ID = 1"));
            Assert.Equal(2, Count());
        }

        [Fact]
        public void GetDataSetFillsATableOfTheNameGiven()
        {
            DataTable t = h.GetDataSet("select ID, Name, Score from Tab_Test order by ID", "Test").Tables["Test"];
            Assert.Equal(3, t.Rows.Count);
            Assert.Equal(typeof(int), t.Columns["ID"].DataType);
            Assert.Equal("b", t.Rows[1]["Name"]);
            Assert.Equal(1.5, t.Rows[0]["Score"]);
            // A database null comes back as DBNull.Value, not as null.
            Assert.Equal(DBNull.Value, t.Rows[1]["Score"]);
        }

        [Fact]
        public void GetDataSetFirstGivesTheFirstCellOrNullForNoRows()
        {
            Assert.Equal("c", h.GetDataSetFirst("select Name from Tab_Test where ID = 3", "T"));
            // When no row matches, the result is null rather than an exception.
            Assert.Null(h.GetDataSetFirst("select Name from Tab_Test where ID = 9", "T"));
            Assert.Equal(3, Count());
        }

        [Fact]
        public void GetDataSetXmlWritesEachRowUnderTheTableName()
        {
            string xml = h.GetDataSetXML("select ID, Name from Tab_Test where ID = 1", "Test");
            Assert.Contains("<Test>", xml);
            Assert.Contains("<Name>a</Name>", xml);
        }

        [Fact]
        public void ExecuteSqlForTansKeepsAllStatementsOrNone()
        {
            // The call returns 2 although three rows change: one insert and an update of IDs 1 and
            // 2. So the value is not the total of rows affected.
            Assert.Equal(2, h.ExecuteSQLForTans(new[] { "insert into Tab_Test (ID, Name) values (4, 'd')", "update Tab_Test set Name = 'y' where ID < 3" }));
            Assert.Equal(4, Count());

            // The second insert repeats key 1, so the first insert is undone with it, the count
            // stays 4 and the code is 1010.
            Exception e = Assert.Throws<Exception>(() => h.ExecuteSQLForTans(new[] { "insert into Tab_Test (ID, Name) values (5, 'e')", "insert into Tab_Test (ID, Name) values (1, 'dup')" }));
            Assert.StartsWith("错误描述:1010__", e.Message);
            Assert.Equal(4, Count());
        }

        [Fact]
        public void TransactionKeepsItsChangesOnCommit()
        {
            // Statements run through ExecSQLForTransFix between StartTrans and CommitTran return
            // true on success. After the commit, a second helper with its own connection sees row
            // 4.
            h.StartTrans();
            Assert.True(h.ExecSQLForTransFix("insert into Tab_Test (ID, Name) values (4, 'd')"));
            Assert.True(h.ExecSQLForTransFix("delete from Tab_Test where ID = 1"));
            h.CommitTran();
            Assert.Equal(3, Count());
            Assert.Equal("d", new SqlDataHelper().GetDataSetFirst("select Name from Tab_Test where ID = 4", "T"));
        }

        [Fact]
        public void FailingStatementInATransactionCommitsNothingAndRollsBack()
        {
            h.StartTrans();
            h.ExecSQLForTransFix("insert into Tab_Test (ID, Name) values (4, 'd')");
            Exception e = Assert.Throws<Exception>(() => h.ExecSQLForTransFix("insert into Tab_Test (ID, Name) values (1, 'dup')"));
            Assert.StartsWith("错误描述:1011__", e.Message);
            // A failure rolls back at once and clears blnTran. The following CommitTran and
            // RollBackTran therefore change nothing, and the connection ends closed with the
            // original three rows.
            Assert.False(h.blnTran);
            h.CommitTran();
            h.RollBackTran();
            Assert.Equal(ConnectionState.Closed, h.cnn.State);
            Assert.Equal(3, Count());
        }

        [Fact]
        public void BadStatementThrowsWithItsCode()
        {
            // Code 1008 comes from ExecuteSQL and 1005 from GetDataSet.
            Assert.StartsWith("错误描述:1008__", Assert.Throws<Exception>(() => h.ExecuteSQL("update Nowhere set A = 1")).Message);
            Assert.StartsWith("错误描述:1005__", Assert.Throws<Exception>(() => h.GetDataSet("select * from Nowhere", "T")).Message);
        }

        [Fact]
        public void ParameterizedQueryOnTheHelpersConnectionReturnsTheRowPicked()
        {
            // Open makes the helper's connection cnn usable by a command built outside it, and
            // Close must follow.
            h.Open();
            SqlCommand cmd = new SqlCommand("select Name from Tab_Test where ID = @ID and Name <> @Name and Score is not @Score", h.cnn);
            cmd.Parameters.AddWithValue("@ID", 3);
            cmd.Parameters.AddWithValue("@Name", "x");
            cmd.Parameters.AddWithValue("@Score", DBNull.Value);
            Assert.Equal("c", cmd.ExecuteScalar());
            h.Close();
        }

        [Fact]
        public void SubmitDbSavesTheRowsAddedChangedAndDeleted()
        {
            // Tab_Option comes from the existing database. Question 2 has options 5 to 8 and the
            // table holds eight rows, so changing 5, deleting 6 and adding 9 leaves 5, 7, 8 and 9
            // and still eight rows.
            DataSet ds = h.GetDataSet("select * from Tab_Option", "Tab_Option");
            DataTable t = ds.Tables["Tab_Option"];
            t.Select("OptionID = 5")[0]["OptionContent"] = "Their tickets, changed.";
            t.Select("OptionID = 6")[0].Delete();
            // The values follow Tab_Option's column order, with OptionID 9 first.
            t.Rows.Add(9, 2, "E", "Their keys.");
            // SubmitDB writes the added, changed and deleted rows back in a single call.
            h.SubmitDB(ds, "Tab_Option");

            DataTable now = h.GetDataSet("select OptionID, OptionContent from Tab_Option where SingleQuestionID = 2 order by OptionID", "O").Tables["O"];
            Assert.Equal(new object[] { 5, 7, 8, 9 }, new object[] { now.Rows[0][0], now.Rows[1][0], now.Rows[2][0], now.Rows[3][0] });
            Assert.Equal("Their tickets, changed.", now.Rows[0][1]);
            Assert.Equal("Their keys.", now.Rows[3][1]);
            Assert.Equal(8, h.GetDataSetCount("select count(*) as N from Tab_Option", "T", "N"));
        }
    }
}
