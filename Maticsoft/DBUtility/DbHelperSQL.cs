/*
 * Runs the SQL text written by the DAL classes against whatever ADO.NET provider the
 * "ConnectionString" configuration entry names. Each public call opens its own connection, builds
 * a command with PrepareCommand, executes it and disposes the connection before returning, so no
 * connection or transaction spans two calls. PrepareCommand first passes the text through
 * ToSqlite, then copies the OleDbParameter values onto provider parameters. Exists and GetMaxID
 * are built on GetSingle, and its narrowing of long to int is what lets callers treat counts and
 * ids as int.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Text.RegularExpressions;

namespace Maticsoft.DBUtility
{
    /// <summary>
    /// 数据访问基础类：执行DAL写出的SQL。数据库为web.config中ConnectionString指定的SQLite文件
    /// （代替Access），SQLite与Access的不同在此处理：select top N，@@IDENTITY，以及整数标量为Int64。
    /// </summary>
    public abstract class DbHelperSQL
    {
        public DbHelperSQL()
        {
        }

        private static ConnectionStringSettings Setting
        {
            get { return ConfigurationManager.ConnectionStrings["ConnectionString"]; }
        }

        private static DbConnection CreateConnection()
        {
            // The factory is looked up from ProviderName on every call. The connection is returned
            // already open, and the caller must dispose it.
            DbConnection connection = DbProviderFactories.GetFactory(Setting.ProviderName).CreateConnection();
            connection.ConnectionString = Setting.ConnectionString;
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Access的 select top N ... 改为SQLite的 select ... limit N；子查询 (select top 1 只去掉 top 1；
        /// 新增后的 select @@IDENTITY 改为 last_insert_rowid()
        /// </summary>
        private static string ToSqlite(string SQLString)
        {
            SQLString = SQLString.Replace("select @@IDENTITY", "select last_insert_rowid()");
            // This runs before the leading-top match, so here only a subquery's "(select top 1 "
            // loses its top. A top N other than 1 inside parentheses is left as it is.
            SQLString = Regex.Replace(SQLString, @"\(\s*select\s+top\s+1\s", "(select ", RegexOptions.IgnoreCase);
            Match top = Regex.Match(SQLString, @"^\s*select\s+top\s+(\d+)\s", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                // Example: "select  top 1 RoleId from SysRole  where RoleId=@RoleId" matches
                // "select  top 1 " and becomes "select RoleId from SysRole  where RoleId=@RoleId
                // limit 1". The limit is always appended at the very end of the text.
                SQLString = "select " + SQLString.Substring(top.Length) + " limit " + top.Groups[1].Value;
            }
            return SQLString;
        }

        private static DbCommand PrepareCommand(DbConnection connection, string SQLString, OleDbParameter[] cmdParms)
        {
            DbCommand cmd = connection.CreateCommand();
            cmd.CommandText = ToSqlite(SQLString);
            if (cmdParms != null)
            {
                foreach (OleDbParameter parm in cmdParms)
                {
                    // Only the name and value are copied, so the OleDbType and size set by the DAL
                    // are dropped. A null value becomes DBNull so that it binds as a database
                    // null.
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = parm.ParameterName;
                    p.Value = parm.Value ?? DBNull.Value;
                    cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
        {
            using (DbConnection connection = CreateConnection())
            {
                return PrepareCommand(connection, SQLString, cmdParms).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询语句，返回第一行第一列（无记录或为空时返回null）
        /// </summary>
        public static object GetSingle(string SQLString, params OleDbParameter[] cmdParms)
        {
            using (DbConnection connection = CreateConnection())
            {
                object obj = PrepareCommand(connection, SQLString, cmdParms).ExecuteScalar();
                if (obj == null || obj == DBNull.Value)
                {
                    return null;
                }
                // Example: a count(1) that yields 3L comes back as int 3, while a long outside the
                // int range is returned unchanged.
                if (obj is long && (long)obj >= int.MinValue && (long)obj <= int.MaxValue)
                {
                    return (int)(long)obj;
                }
                return obj;
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params OleDbParameter[] cmdParms)
        {
            using (DbConnection connection = CreateConnection())
            {
                // The adapter works on the connection that is already open, and Fill names its
                // table "ds". Callers read that table as Tables[0].
                DbDataAdapter adapter = DbProviderFactories.GetFactory(Setting.ProviderName).CreateDataAdapter();
                adapter.SelectCommand = PrepareCommand(connection, SQLString, cmdParms);
                DataSet ds = new DataSet();
                adapter.Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 是否存在（查询结果不为0）
        /// </summary>
        public static bool Exists(string strSql, params OleDbParameter[] cmdParms)
        {
            object obj = GetSingle(strSql, cmdParms);
            // A null result (no row, or a database null) is false. Otherwise the text form is
            // parsed as an int, so any count other than 0 is true.
            return obj != null && int.Parse(obj.ToString()) != 0;
        }

        /// <summary>
        /// 得到最大值加1（空表为1）
        /// </summary>
        public static int GetMaxID(string FieldName, string TableName)
        {
            // FieldName and TableName are placed into the text as written. On an empty table,
            // max(...)+1 is null, and GetSingle returns that as null.
            object obj = GetSingle("select max(" + FieldName + ")+1 from " + TableName);
            return obj == null ? 1 : int.Parse(obj.ToString());
        }
    }
}
