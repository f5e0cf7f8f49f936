using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace HelperLibrary
{
    public static class DataSetEx
    {
        /// <summary>
        /// The first table's rows as objects, each column set on the property of the same name.
        /// A null or empty DataSet gives an empty list.
        /// </summary>
        public static List<T> ToList<T>(DataSet ds) where T : new()
        {
            List<T> list = new List<T>();
            if (ds == null || ds.Tables.Count == 0)
                return list;

            DataTable dt = ds.Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                T item = new T();
                foreach (DataColumn col in dt.Columns)
                {
                    PropertyInfo p = typeof(T).GetProperty(col.ColumnName);
                    if (p == null || !p.CanWrite || row[col] == DBNull.Value)
                        continue;
                    Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    p.SetValue(item, Convert.ChangeType(row[col], type), null);
                }
                list.Add(item);
            }
            return list;
        }
    }
}
