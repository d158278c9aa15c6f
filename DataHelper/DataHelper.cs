/*
 * Reads comma-separated text lines, and wraps database access in helper classes: two use OleDb
 * against a database file in the working directory, and one uses SqlClient with a configured
 * connection string. Most methods are one-shot. Open puts a fresh connection in cnn, one command
 * or adapter Fill runs, and Close shuts it, so returned DataSets and values stay usable without
 * the connection. A separate transaction path shares cnn, mySqlTransaction, SqlMyCommand and
 * blnTran, and needs the order StartTrans, then ExecSQLForTransFix calls, then CommitTran or
 * RollBackTran. Failures are rethrown as plain Exception objects whose message holds a numbered
 * code and the original message.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;

namespace DataHelper
{
    /// <summary>
    /// 此方法用于读取txt中的数据
    /// </summary>
    public class FileReader
    {
        /// <summary>
        /// Reader over the whole file; it keeps the file open from construction until Close is
        /// called.
        /// </summary>
        private System.IO.StreamReader sr;
        /// <summary>
        /// Set by read on the call that returns the final line, so callers can loop on Eof without
        /// an extra empty read; for an empty file it stays false until the first read.
        /// </summary>
        private bool eof = false;
        /// <summary>
        /// Any failure to open the path, such as a missing file, is reported as FileLoadException
        /// with the path appended directly to the message text; the original exception is not
        /// attached.
        /// </summary>
        public FileReader(string FilePath)
        {
            try
            {
                sr = new System.IO.StreamReader(FilePath);
            }
            catch (Exception)
            {
                throw new System.IO.FileLoadException("Cant't open the file" + FilePath);
            }
        }
        /// <summary>
        ///  关闭文件!
        /// </summary>
        public void Close()
        {
            sr.Close();
        }
        /// <summary>
        /// Returns the next line split at commas into at most four parts, so extra commas stay in
        /// the last part: "a,b,c,d,e" gives "a", "b", "c" and "d,e", and a line with no comma gives
        /// a one-element array. Every failure reaches callers as IOException carrying the inner
        /// exception's text. That includes the end-of-file exception thrown below and the null line
        /// an empty file yields.
        /// </summary>
        public string[] read()
        {
            try
            {
                if (eof) throw new System.IO.EndOfStreamException("End");
                string line = sr.ReadLine();
                // Peek looks one character ahead without consuming it; -1 means nothing follows,
                // so the flag flips on the same call that returns the last line rather than one
                // call later.
                if (sr.Peek() == -1) eof = true;
                return line.Split(new char[] { ',' }, 4);
            }
            catch (Exception e)
            {
                throw new System.IO.IOException("Can't read file" + e.ToString());
            }
        }
        /// <summary>
        /// True once the last line has been returned; any read after that throws.
        /// </summary>
        public bool Eof { get { return eof; } }
    }


    /// <summary>
    /// 此类用于OleDb数据库相关操作!提供主机打开数据库!
    /// </summary>
    public class DataHelper
    {
        /// <summary>
        /// Connection used by every one-shot method and by the transaction path; each Open or
        /// OpenCnn replaces it with a new object, so the connection it held before is no longer
        /// reachable through this field.
        /// </summary>
        public OleDbConnection cnn;//资料库
        /// <summary>
        /// Static, so one value is shared by every instance of this class; connectionString fills
        /// it from the process working directory on first use if it is still empty, and callers may
        /// set it beforehand to point at another folder.
        /// </summary>
        public static string CurrentDirectory = "";//全局变量，用于表示当前活动目录
        /// <summary>
        /// Transaction begun by StartTrans and ended by CommitTran or RollBackTran; it is null
        /// until StartTrans runs, so calling either of those first throws.
        /// </summary>
        private OleDbTransaction mySqlTransaction;
        /// <summary>
        /// Starts true; ExecSQLForTransFix sets it to false when a command fails. CommitTran acts
        /// only while it is true and RollBackTran only while it is false, so just one of them does
        /// work.
        /// </summary>
        public bool blnTran = true;//資料庫交易是否成功true or false
        /// <summary>
        /// Single command reused by every ExecSQLForTransFix call; StartTrans binds it to the
        /// connection and transaction, and without that binding ExecuteNonQuery has no connection
        /// to run on.
        /// </summary>
        private System.Data.OleDb.OleDbCommand SqlMyCommand = new OleDbCommand();
        /// <summary>
        /// 中断资料库连线并销毁资料库联机对象实体
        /// </summary>
        public void Close()
        {
            try
            {
                // Closing an already closed ADO.NET connection does not throw, so Close may be
                // called more than once; the connection is closed but not disposed, and cnn still
                // refers to it.
                if (cnn != null) cnn.Close();
            }
            catch (Exception e)
            {
                string MSSQL = e.Message;
                e = new Exception("错误描述:1004__关闭资料库连结错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 资料库交易确认
        /// </summary>
        public void CommitTran()
        {
            // Commits and closes only while no command in the transaction has failed; after a
            // failure it does nothing and leaves the connection open for RollBackTran.
            if (blnTran == true)
            {
                mySqlTransaction.Commit();
                Close();//关闭
            }
        }
        /// <summary>
        /// 取得资料库联机字符串和联机用户的密码
        /// </summary>
        /// <returns>资料库联机字符串</returns>
        public string connectionString()
        {
            try
            {
                // Filled only once per process for this class, so later changes of the working
                // directory are not picked up. Example: with a working directory of D:\Work the
                // data source becomes D:\Work\TestInfo.dll, the backslash being added below.
                if (CurrentDirectory == "") CurrentDirectory = System.IO.Directory.GetCurrentDirectory();
                return "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<DATABASE_PASSWORD>;User ID=Admin;Data Source=" + CurrentDirectory + @"\TestInfo.dll";
            }
            catch (Exception e)
            {
                string MSSQL = e.Message;
                e = new Exception("错误描述:1001__获得资料库连结字符串错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 执行连结事务资料库的SQL命令并判定是否成功
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public bool ExecSQLForTransFix(string strSQL)
        {
            try
            {
                // Runs on the connection and transaction that StartTrans bound to SqlMyCommand, so
                // StartTrans must come first; each call replaces the previous command text.
                SqlMyCommand.CommandText = strSQL;
                SqlMyCommand.ExecuteNonQuery();
                // Returns the flag rather than a result of this call, so after an earlier failure
                // it returns false even when this command succeeded.
                return blnTran;
            }
            catch (Exception e)
            {

                // The flag is cleared so that a later CommitTran skips the commit. The connection
                // stays open with its transaction until RollBackTran rolls it back and closes it.
                blnTran = false;
                string MSSQL = e.Message;
                e = new Exception("错误描述:1011__执行资料库命令错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 用于在资料库执行SQL命令
        /// </summary>
        /// <param name="CmdString">SQL命令</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteSQL(string CmdString)
        {
            try
            {
                // Opens a new connection and stores it in cnn; the transaction methods close
                // whatever cnn holds, so this call must not be interleaved between StartTrans and
                // CommitTran or RollBackTran.
                Open();
                // ExecuteNonQuery returns the number of rows affected by INSERT, UPDATE and
                // DELETE, and -1 for other statements.
                int Ret = new OleDbCommand(CmdString, cnn).ExecuteNonQuery();
                Close();
                return Ret;
            }
            catch (Exception e)
            {
                // Closes before rethrowing, so a failed command does not leave this call's
                // connection open.
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1008__执行资料库命令错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }

        /// <summary>
        /// Runs every statement in order inside one transaction on a new connection and commits
        /// only if all succeed; any failure rolls all of them back and closes. The result is the
        /// row count of the last statement only: an UPDATE of 3 rows followed by a DELETE of 1 row
        /// returns 1. An empty array commits an empty transaction and returns 0.
        /// </summary>
        public int ExecuteSQLForTans(string[] ArySepCmdSql)
        {

            cnn = OpenCnn();
            // BeginTransaction sits outside the try, so an exception here is not rolled back or
            // wrapped and reaches the caller as the provider's own.
            OleDbTransaction myOleDbTransaction = cnn.BeginTransaction();
            OleDbCommand mySqlCommand = new OleDbCommand();
            mySqlCommand.Connection = cnn;
            // A command on a connection with a pending transaction must carry that transaction,
            // otherwise ExecuteNonQuery throws.
            mySqlCommand.Transaction = myOleDbTransaction;
            int Ret = 0;
            try
            {
                for (int i = 0; i < ArySepCmdSql.Length; i++)
                {
                    // A null element makes ToString throw inside the try, which rolls back the
                    // statements already run.
                    mySqlCommand.CommandText = ArySepCmdSql[i].ToString();
                    Ret = mySqlCommand.ExecuteNonQuery();
                }
                myOleDbTransaction.Commit();
                Close();
                return Ret;
            }
            catch (Exception e)
            {
                myOleDbTransaction.Rollback();
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1010__执行资料库命令错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// Builds a query selecting every column of the named table, the form SubmitDB hands to the
        /// command builder.
        /// </summary>
        public string GetCmdString(string TableName)
        {
            return "select * from " + TableName;
        }
        /// <summary>
        /// 虚拟资料集
        /// </summary>
        /// <param name="CmdString">命令字串</param>
        /// <returns>虚拟资料集</returns>
        public DataSet GetDataSet(string CmdString, string TableName)
        {
            try
            {
                Open();
                OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                MyDataAdapter.SelectCommand = new OleDbCommand(CmdString, cnn);
                DataSet DS = new DataSet();
                // Fill names the new DataTable after TableName, so callers find it as
                // DS.Tables[TableName].
                MyDataAdapter.Fill(DS, TableName);
                Close();
                return DS;
            }
            catch (Exception e)
            {
                if (cnn != null) cnn.Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1005__返回数据结果集错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }

        /// <summary>
        /// 虚拟DataSet資料表计数
        /// </summary>
        /// <param name="CmdString">命令字串</param>
        /// <param name="TableName">资料表名称</param>
        /// <param name="CName">资料栏位名称</param>
        /// <returns>虚拟DataSet資料表计数</returns>
        public int GetDataSetCount(string CmdString, string TableName, string CName)
        {
            try
            {
                Open();
                OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                MyDataAdapter.SelectCommand = new OleDbCommand(CmdString, cnn);
                DataSet DS = new DataSet();
                MyDataAdapter.Fill(DS, TableName);
                // Reads the named column of the first row and converts it through its text form: a
                // cell holding 42 gives "42" and then 42. An empty result makes Rows[0] throw, and
                // a non-numeric value makes the conversion throw; both come back as error 1006.
                int Count = Convert.ToInt32(DS.Tables[TableName].Rows[0][CName].ToString());
                Close();
                return Count;
            }
            catch (Exception e)
            {
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1006__返回数据结果笔数错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows; a
        /// database NULL in that cell comes back as DBNull.Value, not null.
        /// </summary>
        public object GetDataSetFirst(string CmdString, string TableName)
        {
            try
            {
                Open();
                OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                MyDataAdapter.SelectCommand = new OleDbCommand(CmdString, cnn);
                DataSet DS = new DataSet();
                MyDataAdapter.Fill(DS, TableName);
                object FirstValue = null;

                // DS starts empty and Fill names its first table TableName, so Tables[0] and
                // Tables[TableName] reach the same rows.
                if (DS.Tables[0].Rows.Count > 0)
                {
                    FirstValue = DS.Tables[TableName].Rows[0][0];
                }

                Close();
                return FirstValue;
            }
            catch (Exception e)
            {
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:J001__返回数据结果笔数错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 虚拟DataSet资料集XML格式字串
        /// </summary>
        /// <param name="CmdString">命令字串</param>
        /// <returns>虚拟DataSet资料集XML格式字串</returns>
        public String GetDataSetXML(string CmdString, string TableName)
        {
            try
            {
                Open();
                OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                MyDataAdapter.SelectCommand = new OleDbCommand(CmdString, cnn);
                DataSet DS = new DataSet();
                MyDataAdapter.Fill(DS, TableName);
                // GetXml writes the data without schema: a root element named NewDataSet unless
                // the DataSet is renamed, and one element per row named after TableName.
                string XML = DS.GetXml();
                Close();
                return XML;
            }
            catch (Exception e)
            {
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1007__返回数据结果XML错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 打开资料库联机
        /// </summary>
        public void Open()
        {
            try
            {
                string cs = connectionString();
                // Each call creates a new connection and overwrites cnn without closing what it
                // held; a failure building the string or opening is rethrown as error 1002.
                cnn = new OleDbConnection(cs);
                cnn.Open();
            }
            catch (Exception e)
            {
                string MSSQL = e.Message;
                e = new Exception("错误描述:1002__打开资料库连结错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }

        /// <summary>
        /// 打开资料库联机
        /// </summary>
        public OleDbConnection OpenCnn()
        {
            // Same steps as Open but also returns the connection and reports failures as 1003; the
            // transaction methods use this form.
            try
            {
                string cs = connectionString();
                cnn = new OleDbConnection(cs);
                cnn.Open();
                return cnn;
            }
            catch (Exception e)
            {
                string MSSQL = e.Message;
                e = new Exception("错误描述:1003__打开资料库连结错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 若交易失败，则透过此方法回复交易前的资料状态回复交易前的资料状态(未测试)
        /// </summary>
        public void RollBackTran()
        {
            // Acts only after a command has failed, and then closes the connection; while blnTran
            // is true it does nothing.
            if (blnTran == false)
            {
                // The rollback undoes every ExecSQLForTransFix command run since StartTrans began
                // this transaction.
                mySqlTransaction.Rollback();
                Close();
            }
        }
        /// <summary>
        /// 开始资料库交易
        /// </summary>
        public void StartTrans()
        {
            // Opens a new connection and begins the transaction that ExecSQLForTransFix,
            // CommitTran and RollBackTran then use. A transaction from an earlier StartTrans that
            // was never ended is replaced here, not ended.
            cnn = OpenCnn();
            mySqlTransaction = cnn.BeginTransaction();
            SqlMyCommand.Connection = cnn;
            SqlMyCommand.Transaction = mySqlTransaction;//绑定交易
        }
        /// <summary>
        /// 将DataSet的资料回存回资料库
        /// </summary>
        /// <param name="DataSet1">资料集</param>
        /// <param name="TableName">资料表名称</param>
        public void SubmitDB(DataSet DataSet1, string TableName)
        {
            try
            {
                Open();
                OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                OleDbCommand MyCmd = cnn.CreateCommand();
                MyCmd.CommandText = GetCmdString(TableName);
                MyDataAdapter.SelectCommand = MyCmd;
                // cb is never read, but constructing it attaches the builder to the adapter, which
                // then gets its INSERT, UPDATE and DELETE commands from it. Without this line
                // Update fails for any changed row, and UPDATE and DELETE generation needs a
                // primary key or unique column in the table.
                OleDbCommandBuilder cb = new OleDbCommandBuilder(MyDataAdapter);
                // Update writes each row of DataSet1's TableName table according to its RowState
                // and then accepts the changes, so written rows become Unchanged.
                MyDataAdapter.Update(DataSet1, TableName);
                Close();
            }
            catch (Exception e)
            {
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1009__执行资料库命令错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }


    }
    /// <summary>
    /// 与SQLSERVER的交互
    /// </summary>
    public class SqlDataHelper
    {
        /// <summary>
        /// Same role as in the OleDb helper but holds a SqlConnection; Open and OpenCnn replace it
        /// on each call.
        /// </summary>
        public SqlConnection cnn;//资料库
        public static string CurrentDirectory = "";//全局变量，用于表示当前活动目录
        /// <summary>
        /// Transaction held between StartTrans and CommitTran or RollBackTran; ExecuteSQLForTans
        /// declares a local of the same name that hides this field there.
        /// </summary>
        private SqlTransaction mySqlTransaction;
        public bool blnTran = true;//資料庫交易是否成功true or false
        private System.Data.SqlClient.SqlCommand SqlMyCommand = new SqlCommand();
        /// <summary>
        /// 中断资料库连线并销毁资料库联机对象实体
        /// </summary>
        public void Close()
        {
            try
            {
                if (cnn != null) cnn.Close();
            }
            catch (Exception e)
            {
                string MSSQL = e.Message;
                e = new Exception("错误描述:1004__关闭资料库连结错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 资料库交易确认
        /// </summary>
        public void CommitTran()
        {
            if (blnTran == true)
            {
                mySqlTransaction.Commit();
                Close();//关闭
            }
        }
        /// <summary>
        /// 取得资料库联机字符串和联机用户的密码
        /// </summary>
        /// <returns>资料库联机字符串</returns>
        public string connectionString()
        {
            // If the configuration has no entry under that name, the indexer returns null and
            // reading ConnectionString throws, which is reported as error 1001.
            try
            {
                // The connection string named CET4 in the program's configuration file; unlike the
                // OleDb classes, this string does not use CurrentDirectory.
                return System.Configuration.ConfigurationManager.ConnectionStrings["CET4"].ConnectionString;
            }
            catch (Exception e)
            {
                string MSSQL = e.Message;
                e = new Exception("错误描述:1001__获得资料库连结字符串错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 执行连结事务资料库的SQL命令并判定是否成功
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public bool ExecSQLForTransFix(string strSQL)
        {
            try
            {
                SqlMyCommand.CommandText = strSQL;
                SqlMyCommand.ExecuteNonQuery();
                return blnTran;
            }
            catch (Exception e)
            {

                // Recording the failure in the field lets a caller that catches this exception
                // call both CommitTran and RollBackTran; only the one matching the flag acts.
                blnTran = false;
                string MSSQL = e.Message;
                e = new Exception("错误描述:1011__执行资料库命令错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 用于在资料库执行SQL命令
        /// </summary>
        /// <param name="CmdString">SQL命令</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteSQL(string CmdString)
        {
            try
            {
                Open();
                // SqlClient returns -1 from ExecuteNonQuery for statements other than INSERT,
                // UPDATE and DELETE, and also when SET NOCOUNT ON is in effect.
                int Ret = new SqlCommand(CmdString, cnn).ExecuteNonQuery();
                Close();
                return Ret;
            }
            catch (Exception e)
            {
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1008__执行资料库命令错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }

        /// <summary>
        /// Same batch-in-one-transaction behavior as the OleDb version: all statements commit
        /// together or are rolled back together, and the last statement's row count is returned.
        /// </summary>
        public int ExecuteSQLForTans(string[] ArySepCmdSql)
        {

            cnn = OpenCnn();
            // This local hides the field of the same name, so a transaction started by StartTrans
            // is neither used nor ended here, though cnn is replaced.
            SqlTransaction mySqlTransaction = cnn.BeginTransaction();
            SqlCommand mySqlCommand = new SqlCommand();
            mySqlCommand.Connection = cnn;
            mySqlCommand.Transaction = mySqlTransaction;
            int Ret = 0;
            try
            {
                for (int i = 0; i < ArySepCmdSql.Length; i++)
                {
                    mySqlCommand.CommandText = ArySepCmdSql[i].ToString();
                    Ret = mySqlCommand.ExecuteNonQuery();
                }
                mySqlTransaction.Commit();
                Close();
                return Ret;
            }
            catch (Exception e)
            {
                // If the rollback itself throws, that exception reaches the caller instead of the
                // wrapped 1010 error.
                mySqlTransaction.Rollback();
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1010__执行资料库命令错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        public string GetCmdString(string TableName)
        {
            return "select * from " + TableName;
        }
        /// <summary>
        /// 虚拟资料集
        /// </summary>
        /// <param name="CmdString">命令字串</param>
        /// <returns>虚拟资料集</returns>
        public DataSet GetDataSet(string CmdString, string TableName)
        {
            try
            {
                Open();
                SqlDataAdapter MyDataAdapter = new SqlDataAdapter();
                MyDataAdapter.SelectCommand = new SqlCommand(CmdString, cnn);
                DataSet DS = new DataSet();
                MyDataAdapter.Fill(DS, TableName);   //更新数据集中的一个表    
                Close();
                return DS;
            }
            catch (Exception e)
            {
                if (cnn != null)
                    cnn.Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1005__返回数据结果集错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }

        /// <summary>
        /// 虚拟DataSet資料表计数
        /// </summary>
        /// <param name="CmdString">命令字串</param>
        /// <param name="TableName">资料表名称</param>
        /// <param name="CName">资料栏位名称</param>
        /// <returns>虚拟DataSet資料表计数</returns>
        public int GetDataSetCount(string CmdString, string TableName, string CName)
        {
            try
            {
                Open();
                SqlDataAdapter MyDataAdapter = new SqlDataAdapter();
                MyDataAdapter.SelectCommand = new SqlCommand(CmdString, cnn);
                DataSet DS = new DataSet();
                MyDataAdapter.Fill(DS, TableName);
                // Typical use is a query such as select count(*) as N with CName "N": a count of 7
                // becomes "7" and then 7.
                int Count = Convert.ToInt32(DS.Tables[TableName].Rows[0][CName].ToString());
                Close();
                return Count;
            }
            catch (Exception e)
            {
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1006__返回数据结果笔数错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        public object GetDataSetFirst(string CmdString, string TableName)
        {
            try
            {
                Open();
                SqlDataAdapter MyDataAdapter = new SqlDataAdapter();
                MyDataAdapter.SelectCommand = new SqlCommand(CmdString, cnn);
                DataSet DS = new DataSet();
                MyDataAdapter.Fill(DS, TableName);
                object FirstValue = null;

                // The DataSet is new, so the first table is the one Fill created under TableName.
                if (DS.Tables[0].Rows.Count > 0)
                {
                    FirstValue = DS.Tables[TableName].Rows[0][0];
                }

                Close();
                return FirstValue;
            }
            catch (Exception e)
            {
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:J001__返回数据结果笔数错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 虚拟DataSet资料集XML格式字串
        /// </summary>
        /// <param name="CmdString">命令字串</param>
        /// <returns>虚拟DataSet资料集XML格式字串</returns>
        public String GetDataSetXML(string CmdString, string TableName)
        {
            try
            {
                Open();
                SqlDataAdapter MyDataAdapter = new SqlDataAdapter();
                MyDataAdapter.SelectCommand = new SqlCommand(CmdString, cnn);
                DataSet DS = new DataSet();
                MyDataAdapter.Fill(DS, TableName);
                // Only row values are written; column types are not, so a reader must know the
                // schema to rebuild typed data.
                string XML = DS.GetXml();
                Close();
                return XML;
            }
            catch (Exception e)
            {
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1007__返回数据结果XML错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 打开资料库联机
        /// </summary>
        public void Open()
        {
            try
            {
                string cs = connectionString();
                // A new SqlConnection per call; with SqlClient's default pooling, Close returns
                // the physical connection to the pool rather than ending it.
                cnn = new SqlConnection(cs);
                cnn.Open();
            }
            catch (Exception e)
            {
                string MSSQL = e.Message;
                e = new Exception("错误描述:1002__打开资料库连结错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }

        /// <summary>
        /// 打开资料库联机
        /// </summary>
        public SqlConnection OpenCnn()
        {
            try
            {
                // The opened connection is both stored in cnn and returned; ExecuteSQLForTans and
                // StartTrans assign it back to cnn, which is the same object.
                string cs = connectionString();
                cnn = new SqlConnection(cs);
                cnn.Open();
                return cnn;
            }
            catch (Exception e)
            {
                string MSSQL = e.Message;
                e = new Exception("错误描述:1003__打开资料库连结错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 若交易失败，则透过此方法回复交易前的资料状态回复交易前的资料状态
        /// </summary>
        public void RollBackTran()
        {
            if (blnTran == false)
            {
                // Reached only after an ExecSQLForTransFix failure; the rollback undoes every
                // command since StartTrans, and the connection is then closed.
                mySqlTransaction.Rollback();
                Close();
            }
        }
        /// <summary>
        /// 开始资料库交易
        /// </summary>
        public void StartTrans()
        {
            // Binding connection and transaction to the shared command is what lets
            // ExecSQLForTransFix run without opening anything itself.
            cnn = OpenCnn();
            mySqlTransaction = cnn.BeginTransaction();
            SqlMyCommand.Connection = cnn;
            SqlMyCommand.Transaction = mySqlTransaction;//绑定交易
        }
        /// <summary>
        /// 将DataSet的资料回存回资料库
        /// </summary>
        /// <param name="DataSet1">资料集</param>
        /// <param name="TableName">资料表名称</param>
        public void SubmitDB(DataSet DataSet1, string TableName)
        {
            try
            {
                Open();
                SqlDataAdapter MyDataAdapter = new SqlDataAdapter();
                SqlCommand MyCmd = cnn.CreateCommand();
                MyCmd.CommandText = GetCmdString(TableName);
                MyDataAdapter.SelectCommand = MyCmd;
                SqlCommandBuilder cb = new SqlCommandBuilder(MyDataAdapter);
                // Rows whose RowState is Unchanged are skipped; a DataSet without a table named
                // TableName makes Update throw, reported as error 1009.
                MyDataAdapter.Update(DataSet1, TableName);
                Close();
            }
            catch (Exception e)
            {
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1009__执行资料库命令错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
    }
}
namespace DataHelper
{
    /// <summary>
    /// 此类用于OleDb数据库相关操作!提供主机打开数据库!
    /// </summary>
    public class DataHelper_To
    {
        /// <summary>
        /// Same connection field as in DataHelper, but for a helper whose connection string points
        /// at Exam.mdb.
        /// </summary>
        public OleDbConnection cnn;//资料库
        /// <summary>
        /// A separate static from DataHelper.CurrentDirectory: setting one does not change the
        /// other, so both must be set when the files are not in the working directory.
        /// </summary>
        public static string CurrentDirectory = "";//全局变量，用于表示当前活动目录
        private OleDbTransaction mySqlTransaction;
        public bool blnTran = true;//資料庫交易是否成功true or false
        private System.Data.OleDb.OleDbCommand SqlMyCommand = new OleDbCommand();
        /// <summary>
        /// 中断资料库连线并销毁资料库联机对象实体
        /// </summary>
        public void Close()
        {
            try
            {
                if (cnn != null) cnn.Close();
            }
            catch (Exception e)
            {
                string MSSQL = e.Message;
                e = new Exception("错误描述:1004__关闭资料库连结错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 资料库交易确认
        /// </summary>
        public void CommitTran()
        {
            // Depends on StartTrans having run on this instance, since mySqlTransaction is
            // otherwise null.
            if (blnTran == true)
            {
                mySqlTransaction.Commit();
                Close();//关闭
            }
        }
        /// <summary>
        /// 取得资料库联机字符串和联机用户的密码
        /// </summary>
        /// <returns>资料库联机字符串</returns>
        public string connectionString()
        {
            try
            {
                // Example: with CurrentDirectory set to D:\Data the data source is
                // D:\Data\Exam.mdb; an unset value is replaced by the working directory once.
                if (CurrentDirectory == "") CurrentDirectory = System.IO.Directory.GetCurrentDirectory();
                return "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=;User ID=Admin;Data Source=" + CurrentDirectory + @"\Exam.mdb";
            }
            catch (Exception e)
            {
                string MSSQL = e.Message;
                e = new Exception("错误描述:1001__获得资料库连结字符串错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 执行连结事务资料库的SQL命令并判定是否成功
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public bool ExecSQLForTransFix(string strSQL)
        {
            try
            {
                // StartTrans must have run first, otherwise the shared command has no connection
                // and ExecuteNonQuery throws, which is reported as 1011 and also clears blnTran.
                SqlMyCommand.CommandText = strSQL;
                SqlMyCommand.ExecuteNonQuery();
                return blnTran;
            }
            catch (Exception e)
            {

                blnTran = false;
                string MSSQL = e.Message;
                e = new Exception("错误描述:1011__执行资料库命令错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 用于在资料库执行SQL命令
        /// </summary>
        /// <param name="CmdString">SQL命令</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteSQL(string CmdString)
        {
            try
            {
                Open();
                // Each call opens and closes its own connection, so several calls are not atomic
                // together; ExecuteSQLForTans or the StartTrans path groups statements.
                int Ret = new OleDbCommand(CmdString, cnn).ExecuteNonQuery();
                Close();
                return Ret;
            }
            catch (Exception e)
            {
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1008__执行资料库命令错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }

        /// <summary>
        /// Commands run one after another on one command object with only the text changing; the
        /// result is the affected-row count of the final command.
        /// </summary>
        public int ExecuteSQLForTans(string[] ArySepCmdSql)
        {

            cnn = OpenCnn();
            OleDbTransaction myOleDbTransaction = cnn.BeginTransaction();
            OleDbCommand mySqlCommand = new OleDbCommand();
            mySqlCommand.Connection = cnn;
            mySqlCommand.Transaction = myOleDbTransaction;
            int Ret = 0;
            try
            {
                for (int i = 0; i < ArySepCmdSql.Length; i++)
                {
                    mySqlCommand.CommandText = ArySepCmdSql[i].ToString();
                    Ret = mySqlCommand.ExecuteNonQuery();
                }
                myOleDbTransaction.Commit();
                Close();
                return Ret;
            }
            catch (Exception e)
            {
                myOleDbTransaction.Rollback();
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1010__执行资料库命令错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        public string GetCmdString(string TableName)
        {
            return "select * from " + TableName;
        }
        /// <summary>
        /// 虚拟资料集
        /// </summary>
        /// <param name="CmdString">命令字串</param>
        /// <returns>虚拟资料集</returns>
        public DataSet GetDataSet(string CmdString, string TableName)
        {
            try
            {
                Open();
                OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                MyDataAdapter.SelectCommand = new OleDbCommand(CmdString, cnn);
                DataSet DS = new DataSet();
                // Fill leaves an already open connection open, which is why Close follows.
                MyDataAdapter.Fill(DS, TableName);
                Close();
                return DS;
            }
            catch (Exception e)
            {
                if (cnn != null) cnn.Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1005__返回数据结果集错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }

        /// <summary>
        /// 虚拟DataSet資料表计数
        /// </summary>
        /// <param name="CmdString">命令字串</param>
        /// <param name="TableName">资料表名称</param>
        /// <param name="CName">资料栏位名称</param>
        /// <returns>虚拟DataSet資料表计数</returns>
        public int GetDataSetCount(string CmdString, string TableName, string CName)
        {
            try
            {
                Open();
                OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                MyDataAdapter.SelectCommand = new OleDbCommand(CmdString, cnn);
                DataSet DS = new DataSet();
                MyDataAdapter.Fill(DS, TableName);
                // Only the first row is read; any further rows returned by the query are ignored.
                int Count = Convert.ToInt32(DS.Tables[TableName].Rows[0][CName].ToString());
                Close();
                return Count;
            }
            catch (Exception e)
            {
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1006__返回数据结果笔数错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        public object GetDataSetFirst(string CmdString, string TableName)
        {
            try
            {
                Open();
                OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                MyDataAdapter.SelectCommand = new OleDbCommand(CmdString, cnn);
                DataSet DS = new DataSet();
                MyDataAdapter.Fill(DS, TableName);
                object FirstValue = null;

                // An empty result keeps FirstValue null, so null means no row while DBNull.Value
                // means a row whose first column is NULL.
                if (DS.Tables[0].Rows.Count > 0)
                {
                    FirstValue = DS.Tables[TableName].Rows[0][0];
                }

                Close();
                return FirstValue;
            }
            catch (Exception e)
            {
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:J001__返回数据结果笔数错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 虚拟DataSet资料集XML格式字串
        /// </summary>
        /// <param name="CmdString">命令字串</param>
        /// <returns>虚拟DataSet资料集XML格式字串</returns>
        public String GetDataSetXML(string CmdString, string TableName)
        {
            try
            {
                Open();
                OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                MyDataAdapter.SelectCommand = new OleDbCommand(CmdString, cnn);
                DataSet DS = new DataSet();
                MyDataAdapter.Fill(DS, TableName);
                // Columns holding NULL are left out of a row's XML element rather than written
                // empty.
                string XML = DS.GetXml();
                Close();
                return XML;
            }
            catch (Exception e)
            {
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1007__返回数据结果XML错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 打开资料库联机
        /// </summary>
        public void Open()
        {
            try
            {
                // If the constructor throws, cnn keeps its previous value; if Open throws, cnn
                // holds the new unopened connection.
                string cs = connectionString();
                cnn = new OleDbConnection(cs);
                cnn.Open();
            }
            catch (Exception e)
            {
                string MSSQL = e.Message;
                e = new Exception("错误描述:1002__打开资料库连结错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }

        /// <summary>
        /// 打开资料库联机
        /// </summary>
        public OleDbConnection OpenCnn()
        {
            try
            {
                string cs = connectionString();
                cnn = new OleDbConnection(cs);
                cnn.Open();
                return cnn;
            }
            catch (Exception e)
            {
                string MSSQL = e.Message;
                e = new Exception("错误描述:1003__打开资料库连结错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }
        /// <summary>
        /// 若交易失败，则透过此方法回复交易前的资料状态回复交易前的资料状态(未测试)
        /// </summary>
        public void RollBackTran()
        {
            if (blnTran == false)
            {
                // Only a transaction begun by StartTrans is rolled back here; the batch
                // transaction of ExecuteSQLForTans is local and handled there.
                mySqlTransaction.Rollback();
                Close();
            }
        }
        /// <summary>
        /// 开始资料库交易
        /// </summary>
        public void StartTrans()
        {
            // OpenCnn has already stored the connection in cnn, so this assignment sets the same
            // object again.
            cnn = OpenCnn();
            mySqlTransaction = cnn.BeginTransaction();
            SqlMyCommand.Connection = cnn;
            SqlMyCommand.Transaction = mySqlTransaction;//绑定交易
        }
        /// <summary>
        /// 将DataSet的资料回存回资料库
        /// </summary>
        /// <param name="DataSet1">资料集</param>
        /// <param name="TableName">资料表名称</param>
        public void SubmitDB(DataSet DataSet1, string TableName)
        {
            try
            {
                Open();
                OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter();
                OleDbCommand MyCmd = cnn.CreateCommand();
                MyCmd.CommandText = GetCmdString(TableName);
                MyDataAdapter.SelectCommand = MyCmd;
                // Needed even though cb is never read: constructing it hooks the adapter so Update
                // receives generated commands.
                OleDbCommandBuilder cb = new OleDbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Update(DataSet1, TableName);
                Close();
            }
            catch (Exception e)
            {
                Close();
                string MSSQL = e.Message;
                e = new Exception("错误描述:1009__执行资料库命令错误!!" + "系统错误信息:" + MSSQL);
                throw e;
            }
        }


    }
}
