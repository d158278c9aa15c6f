// Part of the SQL Server stand-in: maps what SQLite reads differently from SQL Server, and no more.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SqlServer
{
    internal static class TSql
    {
        private static readonly Regex Literal = new Regex("('(?:[^']|'')*')");

        private static readonly Regex Identity = new Regex(@"\bint\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)", RegexOptions.IgnoreCase);

        private static readonly Regex SetOption = new Regex(@"\bset\s+\w+\s+(on|off)\b", RegexOptions.IgnoreCase);

        /// <summary>
        /// The statements of a batch: split at each semicolon outside a string literal, and before each
        /// SET option (SqlClient puts SET FMTONLY OFF right after a select), blank ones left out.
        /// </summary>
        public static List<string> Split(string batch)
        {
            List<string> statements = new List<string> { "" };
            string[] parts = Literal.Split(batch);
            for (int i = 0; i < parts.Length; i++)
            {
                string[] pieces = i % 2 == 0 ? SetOption.Replace(parts[i], ";$0").Split(';') : new string[] { parts[i] };
                statements[statements.Count - 1] += pieces[0];
                for (int j = 1; j < pieces.Length; j++)
                {
                    statements.Add(pieces[j]);
                }
            }
            return statements.FindAll(s => s.Trim().Length > 0);
        }

        /// <summary>
        /// Outside string literals: a column declared int identity(1,1) becomes integer, which SQLite
        /// numbers itself when it is the primary key; a binary + with a string literal on either side
        /// becomes ||, SQLite's concatenation.
        /// </summary>
        public static string Translate(string statement)
        {
            string[] parts = Literal.Split(statement);
            for (int i = 0; i < parts.Length; i += 2)
            {
                string code = Identity.Replace(parts[i], "integer");
                if (i + 1 < parts.Length)
                {
                    code = Regex.Replace(code, @"(?<=[\w\)\]]\s*)\+(?=\s*$)", "||");
                }
                if (i > 0)
                {
                    code = Regex.Replace(code, @"^(\s*)\+", "$1||");
                }
                parts[i] = code;
            }
            return string.Concat(parts);
        }

        /// <summary>
        /// The first word of a statement, in lower case: select, insert, set ...
        /// </summary>
        public static string Verb(string statement)
        {
            Match m = Regex.Match(statement, @"^\s*(?:--[^\n]*\n\s*)*(\w+)");
            return m.Success ? m.Groups[1].Value.ToLowerInvariant() : "";
        }
    }
}
