// Stand-in for the data-access library that src/ was written against: makes entities and reads
// and writes their rows through ADO.NET, with the provider and connection string of the
// program's config file. Tables, views and columns are named as the interfaces and properties.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Reflection;
using System.Text.RegularExpressions;
using Castle.DynamicProxy;
using NBear.Common;

namespace NBear.Data.Facade
{
    /// <summary>
    /// DefaultGateway
    /// </summary>
    public static class DefaultGateway
    {
        private static readonly ProxyGenerator generator = new ProxyGenerator();

        // A transaction may no longer name its connection after Commit or Rollback.
        private static readonly Dictionary<DbTransaction, DbConnection> connections = new Dictionary<DbTransaction, DbConnection>();

        public static T Create<T>() where T : IEntity
        {
            return (T)generator.CreateInterfaceProxyWithoutTarget(typeof(T), new PropertyStore());
        }

        /// <summary>
        /// Inserts every property but keyColumn, which the database fills and is set on the entity.
        /// </summary>
        public static void Insert<T>(T entity, string keyColumn) where T : IEntity
        {
            List<string> columns = new List<string>();
            List<object> values = new List<object>();
            PropertyInfo key = null;
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                if (property.Name == keyColumn)
                {
                    key = property;
                }
                else
                {
                    columns.Add(property.Name);
                    values.Add(property.GetValue(entity, null));
                }
            }
            string sql = "INSERT INTO [" + typeof(T).Name + "] ([" + string.Join("], [", columns) + "]) VALUES (@" + string.Join(", @", columns) + ")";
            Run(sql, values.ToArray(), null, command =>
            {
                command.ExecuteNonQuery();
                if (key != null)
                {
                    // The key that the database gave the row just inserted on this connection.
                    command.CommandText = "SELECT last_insert_rowid()";
                    command.Parameters.Clear();
                    key.SetValue(entity, Convert.ChangeType(command.ExecuteScalar(), key.PropertyType), null);
                }
                return 0;
            });
        }

        public static DbTransaction BeginTransaction()
        {
            DbConnection connection = Open();
            DbTransaction transaction = connection.BeginTransaction();
            connections.Add(transaction, connection);
            return transaction;
        }

        public static void CloseTransaction(DbTransaction transaction)
        {
            connections[transaction].Close();
            connections.Remove(transaction);
        }

        internal static T[] Select<T>(string where, string orderBy, object[] values) where T : IEntity
        {
            string sql = "SELECT * FROM [" + typeof(T).Name + "]";
            if (where != null)
            {
                sql += " WHERE " + where;
            }
            if (orderBy != null)
            {
                sql += " ORDER BY " + orderBy;
            }
            return Run(sql, values, null, command =>
            {
                List<T> rows = new List<T>();
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T entity = Create<T>();
                        foreach (PropertyInfo property in typeof(T).GetProperties())
                        {
                            // SQLite hands integers back as Int64.
                            object value = reader[property.Name];
                            if (value != DBNull.Value)
                            {
                                property.SetValue(entity, Convert.ChangeType(value, property.PropertyType), null);
                            }
                        }
                        rows.Add(entity);
                    }
                }
                return rows.ToArray();
            });
        }

        internal static void Delete<T>(string where, object[] values, DbTransaction transaction) where T : IEntity
        {
            Run("DELETE FROM [" + typeof(T).Name + "] WHERE " + where, values, transaction, command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Runs sql, each @name in it taking the next value, on the transaction's connection or a new one.
        /// </summary>
        private static TResult Run<TResult>(string sql, object[] values, DbTransaction transaction, Func<DbCommand, TResult> run)
        {
            DbConnection connection = transaction != null ? connections[transaction] : Open();
            try
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.Transaction = transaction;
                    HashSet<string> names = new HashSet<string>();
                    int next = 0;
                    foreach (Match name in Regex.Matches(sql, @"@\w+"))
                    {
                        if (names.Add(name.Value))
                        {
                            DbParameter parameter = command.CreateParameter();
                            parameter.ParameterName = name.Value;
                            parameter.Value = values[next++] ?? DBNull.Value;
                            command.Parameters.Add(parameter);
                        }
                    }
                    return run(command);
                }
            }
            finally
            {
                if (transaction == null)
                {
                    connection.Close();
                }
            }
        }

        private static DbConnection Open()
        {
            // The program's own connection string comes after those that machine.config adds.
            ConnectionStringSettingsCollection settings = ConfigurationManager.ConnectionStrings;
            ConnectionStringSettings setting = settings[settings.Count - 1];
            DbConnection connection = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
            connection.ConnectionString = setting.ConnectionString;
            connection.Open();
            return connection;
        }
    }
}
