/*
 * Holds a column name, a declared type and a value in one mutable object. DBService uses it for
 * insert columns, for update criteria and for bound parameters.
 */
using System;
using log4net;
using System.Reflection;

namespace LanveRo
{
    public class DBColumnValue
    {
        private string columnName;

        /// <summary>
        /// This is set separately from columnValue. DBService's string checks read this field, not
        /// the runtime type of the value.
        /// </summary>
        private Type typeValue;
        private Object columnValue;

        public DBColumnValue(String colName, System.Type tpValue, Object val)
        {
            columnName = colName;
            typeValue = tpValue;
            columnValue = val;
        }

        public string ColumnName
        {
            get { return columnName; }
            set { columnName = value; }
        }

        public System.Type TypeValue
        {
            get { return typeValue; }
            set { typeValue = value; }
        }

        public Object ColumnValue
        {
            get { return columnValue; }
            set { columnValue = value; }
        }



        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger
                 (MethodBase.GetCurrentMethod().DeclaringType);
    }
}
