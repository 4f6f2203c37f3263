/*
 * Opens, or creates, one password-protected SQL Server Compact file and builds SQL text from
 * table, column and value arguments for inserts, updates, selects and free-form scripts. The
 * constructor creates the file when it is missing and marks the object as new. Each insert,
 * update, select, create-table and execute method ends in SqlCommand. SqlCommand holds one lock,
 * uses the shared connection from GetConnection or a temporary one for another connection string,
 * and runs the command in its own transaction. String values are written into the text with
 * doubled single quotes; other update values and all insert values are bound as @ parameters
 * listed as DBColumnValue items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Reflection;
using System.Data;
using SelriTor;
using log4net;
using System.IO;
using AlvoLiaSetting;


namespace LanveRo
{
    /// <summary>
    /// Wraps one password-protected SQL Server Compact file under AlvoLiaConfig.dbDirectory and
    /// runs every command on it through one shared connection, one command at a time.
    /// </summary>
    public class DBService
    {
        /// <summary>
        /// Set only in the constructor, once both arguments have passed validation. While it is
        /// false, GetConnection returns null and CloseDatabase and DeleteDatabase do nothing.
        /// </summary>
        private bool correctlyInitialized;
        /// <summary>
        /// Represents the current database is a new database.
        /// </summary>
        private bool isNew;

        /// <summary>
        /// The name and password are stored before any file access, because IsDbExisting and
        /// CreateDatabase read them. If the file is missing it is created here; an existing file is
        /// left untouched and isNew stays false. No connection is opened until the first command
        /// runs.
        /// </summary>
        public DBService(string dbName, string dbPassword)
        {
            if (string.IsNullOrEmpty(dbName))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "dbName cannot be blank.");
            }
            if (string.IsNullOrEmpty(dbPassword))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "dbPassword cannot be blank.");
            }

            dataBaseName = dbName;
            dataBasePassword = dbPassword;

            if (dbName != null && dbName.Length > 0 && dbPassword != null && dbPassword.Length > 0)
            {
                correctlyInitialized = true;

                //Check if the database file already exists.
                if (!IsDbExisting())
                {
                    CreateDatabase();
                    isNew = true;
                }
                
            }
        }

        public bool IsNew
        {
            get { return isNew; }
        }


        /// <summary>
        /// build the connection string from the current directory
        /// </summary>
        /// <returns>string</returns>
        public string ConnectionString()
        {
            // SqlCommand compares other connection strings with this text to decide when to use
            // the shared connection. Flush Interval=1 flushes committed work to disk about once a
            // second, and Default Lock Timeout=10000 waits up to ten seconds (the value is in
            // milliseconds) for a lock.
            string connect = String.Format(@"DataSource={0}; Password={1}; SSCE:Flush Interval=1; SSCE:Default Lock Timeout=10000;",Path.Combine(AlvoLiaConfig.dbDirectory,dataBaseName),dataBasePassword);
            
            return connect;
        }

        public void CreateTable(string sqlTable)
        {
            if (string.IsNullOrEmpty(sqlTable))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "sqlTable cannot be blank.");
            }
            try
            {
                // Runs as a non-query write on the shared connection with no parameters. Any
                // failure, including the engine rejecting the DDL, is logged and wrapped as
                // GENERAL_SYSTEM_ERROR.
                SqlCommand(sqlTable, true, false, null, null);
            }
            catch (Exception ex)
            {
                logger.Error("Error Creating Table.",ex);
                throw new DBServiceException(DBServiceException.GENERAL_SYSTEM_ERROR, "Create table failed", ex);
            }
        }

        public void CreateDatabase()
        {
            try
            {
                //Check if the directory exists before we attempt to create the database
                if (Directory.Exists(AlvoLiaConfig.dbDirectory) == false) {
                    Directory.CreateDirectory(AlvoLiaConfig.dbDirectory);
                }

                // This string sets the encryption mode, which is fixed when the file is created.
                // Later connection strings carry only the path and password. The engine is
                // disposed right after CreateDatabase, so no connection stays open from here.
                String connect = String.Format(@"DataSource={0}; Password={1}; Encryption Mode=PPC2003 Compatibility;", Path.Combine(AlvoLiaConfig.dbDirectory,dataBaseName), dataBasePassword);
                using (SqlCeEngine en = new SqlCeEngine(connect))
                {
                    en.CreateDatabase();
                }
            }
            catch (SqlCeException se)
            {
                logger.Error("Create database failed(SqlCeException)", se);
                throw new DBServiceException(DBServiceException.GENERAL_SYSTEM_ERROR, "Create Database failed", se);
            }
            catch (Exception e)
            {
                logger.Error("Create database failed(Exception)", e);
                throw new DBServiceException(DBServiceException.GENERAL_SYSTEM_ERROR, "Create Database failed", e);
            }
        }

        public void Insert(string tableName, IList<DBColumnValue> values)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "tableName cannot be blank.");
            }
            // A null list and an empty list are both rejected, because an insert needs at least
            // one column and one parameter.
            if (values == null || (values != null && values.Count < 1))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "values cannot be null or empty.");
            }

            try
            {
                // For table T with columns A and B, this builds "insert into T(A,B)
                // values(@A,@B)". SqlCommand then binds each item as @ plus its ColumnName, so the
                // placeholders always match the bound names. Table and column names go into the
                // text as given, without quoting.
                string sqlinsert = string.Format("insert into {0}", tableName);
                string[] columns = new string[values.Count];
                string[] valueinsert = new string[values.Count];
                for (int i = 0; i < values.Count; i++)
                {
                    columns[i] = values[i].ColumnName;
                    valueinsert[i] = '@' + values[i].ColumnName;
                }
                string s_columns = string.Join(",", columns);
                string s_values = string.Join(",", valueinsert);
                sqlinsert = sqlinsert + '(' + s_columns + ") values(" + s_values + ')';

                //  insert data
                SqlCommand(sqlinsert, true, true, values, null);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message,ex);
                throw new DBServiceException(DBServiceException.GENERAL_SYSTEM_ERROR, "Insert to table failed", ex);
            }
        }
        

        /// <summary>
        /// Update a field of a row specified by its primary key.
        /// </summary>
        public int UpdatebyPK<T, K>(string table, string pkColumn, T pkValue, string columnToUpdate, K columnValue)
        {
            if (string.IsNullOrEmpty(table))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "table cannot be blank.");
            }
            if (string.IsNullOrEmpty(pkColumn))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "pkColumn cannot be blank.");
            }
            // Comparing ToString() with "" rejects empty strings, and also any key whose text form
            // is empty.
            if (pkValue == null || (pkValue != null && pkValue.ToString() == ""))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "pkValue cannot be null or blank.");
            }
            if (string.IsNullOrEmpty(columnToUpdate))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "columnToUpdate cannot be blank.");
            }
            if (columnValue == null || (columnValue != null && columnValue.ToString() == ""))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "columnValue cannot be null or blank.");
            }

            int uVal = -1;
            try
            {
                string sqlScript = "update {0} set {1}={2} where {3}={4}";
                // Strings are written into the SQL text with quotes, and each ' becomes ''. For
                // example O'Brien becomes 'O''Brien'. Other types are bound as parameters, so
                // dates, booleans and decimals keep their type whatever the culture.
                List<DBColumnValue> parameters = new List<DBColumnValue>();
                string updateScript = string.Format(sqlScript, table, columnToUpdate, columnValue is string ? string.Format("'{0}'",columnValue.ToString().Replace("'","''")) : Parameter(parameters, "columnValue", columnValue), pkColumn, pkValue is string ? string.Format("'{0}'",pkValue.ToString().Replace("'","''")) : Parameter(parameters, "pkValue", pkValue));
                
                // ExecuteNonQuery returns the affected-row count, and SqlCommand boxes it, so it
                // is unboxed here. A result of 0 means no row had that key.
                uVal = (int)SqlCommand(updateScript, true, true, parameters, null);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                throw new DBServiceException(DBServiceException.GENERAL_SYSTEM_ERROR, "Invalid update command", ex);
            }
            return uVal;
        }


        /// <summary>
        /// Update the table.
        /// </summary>
        /// <param name="criteria">Defines the where clause of the query.</param>
        public int Update<T>(string table, string columnToUpdate, T columnValue, IList<DBColumnValue> criteria)
        {
            // Nothing is validated up front. A null criteria list, or a criterion with a null
            // value, throws inside the try and comes back wrapped as GENERAL_SYSTEM_ERROR.
            int uVal = -1;
            try
            {
                string condition ="";
                List<DBColumnValue> parameters = new List<DBColumnValue>();
                //Convert the criteria into string.
                foreach (DBColumnValue crValue in criteria)
                {
                    string clause;
                    if (crValue.TypeValue.Equals(typeof(string)))
                    {
                        clause = string.Format("{0} = '{1}'",crValue.ColumnName,crValue.ColumnValue.ToString().Replace("'","''"));
                    }
                    else
                    {
                        // parameters.Count gives each bound criterion its own name (criterion0,
                        // criterion1, and so on). The columnValue parameter is added only after
                        // the loop, so it never clashes with these names.
                        clause = string.Format("{0} = {1}", crValue.ColumnName, Parameter(parameters, "criterion" + parameters.Count, crValue.ColumnValue));
                    }

                    // Criteria are joined with AND. For example a string Name=x and an int Id=5
                    // become "Name = 'x' AND Id = @criterion0", with 5 bound to the parameter. An
                    // empty list leaves "where" with nothing after it.
                    condition += ((condition == "") ? "" : " AND ") + clause;
                }

                string sqlScript = "update {0} set {1}={2} where {3}";
                string updateScript = string.Format(sqlScript, table, columnToUpdate, columnValue is string ? string.Format("'{0}'", columnValue.ToString().Replace("'","''")) : Parameter(parameters, "columnValue", columnValue), condition);
                uVal = (int)SqlCommand(updateScript, true, true, parameters, null);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                throw new DBServiceException(DBServiceException.GENERAL_SYSTEM_ERROR, "Invalid update command", ex);
            }
            return uVal;
        }

        /// <summary>
        /// The integer is written into the SQL text as digits: equalColumn Id and value 42 with
        /// columns A,B give "select A,B from T where Id=42". The returned reader reads through the
        /// shared connection, so it should be closed before CloseDatabase.
        /// </summary>
        public DbDataReader SelectEqual(string table, string[] columns, string equalColumn, int value)
        {
            if (string.IsNullOrEmpty(table))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "table cannot be blank.");
            }
            if (columns.Length < 1)
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "columns should have at least 1 element.");
            }
            if (string.IsNullOrEmpty(equalColumn))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "equalColumn cannot be blank.");
            }

            string columnstring = string.Join(",", columns);

            string sqlstring = string.Format("select {0} from {1} where {2}={3}", columnstring, table, equalColumn, value);

            SqlCeDataReader myRd = null;
            try
            {
                myRd = (SqlCeDataReader)SqlCommand(sqlstring, false, false, null, null);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                throw new DBServiceException(DBServiceException.GENERAL_SYSTEM_ERROR, "Invalid select command", ex);
            }
            return myRd;
        }

        /// <summary>
        /// Works the same way as the int overload; the long value is also written into the text as
        /// plain digits.
        /// </summary>
        public DbDataReader SelectEqual(string table, string[] columns, string equalColumn, long value)
        {
            if (string.IsNullOrEmpty(table))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "table cannot be blank.");
            }
            if (columns.Length < 1)
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "columns should have at least 1 element.");
            }
            if (string.IsNullOrEmpty(equalColumn))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "equalColumn cannot be blank.");
            }

            string columnstring = string.Join(",", columns);

            string sqlstring = string.Format("select {0} from {1} where {2}={3}", columnstring, table, equalColumn, value);

            SqlCeDataReader myRd = null;
            try
            {
                myRd = (SqlCeDataReader)SqlCommand(sqlstring, false, false, null, null);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                throw new DBServiceException(DBServiceException.GENERAL_SYSTEM_ERROR, "Invalid select command", ex);
            }
            return myRd;
        }

        /// <summary>
        /// Unlike the numeric overloads, this one rejects an empty value and writes the value in
        /// quotes with each ' doubled. For example, Name and O'Brien give "where Name='O''Brien'".
        /// </summary>
        public DbDataReader SelectEqual(string table, string[] columns, string equalColumn, string value)
        {
            if (string.IsNullOrEmpty(table))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "table cannot be blank.");
            }
            if (columns.Length < 1)
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "columns should have at least 1 element.");
            }
            if (string.IsNullOrEmpty(equalColumn))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "equalColumn cannot be blank.");
            }
            if (string.IsNullOrEmpty(value))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "value cannot be blank.");
            }

            string columnstring = string.Join(",", columns);

            string sqlstring = string.Format("select {0} from {1} where {2}='{3}'", columnstring, table, equalColumn, value.Replace("'", "''"));

            SqlCeDataReader myRd = null;
            try
            {
                myRd = (SqlCeDataReader)SqlCommand(sqlstring, false, false, null, null);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                throw new DBServiceException(DBServiceException.GENERAL_SYSTEM_ERROR, "Invalid select command", ex);
            }
            return myRd;
        }

        /// <summary>
        /// No argument is checked here. A null value is treated as "", so it matches rows whose
        /// column is the empty string, not rows where the column is NULL. Errors are logged and
        /// rethrown as they are, not wrapped.
        /// </summary>
        public DbDataReader SelectEqualASC(string table, string[] columns, string equalColumn, string value, string sortColumn)
        {
            string columnstring = string.Join(",", columns);

            string sqlstring = string.Format("select {0} from {1} where {2}='{3}' order by {4} asc", columnstring, table, equalColumn, (value ?? "").Replace("'", "''"), sortColumn);

            SqlCeDataReader myRd = null;
            try
            {
                myRd = (SqlCeDataReader)SqlCommand(sqlstring, false, false, null, null);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message,ex);
                throw;
            }
            return myRd;
        }

        /// <summary>
        /// With no where clause, the reader returns every row of the table in the order the engine
        /// chooses.
        /// </summary>
        public DbDataReader Select(string table, string[] columns)
        {
            if (string.IsNullOrEmpty(table))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "table cannot be blank.");
            }
            if (columns.Length < 1)
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "columns should have at least 1 element.");
            }

            string columnstring = string.Join(",", columns);

            string sqlstring = string.Format("select {0} from {1}", columnstring, table);

            SqlCeDataReader myRd = null;
            try
            {
                myRd = (SqlCeDataReader)SqlCommand(sqlstring, false, false, null, null);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message,ex);
                throw new DBServiceException(DBServiceException.GENERAL_SYSTEM_ERROR, "Invalid select command", ex);
            }
            return myRd;
        }

        public DbDataReader SelectASC(string table, string[] columns, string sortColumn)
        {
            if (string.IsNullOrEmpty(table))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "table cannot be blank.");
            }
            if (columns.Length < 1)
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "columns should have at least 1 element.");
            }
            if (string.IsNullOrEmpty(sortColumn))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "sortColumn cannot be blank.");
            }

            string columnstring = string.Join(",", columns);

            // The sort column is written into the text as given, so it can also hold an expression
            // or a list such as "A,B".
            string sqlstring = string.Format("select {0} from {1} ORDER BY {2} ASC", columnstring, table, sortColumn);

            SqlCeDataReader myRd = null;
            try
            {
                myRd = (SqlCeDataReader)SqlCommand(sqlstring, false, false, null, null);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message,ex);
                throw new DBServiceException(DBServiceException.GENERAL_SYSTEM_ERROR, "Invalid select command", ex);
            }
            return myRd;
        }

        /// <summary>
        /// This only closes the connection. myConn keeps its object, and GetConnection opens it
        /// again on the next command.
        /// </summary>
        public void CloseDatabase()
        {
            if (correctlyInitialized)
            {
                // Taken under the command lock, so a command running on another thread finishes
                // first.
                lock (lock_object)
                {
                    if (this.myConn != null && myConn.State != ConnectionState.Closed)
                    {
                        this.myConn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// The connection is closed first so the shared connection does not hold the file while
        /// File.Delete runs. File.Delete does nothing if the file is already gone.
        /// </summary>
        public void DeleteDatabase()
        {
            if (correctlyInitialized)
            {
                this.CloseDatabase();

                string fileName = Path.Combine( AlvoLiaConfig.dbDirectory,dataBaseName);
                File.Delete(fileName);
            }
        }

        public void ExecuteCommand(string sqlScript)
        {
            if (string.IsNullOrEmpty(sqlScript))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "sqlScript cannot be blank.");
            }

            try
            {
                logger.Debug(String.Format("Exec SQL: {0}",sqlScript));
                // This database's own connection string, so SqlCommand uses the shared connection.
                SqlCommand(sqlScript, true, false, null, this.ConnectionString());
            }
            catch (Exception ex)
            {
                logger.ErrorFormat(String.Format("Error executing command: {0}",sqlScript), ex);
                throw;
            }
        }

        /// <summary>
        /// Runs a non-query on whatever database connectionString names. SqlCommand opens and
        /// closes a separate connection for it, unless the string is identical to
        /// ConnectionString(). Exceptions pass through without logging or wrapping.
        /// </summary>
        public void ExecuteCommandWConnStr(string sqlScript, string connectionString)
        {
            if (string.IsNullOrEmpty(sqlScript))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "sqlScript cannot be blank.");
            }

            if (string.IsNullOrEmpty(connectionString))
            {
                throw new DBServiceException(DBServiceException.INVALID_PARAMETER, "connectionString cannot be blank.");
            }

            try
            {
                SqlCommand(sqlScript, true, false, null, connectionString);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This only checks that a file with this name exists in AlvoLiaConfig.dbDirectory. It does
        /// not open the file or check the password.
        /// </summary>
        private bool IsDbExisting()
        {
            Boolean _bExist = false;
            //check if database file exist
            var fileName = Path.Combine(AlvoLiaConfig.dbDirectory, dataBaseName);
            if (File.Exists(fileName))
            {
                _bExist = true;
            }
            else
            {
                _bExist = false;
            }
            return _bExist;
        }

        /// <summary>
        /// Adds a value to the parameters that SqlCommand binds, and returns its name for the SQL
        /// text.
        /// </summary>
        private static string Parameter(IList<DBColumnValue> parameters, string name, object value)
        {
            // value must not be null, because GetType() is called on it. Each name must be unique
            // within one list, since SqlCommand adds every entry as its own @ parameter.
            parameters.Add(new DBColumnValue(name, value.GetType(), value));
            return "@" + name;
        }
        

        /// <summary>
        /// When write is true it runs ExecuteNonQuery and returns the row count boxed as int;
        /// otherwise it returns the open reader from ExecuteReader. When insert is true every entry
        /// of values is bound, so values must then be non-null. A null connectString, or one equal
        /// to ConnectionString(), selects the shared connection.
        /// </summary>
        private Object SqlCommand(string sqlscript, bool write, bool insert, IList<DBColumnValue> values, string connectString)
        {
            lock (lock_object)
            {
                Object result = null;
                SqlCeCommand cmd = null;
                SqlCeConnection connection = null;
                SqlCeTransaction transaction = null;

                try
                {
                    // A connection string for another database gets a connection of its own, closed
                    // when the command is done.
                    connection = (connectString == null || connectString == ConnectionString()) ? GetConnection() : new SqlCeConnection(connectString);
                    // GetConnection hands the shared connection back already open, so only a
                    // separate connection needs opening here.
                    if (connection != myConn)
                    {
                        connection.Open();
                    }
                    // Each command runs in its own transaction. A failure before Commit leaves it
                    // uncommitted, and disposing it below rolls it back.
                    transaction = connection.BeginTransaction();

                    cmd = new SqlCeCommand(sqlscript, connection);

                    if (write)
                    {
                        if (insert)
                        {
                            for (int i = 0; i < values.Count; i++)
                            {
                                if (values[i].TypeValue.Equals(SqlDbType.NText.GetType()))
                                {
                                    string ntextVal = (string)values[i].ColumnValue;
                                    System.Data.SqlServerCe.SqlCeParameter param = cmd.Parameters.Add(values[i].ColumnName, SqlDbType.NText);
                                    param.Value = ntextVal;
                                }
                                else
                                {
                                    object value = null;
                                    if (values[i].TypeValue.Equals(typeof(string)))
                                    {
                                        value = Convert.ToString(values[i].ColumnValue);
                                    }
                                    else
                                    {
                                        value = values[i].TypeValue.IsValueType ? Activator.CreateInstance(values[i].TypeValue) : null;
                                    }

                                    value = values[i].ColumnValue;
                                    // Each parameter is named @ plus ColumnName, and its SQL type
                                    // is inferred from the runtime type of the value. These names
                                    // must match the placeholders written into the SQL text.
                                    cmd.Parameters.AddWithValue("@" + values[i].ColumnName, value);
                                }
                            }
                        }
                        result = cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        cmd.CommandType = CommandType.Text;
                        result = cmd.ExecuteReader();
                    }
                    // CommitMode.Immediate writes the commit to disk at once instead of waiting
                    // for the flush interval set in ConnectionString.
                    transaction.Commit(CommitMode.Immediate);
                }
                catch (SqlCeException)
                {
                    throw;
                    
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // The shared connection stays open for later calls. Disposing the transaction
                    // rolls back one that was not committed, so it holds no locks.
                    if (cmd != null)
                    {
                        cmd.Dispose();
                    }
                    if (transaction != null)
                    {
                        transaction.Dispose();
                    }
                    if (connection != null && connection != myConn)
                    {
                        connection.Close();
                    }
                }

                return result;                
            }



        }
        
        /// <summary>
        /// Lock on execution command based on different thread.
        /// Because there are limitation on SQL Compact Edition that
        /// it cannot support multiple connection to access to database in 
        /// different thread.
        /// </summary>
        private object lock_object = new Object();

        //SqlCeConnection close only in CloseDatabase.
        private System.Data.SqlServerCe.SqlCeConnection myConn;
        /// <summary>
        /// Both fields are set once in the constructor. Every file path and connection string is
        /// built from them, and the file lives at AlvoLiaConfig.dbDirectory combined with this
        /// name.
        /// </summary>
        private string dataBaseName = String.Empty;
        private string dataBasePassword = String.Empty;

        /// <summary>
        /// Creates the shared connection on first use and reopens it after CloseDatabase. It is
        /// only called inside SqlCommand's lock, so two threads never open it at the same time.
        /// Open failures are logged and wrapped as GENERAL_SYSTEM_ERROR.
        /// </summary>
        private SqlCeConnection GetConnection()
        {
            try
            {
                if (!correctlyInitialized)
                {
                    myConn = null;
                }
                else if (myConn == null)
                {
                    myConn = new System.Data.SqlServerCe.SqlCeConnection(ConnectionString());
                    myConn.Open();
                }
                else
                {
                    if (myConn.State == ConnectionState.Closed)
                    {
                        myConn.Open();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Error openning Sql Connection.", ex);
                throw new DBServiceException(DBServiceException.GENERAL_SYSTEM_ERROR, "Conncetion to DB is not setting correctly", ex);
            }
            return myConn;
        }

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger
                 (MethodBase.GetCurrentMethod().DeclaringType);
    }
}
