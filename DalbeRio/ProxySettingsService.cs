using System;
using System.Collections.Generic;
using System.Linq;
using LanveRo;
using System.Data.Common;
using SelriTor;

namespace DalbeRio
{
    /// <summary>
    /// This class defines a service to manage proxy-related settings within the LF application.
    /// </summary>
    public class ProxySettingsService
    {
        private static readonly log4net.ILog logger = 
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Only stored here. Each operation opens its own DBService with these values.
        /// </summary>
        private string dataBaseName = string.Empty;
        private string dataBasePassword = string.Empty;

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public ProxySettingsService(string dbName, string dbPassword)
        {
            logger.Debug("ProxySettingsService(string dbName, string dbPassword) get called.");
            dataBaseName = dbName;
            dataBasePassword = dbPassword;
            logger.Debug("ProxySettingsService(string dbName, string dbPassword) called successfully.");
        }



        /// <summary>
        /// Gets the current proxy settings registered in the database
        /// </summary>
        /// <returns>The proxy settings registered in the database.</returns>
        public ProxySettings GetProxySettings()
        {
            logger.Debug("GetProxySettings() get called.");
            ProxySettings settings = null;

            try
            {
                // These names must match the table columns and the indexers used when the reader
                // is read below.
                string[] selectColumns = new string[] { 
                        "ProxyToUse", 
                        "Address", 
                        "Port",
                        "Username", 
                        "Password"
                };

                DBService dbService = OpenDatabase();
                DbDataReader drResult = dbService.Select(
                    "ProxySettings",
                    selectColumns
                    );

                // Only the first row is read, and any further rows are ignored.
                if (drResult.Read())
                {
                    // The cast unboxes the column value, so the database must return it as the
                    // enum's underlying type. Otherwise an InvalidCastException is wrapped as
                    // LFServiceException.
                    settings = ProxySettings.NewProxySettings(
                        (LFProxyToUse)drResult["ProxyToUse"],
                        drResult["Address"].ToString(),
                        Convert.ToInt32(drResult["Port"]),
                        drResult["Username"].ToString(),
                        drResult["Password"].ToString());
                }
                drResult.Close();
                dbService.CloseDatabase();
            }
            catch(DBServiceException dbServiceEx)
            {
                logger.Error(dbServiceEx.Message, dbServiceEx);
                throw new LFServiceException(LFServiceException.GENERAL_SYSTEM_ERROR, "Unexpected Error Encountered.", dbServiceEx);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                throw new LFServiceException(LFServiceException.GENERAL_SYSTEM_ERROR, "Unexpected Error Encountered.", ex);
            }
            logger.Debug("GetProxySettings() called successfully.");
            return settings;
        }

        /// <summary>
        /// This method sets proxy information to be used exclusively by transfer components in the service.
        /// </summary>
        /// <param name="proxyToUse">Indicates if proxy should be used and which proxy method to use.</param>
        /// <param name="address">The address of the proxy server to use.</param>
        /// <param name="port">The port on which the proxy server is running.</param>
        /// <param name="username">The username authenticate on the proxy server.</param>
        /// <param name="password">The password used to authenticate to the proxy server.</param>
        public void UpdateProxySettings(LFProxyToUse proxyToUse, string address, int port, string username, string password)
        {
            logger.Debug("UpdateProxySettings(LFProxyToUse proxyToUse, string address, int port, string username, string password) get called.");
            try
            {
                // check if first time user sets proxy settings, because we cannot use update 
                // if the table does not already contain the same data

                string[] selectColumns = new string[] { 
                        "Address" 
                };

                DBService dbService = OpenDatabase();
                DbDataReader drResult = dbService.Select(
                    "ProxySettings",
                    selectColumns
                    );
                int rowCount = 0;

                // Rows are counted only to choose between UPDATE and INSERT; the values read are
                // not used.
                while(drResult.Read())
                {
                    rowCount++;
                }
                drResult.Close();

                if (rowCount > 0)
                {
                    // The UPDATE has no WHERE clause, so it rewrites every row in the table.
                    string query = string.Format(
                        "UPDATE ProxySettings " +
                        "SET ProxyToUse = {0}, " +
                        "Address = '{1}', " +
                        "Port = {2}, " +
                        "Username = '{3}', " +
                        "Password = '{4}'",
                        (int)proxyToUse,
                        EscapeSqlLiteral(address),
                        port, 
                        EscapeSqlLiteral(username), 
                        EscapeSqlLiteral(password));

                    dbService.ExecuteCommand(query);
                }
                else
                {
                    List<DBColumnValue> columns = new List<DBColumnValue>();
                    // The insert passes typed values. A null address, username or password throws
                    // on GetType, and that error is wrapped as LFServiceException.
                    DBColumnValue colValue = new DBColumnValue("ProxyToUse", proxyToUse.GetType(), proxyToUse);
                    columns.Add(colValue);
                    colValue = new DBColumnValue("Address", address.GetType(), address);
                    columns.Add(colValue);
                    colValue = new DBColumnValue("Port", port.GetType(), port);
                    columns.Add(colValue);
                    colValue = new DBColumnValue("Username", username.GetType(), username);
                    columns.Add(colValue);
                    colValue = new DBColumnValue("Password", password.GetType(), password);
                    columns.Add(colValue);
                    dbService.Insert("ProxySettings", columns);
                }
                dbService.CloseDatabase();
            }
            catch (DBServiceException dbServiceEx)
            {
                logger.Error(dbServiceEx.Message, dbServiceEx);
                throw new LFServiceException(LFServiceException.GENERAL_SYSTEM_ERROR, "Unexpected Error Encountered.", dbServiceEx);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                throw new LFServiceException(LFServiceException.GENERAL_SYSTEM_ERROR, "Unexpected Error Encountered.", ex);
            }
            logger.Debug("UpdateProxySettings(LFProxyToUse proxyToUse, string address, int port, string username, string password) called successfully.");
        }

        /// <summary>
        /// Opens the database, and creates the ProxySettings table when the database is new.
        /// </summary>
        private DBService OpenDatabase()
        {
            DBService dbService = new DBService(this.dataBaseName, this.dataBasePassword);
            if (dbService.IsNew)
            {
                dbService.CreateTable("CREATE TABLE ProxySettings (ProxyToUse int, Address nvarchar(255), Port int, Username nvarchar(255), Password nvarchar(255))");
            }
            return dbService;
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL string literal.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Null becomes an empty literal, so the UPDATE stores '' rather than NULL.
            return (value ?? string.Empty).Replace("'", "''");
        }
    }
}
