/*
 * Wraps one SQLite database file behind short-lived connections. Each of execute, scalar, query
 * and transaction opens its own connection through open and closes it before returning. open also
 * creates the file's folder and, the first time on each DB instance, runs the embedded schema.sql
 * script on that connection under a lock on the instance. prepare binds values by position as @p0,
 * @p1 and so on. It is public so that code inside transaction can build commands on the
 * transaction's connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;
using RalraRex.Utilities;

namespace RalraRex.DatabaseV2
{
    /// <summary>One SQLite database file; its schema (schema.sql) is made on first use. Values are
    /// passed as parameters @p0, @p1, ... in their order.</summary>
    public class DB
    {
        private static DB _globalDb;
        /// <summary>
        /// Set once schema.sql has run for this instance; later calls to open skip the script.
        /// </summary>
        private bool _schemaReady;

        public DB(string path)
        {
            this.path = path;
        }

        public string path { get; private set; }

        /// <summary>The program's database: config/RalraRex.db beside the program.</summary>
        public static DB globalDb
        {
            get
            {
                // Created on the first read and then reused for the rest of the process.
                if (_globalDb == null)
                    _globalDb = new DB(Path.Combine(SystemInfo.getAppPath(), "config", "RalraRex.db"));
                return _globalDb;
            }
        }

        public SqliteConnection open()
        {
            // The folder is created first because SQLite creates a missing database file but not
            // missing folders.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            SqliteConnection connection = new SqliteConnection("Data Source=" + path + ";Version=3;Default Timeout=30");
            connection.Open();
            // The lock makes concurrent first opens run the schema script only once. Connections
            // are opened outside the lock, so only the script itself runs one at a time.
            lock (this)
            {
                if (!_schemaReady)
                {
                    using (Stream stream = typeof(DB).Assembly.GetManifestResourceStream("RalraRex.DatabaseV2.schema.sql"))
                    using (StreamReader reader = new StreamReader(stream))
                    using (SqliteCommand command = new SqliteCommand(reader.ReadToEnd(), connection))
                        command.ExecuteNonQuery();
                    _schemaReady = true;
                }
            }
            return connection;
        }

        public int execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = open())
            using (SqliteCommand command = prepare(connection, sql, values))
                return command.ExecuteNonQuery();
        }

        public object scalar(string sql, params object[] values)
        {
            using (SqliteConnection connection = open())
            using (SqliteCommand command = prepare(connection, sql, values))
            {
                object value = command.ExecuteScalar();
                // A NULL column value comes back as null rather than DBNull. A query with no rows
                // also gives null from ExecuteScalar.
                return value is DBNull ? null : value;
            }
        }

        public List<object[]> query(string sql, params object[] values)
        {
            List<object[]> rows = new List<object[]>();
            using (SqliteConnection connection = open())
            using (SqliteCommand command = prepare(connection, sql, values))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                // All rows are copied into arrays before the reader and connection close, so the
                // result stays usable afterwards. Each array holds the columns in SELECT order.
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>Runs every statement in one transaction.</summary>
        public void transaction(Action<SqliteConnection> work)
        {
            using (SqliteConnection connection = open())
            using (SqliteTransaction transaction = connection.BeginTransaction())
            {
                // If work throws, Commit is skipped and the transaction is disposed uncommitted,
                // so none of its statements are kept.
                work(connection);
                transaction.Commit();
            }
        }

        public static SqliteCommand prepare(SqliteConnection connection, string sql, params object[] values)
        {
            SqliteCommand command = new SqliteCommand(sql, connection);
            // Values bind by position: prepare(c, "... WHERE a = @p0 AND b = @p1", x, y) gives @p0
            // = x and @p1 = y. The command is returned undisposed, for the caller to dispose.
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            return command;
        }
    }
}
