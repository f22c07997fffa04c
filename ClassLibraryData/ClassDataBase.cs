/*
 * Opens SQLite database files for all data access. The file name comes from the Data source entry
 * of a connection string, and the cache connection string is redirected to the local merchant
 * database. Query, Execute and Scalar each open a new connection, bind arguments by position to
 * @p0, @p1 and so on, run one command and dispose everything before returning.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace ClassLibraryData
{
    /// <summary>
    /// 数据库访问：商户数据、帮助信息和缓存都是 SQLite 文件，连接字符串仍是原来 Jet 的写法，
    /// 这里只取其中的 Data source；交给缓存库的查询也读商户库。文件不存在时按内嵌的 Schema.sql 建库。
    /// 参数依次绑定到 @p0、@p1 ...
    /// </summary>
    public static class ClassDataBase
    {
        public static string GetFileName(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int i = part.IndexOf('=');
                // The key is matched case-insensitively after trimming. The value is trimmed and
                // its backslashes turned into forward slashes, so "Provider=x; Data Source =
                // a\b.db" gives "a/b.db".
                if (i > 0 && part.Substring(0, i).Trim().Equals("Data source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(i + 1).Trim().Replace('\\', '/');
            }
            // Reached when no part of the string has that key.
            throw new ArgumentException("连接字符串中没有数据库文件：" + connectionString);
        }

        public static SqliteConnection Open(string connectionString)
        {
            // 数据都在本地商户库中，不另存缓存库（SCB.MDB）的副本
            if (connectionString == ClassStaticData.LocalCacheConnectionString)
                connectionString = ClassStaticData.LocalConnectionString;
            string file = GetFileName(connectionString);
            // Checked before Open, which creates a missing file, so the schema script runs only
            // for a file that did not already exist.
            bool isNew = !File.Exists(file);
            SqliteConnection conn = new SqliteConnection("Data Source=" + file + ";Version=3");
            conn.Open();
            if (isNew)
            {
                // The whole script runs as one command, so it can hold several statements.
                using (Stream s = typeof(ClassDataBase).Assembly.GetManifestResourceStream("Schema.sql"))
                using (StreamReader reader = new StreamReader(s))
                using (SqliteCommand cmd = new SqliteCommand(reader.ReadToEnd(), conn))
                    cmd.ExecuteNonQuery();
            }
            return conn;
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        public static DataSet Query(string connectionString, string sql, params object[] args)
        {
            using (SqliteConnection conn = Open(connectionString))
            using (SqliteCommand cmd = Command(conn, sql, args))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
            {
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
        }

        /// <summary>
        /// Returns the changed-row count, which MerchandiseListUpdate uses to detect an update that
        /// matched nothing. Multi-statement text, such as begin … commit batches, runs on this one
        /// connection.
        /// </summary>
        public static int Execute(string connectionString, string sql, params object[] args)
        {
            using (SqliteConnection conn = Open(connectionString))
            using (SqliteCommand cmd = Command(conn, sql, args))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns null when the query yields no row and DBNull when the first column is NULL.
        /// Callers such as GetMerchandiseState check for both.
        /// </summary>
        public static object Scalar(string connectionString, string sql, params object[] args)
        {
            using (SqliteConnection conn = Open(connectionString))
            using (SqliteCommand cmd = Command(conn, sql, args))
                return cmd.ExecuteScalar();
        }
    }
}
