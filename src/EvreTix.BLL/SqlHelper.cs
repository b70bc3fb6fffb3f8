/*
 * Wraps SQLite access for the business classes. Each call opens its own connection from the "Main"
 * connection string, binds arguments in order as @p0, @p1 and so on, runs one command and disposes
 * everything, keeping no state between calls. GetModel maps the first row onto a model by column
 * and property name. Insert and Update turn every public property except the key into a column.
 */
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;

namespace EvreTix.BLL
{
    /// <summary>
    /// SQLite 数据访问：参数依次名为 @p0、@p1…；模型的属性名即列名
    /// </summary>
    public static class SqlHelper
    {
        private static SqliteCommand CreateCommand(SqliteConnection conn, string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
            {
                // Argument i is always bound as @pi and a null argument becomes DBNull, so the SQL
                // must number its placeholders from @p0.
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            }
            return cmd;
        }

        private static SqliteConnection Open()
        {
            SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["Main"].ConnectionString);
            conn.Open();
            return conn;
        }

        public static DataTable ExecuteTable(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = CreateCommand(conn, sql, args))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
            {
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
        }

        public static object ExecuteScalar(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = CreateCommand(conn, sql, args))
            {
                return cmd.ExecuteScalar();
            }
        }

        public static int ExecuteNonQuery(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = CreateCommand(conn, sql, args))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 查询的第一行转为模型，无记录时返回空模型
        /// </summary>
        public static T GetModel<T>(string sql, params object[] args) where T : new()
        {
            // With no rows, the freshly built model comes back, never null, so callers check a
            // field such as ID to detect a miss.
            T model = new T();
            DataTable dt = ExecuteTable(sql, args);
            if (dt.Rows.Count == 0)
            {
                return model;
            }
            foreach (PropertyInfo prop in typeof(T).GetProperties())
            {
                if (dt.Columns.Contains(prop.Name) && dt.Rows[0][prop.Name] != DBNull.Value)
                {
                    object value = dt.Rows[0][prop.Name];
                    // Text bound for a DateTime property is parsed with the invariant culture. Any
                    // other value goes through Convert.ChangeType, for example SQLite's long into
                    // an int, which throws when the value does not fit.
                    prop.SetValue(model, prop.PropertyType == typeof(DateTime) && value is string
                        ? DateTime.Parse((string)value, CultureInfo.InvariantCulture)
                        : Convert.ChangeType(value, prop.PropertyType, CultureInfo.InvariantCulture));
                }
            }
            return model;
        }

        /// <summary>
        /// 模型中除主键外的属性，即要写入的列
        /// </summary>
        private static PropertyInfo[] Columns(object model, string key)
        {
            // Names compare exactly, so the key must match the property's case, for example "ID";
            // otherwise the key is written as an ordinary column.
            return model.GetType().GetProperties().Where(p => p.Name != key).ToArray();
        }

        /// <summary>
        /// 插入模型（主键除外的全部属性），返回新记录的ID
        /// </summary>
        public static int Insert(string table, string key, object model)
        {
            PropertyInfo[] props = Columns(model, key);
            // For a model with ID, Name and Price this builds INSERT INTO T (Name,Price) VALUES
            // (@p0,@p1); SELECT last_insert_rowid(); and passes the values in the same property
            // order.
            string sql = "INSERT INTO " + table + " (" + string.Join(",", props.Select(p => p.Name))
                + ") VALUES (" + string.Join(",", props.Select((p, i) => "@p" + i)) + "); SELECT last_insert_rowid();";
            return Convert.ToInt32(ExecuteScalar(sql, props.Select(p => p.GetValue(model)).ToArray()));
        }

        /// <summary>
        /// 按主键更新模型的全部属性
        /// </summary>
        public static bool Update(string table, string key, object model)
        {
            PropertyInfo[] props = Columns(model, key);
            // The key value is appended last, so with Name and Price the SQL reads SET
            // Name=@p0,Price=@p1 WHERE ID=@p2. A key that names no property throws here.
            object[] args = props.Select(p => p.GetValue(model)).Concat(new[] { model.GetType().GetProperty(key).GetValue(model) }).ToArray();
            string sql = "UPDATE " + table + " SET " + string.Join(",", props.Select((p, i) => p.Name + "=@p" + i))
                + " WHERE " + key + "=@p" + props.Length;
            return ExecuteNonQuery(sql, args) > 0;
        }
    }
}
