/*
 * Reads and writes the css, log and slice tables of a SQLite database through small adapter
 * classes. Each adapter call opens its own connection from the SQLiteConnectionString setting. It
 * runs one statement through TableAdapterBase.Execute, with its values bound as @p0, @p1 and so on
 * in argument order, and closes the connection before returning. Writes return the reader's
 * affected-row count, and GetLogByType copies the matching log rows into a logDataTable.
 */
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CssGaga
{
    /// <summary>
    /// The rows of the log table that the report reads back.
    /// </summary>
    public partial class GagaDataSet
    {
        /// <summary>
        /// A plain list, so a query that matches no rows gives an empty table, not null.
        /// </summary>
        public class logDataTable : List<logRow>
        {
        }

        public class logRow
        {
            public string type;
            public string content;
        }
    }
}

namespace CssGaga.GagaDataSetTableAdapters
{
    /// <summary>
    /// Runs one statement on the SQLite database named by the SQLiteConnectionString setting.
    /// Values are always passed as parameters @p0, @p1, ...
    /// </summary>
    public abstract class TableAdapterBase
    {
        protected IDataReader Execute(SqliteConnection connection, string sql, params object[] values)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i.ToString(), values[i]);
            }
            return command.ExecuteReader();
        }

        protected int NonQuery(string sql, params object[] values)
        {
            using (SqliteConnection connection = new SqliteConnection(Properties.Settings.Default.SQLiteConnectionString))
            {
                connection.Open();
                // The reader is disposed before the connection closes, and RecordsAffected gives
                // the rows the INSERT or DELETE touched, for example 1 for a single insert.
                using (IDataReader reader = Execute(connection, sql, values))
                {
                    return reader.RecordsAffected;
                }
            }
        }
    }

    public class cssTableAdapter : TableAdapterBase
    {
        public int Insert(string file, string css)
        {
            return NonQuery("INSERT INTO css (file, css) VALUES (@p0, @p1)", file, css);
        }

        public int DeleteCssAll()
        {
            return NonQuery("DELETE FROM css");
        }
    }

    public class logTableAdapter : TableAdapterBase
    {
        public int Insert(string type, string content)
        {
            return NonQuery("INSERT INTO log (type, content) VALUES (@p0, @p1)", type, content);
        }

        public int DeleteLogAll()
        {
            return NonQuery("DELETE FROM log");
        }

        public GagaDataSet.logDataTable GetLogByType(string type)
        {
            GagaDataSet.logDataTable table = new GagaDataSet.logDataTable();
            using (SqliteConnection connection = new SqliteConnection(Properties.Settings.Default.SQLiteConnectionString))
            {
                connection.Open();
                // The two usings nest, so rows are read while the connection is still open; rows
                // come back ordered by rowid.
                using (IDataReader reader = Execute(connection, "SELECT type, content FROM log WHERE type = @p0 ORDER BY rowid", type))
                {
                    while (reader.Read())
                    {
                        GagaDataSet.logRow row = new GagaDataSet.logRow();
                        row.type = reader.GetString(0);
                        row.content = reader.GetString(1);
                        table.Add(row);
                    }
                }
            }
            return table;
        }
    }

    public class sliceTableAdapter : TableAdapterBase
    {
        public int Insert(string file, long width, long height)
        {
            return NonQuery("INSERT INTO slice (file, width, height) VALUES (@p0, @p1, @p2)", file, width, height);
        }

        public int DeleteSliceAll()
        {
            return NonQuery("DELETE FROM slice");
        }

        /// <summary>
        /// Removes every slice row for one file, which lets a caller replace that file's row by
        /// deleting it and then inserting a new one.
        /// </summary>
        public int DeleteByFile(string file)
        {
            return NonQuery("DELETE FROM slice WHERE file = @p0", file);
        }
    }
}
