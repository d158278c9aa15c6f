// Stand-in for Microsoft SQL Server, the server that DataHelper.SqlDataHelper talks to through
// System.Data.SqlClient. It listens on 127.0.0.1 (port 1433 unless the first argument names
// another), speaks the part of TDS that SqlClient uses, and hands every statement to SQLite
// through Microsoft.Data.Sqlite. It accepts any user name and password.
//
// Usage: SqlServer.exe [port] [database file]; the database file (CET4.db beside the program by
// default) is created from CET4.sql when it does not exist yet.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            SQLitePCL.raw.SetProvider(new SQLitePCL.SQLite3Provider_e_sqlite3());
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            string dbFile = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CET4.db"));
            if (!File.Exists(dbFile))
            {
                CreateDatabase(dbFile, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CET4.sql"));
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + port + ", database " + dbFile + "; any user and password is accepted.");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread session = new Thread(new TdsSession(client, dbFile).Run);
                session.IsBackground = true;
                session.Start();
            }
        }

        /// <summary>
        /// Runs the T-SQL script, statement by statement, through the same translation as the
        /// statements that clients send.
        /// </summary>
        private static void CreateDatabase(string dbFile, string script)
        {
            using (SqliteConnection db = new SqliteConnection("Data Source=" + dbFile))
            {
                db.Open();
                using (SqliteTransaction tran = db.BeginTransaction())
                {
                    foreach (string statement in TSql.Split(File.ReadAllText(script)))
                    {
                        SqliteCommand cmd = new SqliteCommand(TSql.Translate(statement), db, tran);
                        cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                }
            }
            Console.WriteLine("Created " + dbFile + " from " + script);
        }
    }
}
