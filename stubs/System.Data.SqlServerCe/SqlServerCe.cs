// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which is Windows-native code that
// nothing served here runs. It holds only the members that LanveRo's DBService calls and hands the
// work to SQLite through Mono.Data.Sqlite: the file named by DataSource in the connection string is
// the database. It neither encrypts the file nor checks the password.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Only Immediate is defined in this stub, and Commit ignores the mode it is given. SQL Server
    /// Compact's CommitMode also has Deferred.
    /// </summary>
    public enum CommitMode
    {
        Immediate
    }

    public class SqlCeException : DbException
    {
        public SqlCeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Runs an SQLite call and turns its failure into SqlCeException, as the engine reports it.
        /// </summary>
        internal static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }

        /// <summary>
        /// The file named by DataSource; the other keys of the connection string are not used.
        /// </summary>
        internal static string DataSource(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            return (string)builder["DataSource"];
        }
    }

    public class SqlCeEngine : IDisposable
    {
        private string fileName;

        public SqlCeEngine(string connectionString)
        {
            fileName = SqlCeException.DataSource(connectionString);
        }

        public void CreateDatabase()
        {
            if (File.Exists(fileName))
            {
                throw new SqlCeException("The database file already exists: " + fileName, null);
            }
            SqlCeException.Run(() => { SqliteConnection.CreateFile(fileName); return 0; });
        }

        /// <summary>
        /// The engine holds nothing open between calls.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// In this stub the connection is neither a DbConnection nor IDisposable, unlike SQL Server
    /// Compact's class, which derives from DbConnection. It must therefore be closed by calling
    /// Close, not by a using block.
    /// </summary>
    public class SqlCeConnection
    {
        internal SqliteConnection connection;

        public SqlCeConnection(string connectionString)
        {
            connection = new SqliteConnection("Data Source=" + SqlCeException.DataSource(connectionString));
        }

        public ConnectionState State
        {
            get { return connection.State; }
        }

        public void Open()
        {
            SqlCeException.Run(() => { connection.Open(); return 0; });
        }

        /// <summary>
        /// Closing rolls back what is not committed.
        /// </summary>
        public void Close()
        {
            connection.Close();
        }

        public SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(SqlCeException.Run(() => connection.BeginTransaction()));
        }
    }

    public class SqlCeTransaction : IDisposable
    {
        private SqliteTransaction transaction;
        private bool committed;

        internal SqlCeTransaction(SqliteTransaction transaction)
        {
            this.transaction = transaction;
        }

        /// <summary>
        /// SQLite writes a change to disk when it commits, which is what CommitMode.Immediate asks.
        /// </summary>
        public void Commit(CommitMode mode)
        {
            SqlCeException.Run(() => { transaction.Commit(); return 0; });
            committed = true;
        }

        /// <summary>
        /// Rolls back what was not committed.
        /// </summary>
        public void Dispose()
        {
            if (!committed)
            {
                SqlCeException.Run(() => { transaction.Rollback(); return 0; });
            }
            transaction.Dispose();
        }
    }

    public class SqlCeParameter
    {
        private SqliteParameter parameter;

        internal SqlCeParameter(SqliteParameter parameter)
        {
            this.parameter = parameter;
        }

        public object Value
        {
            get { return parameter.Value; }
            set { parameter.Value = value; }
        }
    }

    public class SqlCeParameterCollection
    {
        private SqliteParameterCollection parameters;

        internal SqlCeParameterCollection(SqliteParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>
        /// SQLite keeps the type of each value it is given, so the SqlDbType is not passed on.
        /// </summary>
        public SqlCeParameter Add(string parameterName, SqlDbType type)
        {
            SqliteParameter parameter = new SqliteParameter(parameterName);
            parameters.Add(parameter);
            return new SqlCeParameter(parameter);
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            return new SqlCeParameter(parameters.AddWithValue(parameterName, value));
        }
    }

    /// <summary>
    /// This command does not derive from DbCommand, unlike the library's SqlCeCommand. It has only
    /// the members shown, and its parameter values are bound by SQLite.
    /// </summary>
    public class SqlCeCommand : IDisposable
    {
        private SqliteCommand command;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            command = new SqliteCommand(commandText, connection.connection);
            Parameters = new SqlCeParameterCollection(command.Parameters);
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        public CommandType CommandType
        {
            get { return command.CommandType; }
            set { command.CommandType = value; }
        }

        public int ExecuteNonQuery()
        {
            return SqlCeException.Run(() => command.ExecuteNonQuery());
        }

        /// <summary>
        /// The rows are read into memory, so the reader stays readable after the transaction has
        /// committed and the command has been disposed.
        /// </summary>
        public SqlCeDataReader ExecuteReader()
        {
            return SqlCeException.Run(() =>
            {
                DataTable table = new DataTable();
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                    }
                    object[] values = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                }
                return new SqlCeDataReader(table.CreateDataReader());
            });
        }

        public void Dispose()
        {
            command.Dispose();
        }
    }

    /// <summary>
    /// A reader over rows held in memory.
    /// </summary>
    public class SqlCeDataReader : DbDataReader
    {
        private DataTableReader rows;

        internal SqlCeDataReader(DataTableReader rows)
        {
            this.rows = rows;
        }

        public override object this[int ordinal] { get { return rows[ordinal]; } }
        public override object this[string name] { get { return rows[name]; } }
        public override int Depth { get { return rows.Depth; } }
        public override int FieldCount { get { return rows.FieldCount; } }
        public override bool HasRows { get { return rows.HasRows; } }
        public override bool IsClosed { get { return rows.IsClosed; } }
        public override int RecordsAffected { get { return rows.RecordsAffected; } }

        public override bool GetBoolean(int ordinal) { return rows.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return rows.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return rows.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return rows.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return rows.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return rows.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return rows.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return rows.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return rows.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return rows.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return rows.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return rows.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return rows.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return rows.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return rows.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return rows.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return rows.GetName(ordinal); }
        public override int GetOrdinal(string name) { return rows.GetOrdinal(name); }
        public override string GetString(int ordinal) { return rows.GetString(ordinal); }
        public override object GetValue(int ordinal) { return rows.GetValue(ordinal); }
        public override int GetValues(object[] values) { return rows.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return rows.IsDBNull(ordinal); }
        public override bool NextResult() { return rows.NextResult(); }
        public override bool Read() { return rows.Read(); }
        public override void Close() { rows.Close(); }
    }
}
