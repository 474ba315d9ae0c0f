/*
 * Per-instance SQLite wrapper: each object keeps its own connection string, and constructing one
 * also hooks ClearSQLiteCommandConnectionHelper into SQLiteConnection.Changed. Each query, command
 * and password method opens a fresh connection from sConnection and closes or disposes it in a
 * finally block before returning. Success is mostly reported as an empty string and failure as the
 * exception text; getters return null and pass the message through their out parameter. List
 * overloads run all their statements on one command in one transaction and commit only when every
 * statement succeeds. CreateDB is static and ignores instance state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.IO;
using System.Data.SqlClient;

namespace VellaRio.SQL
{
    /// <summary>
    /// SQLite的增强类库，建议代替LESLIE_SQLITE使用
    /// </summary>
    public class VELLATRA_SQLITE_NEW
    {

        /// <summary>
        /// Each instance holds its own connection string; the static VELLATRA_SQLITE class instead
        /// shares one string across the process.
        /// </summary>
        public string sConnection { get; set; }

        /// <summary>
        /// The connection string is stored as given and not checked; a bad string only shows up
        /// when a later call opens a connection.
        /// </summary>
        public VELLATRA_SQLITE_NEW(string sConnection)
        {
            this.sConnection = sConnection;
            // SQLiteConnection.Changed is a static event, so the handler added here sees commands
            // from every SQLite connection in the process, not just this instance's.
            ClearSQLiteCommandConnectionHelper.Initialise();
        }

        /// <summary>
        /// 建库
        /// </summary>
        /// <param name="sPath">包含文件名的库路径</param>
        /// <param name="bOverWrite">是否覆盖，若不覆盖则该路径下不能存在同名数据库文件，否则会报错</param>
        /// <returns>null为正常，否则为错误描述</returns>
        public static string CreateDB(string sPath, bool bOverWrite)
        {
            // Behaves the same as VELLATRA_SQLITE.CreateDB(string, bool): the folder comes from
            // Path.GetDirectoryName(sPath), and a null return means the file was created.
            try
            {
                //创建新文件夹
                if (!Directory.Exists(Path.GetDirectoryName(sPath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(sPath));
                }
                if (bOverWrite)
                {
                    //创建新库，直接覆盖
                    SQLiteConnection.CreateFile(sPath);
                    return null;
                }
                else
                {
                    if (File.Exists(sPath))
                    {
                        return "该路径下已存在同名数据库";
                    }
                    else
                    {
                        //创建新库
                        SQLiteConnection.CreateFile(sPath);
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 新密码测试，先设置临时密码，再设置新密码
        /// </summary>
        /// <param name="sPsw">数据库密码</param>
        /// <returns>null为正常，否则为错误描述</returns>
        public string TestPsw(string sPsw)
        {
            SQLiteConnection cn = new SQLiteConnection(sConnection);
            try
            {
                cn.Open();
                // Same two-step change as the static TestPsw: the fixed temporary password is set,
                // then sPsw. A successful call leaves the file under sPsw while this instance's
                // sConnection is unchanged.
                cn.ChangePassword("VELLARIOS");
                cn.ChangePassword(sPsw);
                cn.Close();
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                // The finally runs on both paths; after the explicit Close on success, Dispose
                // only releases the object.
                cn.Dispose();
            }
        }

        #region 获取数据

        /// <summary>
        /// 获取数据集
        /// </summary>
        /// <param name="sSQL">获取SQL语句</param>
        /// <param name="error">获取报错信息</param>
        public DataSet GetDataSet(string sSQL, out string error)
        {
            SQLiteConnection cn = new SQLiteConnection(sConnection);
            try
            {
                cn.Open();
                SQLiteDataAdapter sda = new SQLiteDataAdapter(sSQL, cn);
                DataSet ds = new DataSet();
                sda.Fill(ds);
                cn.Close();
                // Success sets error to an empty string, not null as in the static class, so
                // callers should check for a null DataSet or a non-empty error.
                error = "";
                return ds;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
            finally
            {
                cn.Dispose();
            }

        }

        /// <summary>
        /// 获取数据表
        /// </summary>
        /// <param name="sSQL">获取SQL语句</param>
        /// <param name="error">获取报错信息</param>
        public DataTable GetDataTable(string sSQL, out string error)
        {
            SQLiteConnection cn = new SQLiteConnection(sConnection);
            try
            {
                cn.Open();
                DataSet ds = new DataSet();
                SQLiteDataAdapter sda = new SQLiteDataAdapter(sSQL, cn);
                sda.Fill(ds);
                cn.Close();
                error = "";
                // Only the first table is returned; if Fill added no table, the index throws and
                // the method returns null with that message.
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
            finally
            {
                cn.Dispose();
            }
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="sSQL">SQL语句</param>
        /// <param name="error">错误信息</param>
        public object GetValue(string sSQL, out string error)
        {
            SQLiteConnection cn = new SQLiteConnection(sConnection);
            try
            {
                cn.Open();
                SQLiteCommand cmd = new SQLiteCommand(sSQL, cn);
                cmd.CommandType = CommandType.Text;
                // The scalar is read before Close while the connection is still open. A null
                // return can mean no row or a failure, and only error tells them apart.
                object obj = cmd.ExecuteScalar();
                cn.Close();
                error = "";
                return obj;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
            finally
            {
                cn.Dispose();
            }
        }

        #endregion

        #region 执行SQL语句

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        public string ExecSql(string sSQL)
        {
            SQLiteConnection cn = new SQLiteConnection(sConnection);
            try
            {
                cn.Open();
                SQLiteCommand cmd = new SQLiteCommand(sSQL, cn);
                cmd.CommandType = CommandType.Text;
                // No transaction wraps the single statement; the row count is discarded and the
                // Dispose in the finally closes the connection.
                cmd.ExecuteNonQuery();
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                cn.Dispose();
            }
        }

        /// <summary>
        /// 执行多调SQL语句，失败全部回滚
        /// </summary>
        public string ExecSql(List<string> lsSQL)
        {
            // A connection that cannot be opened is returned as a message, like a failed statement.
            SQLiteConnection cn = new SQLiteConnection(sConnection);
            // ts starts as null so the catch and finally can tell whether BeginTransaction was
            // reached; the ?. calls skip Rollback and Dispose when Open or BeginTransaction threw.
            SQLiteTransaction ts = null;
            try
            {
                cn.Open();
                ts = cn.BeginTransaction();
                // Here the command is bound to ts explicitly, unlike in
                // VELLATRA_SQLITE.ExecSql(ArrayList).
                SQLiteCommand cmd = new SQLiteCommand(cn);
                cmd.CommandType = CommandType.Text;
                cmd.Transaction = ts;
                // An empty list commits an empty transaction and returns ""; a null list throws
                // inside the try and returns the NullReferenceException message.
                foreach (string s in lsSQL)
                {
                    cmd.CommandText = s;
                    cmd.ExecuteNonQuery();
                }
                ts.Commit();
                return "";
            }
            catch (Exception ex)
            {
                // If Rollback itself throws, that exception leaves the method once the finally has
                // run, since no outer catch surrounds this one.
                ts?.Rollback();
                return ex.Message;
            }
            finally
            {
                ts?.Dispose();
                cn.Close();
            }
        }



        /// <summary>
        /// sql语句参数传递结构体
        /// </summary>
        public class cParameter
        {
            /// <summary>
            /// sql，带@参数
            /// </summary>
            public string cSql { get; set; }
            /// <summary>
            /// @参数名称
            /// </summary>
            public List<string> cParaName { get; set; }
            /// <summary>
            /// @参数值
            /// </summary>
            public List<object> cParaValue { get; set; }

            public cParameter() { }

            /// <summary>
            /// The three references are stored as given and the lists are not copied, so later
            /// changes by the caller are seen when the statement runs.
            /// </summary>
            public cParameter(string cSql, List<string> cParaName, List<object> cParaValue)
            {
                this.cSql = cSql;
                this.cParaName = cParaName;
                this.cParaValue = cParaValue;
            }


        }

        /// <summary>
        /// 执行多调SQL语句，失败全部回滚
        /// </summary>
        /// <param name="lst">SQL语句集合</param>
        public string ExecSql(List<cParameter> lst)
        {
            SQLiteConnection cn = new SQLiteConnection(sConnection);
            SQLiteTransaction ts = null;
            try
            {
                cn.Open();
                ts = cn.BeginTransaction();
                SQLiteCommand cmd = new SQLiteCommand(cn);
                cmd.CommandType = CommandType.Text;
                cmd.Transaction = ts;
                foreach (cParameter cp in lst)
                {

                    cmd.CommandText = cp.cSql;
                    cmd.Parameters.Clear();
                    // Names and values are matched by index, so cParaValue needs at least as many
                    // entries as cParaName; a shorter list throws and rolls back the whole batch.
                    for (int i = 0; i < cp.cParaName.Count; i++)
                    {
                        // Parameters are cleared before each statement, so each statement binds
                        // only its own values.
                        cmd.Parameters.AddWithValue(cp.cParaName[i], cp.cParaValue[i]);
                    }
                    cmd.ExecuteNonQuery();
                }
                // Commit runs only after every cParameter in the list has executed; an exception
                // on any of them rolls back all the earlier ones too.
                ts.Commit();
                return string.Empty;
            }
            catch (Exception ex)
            {
                ts?.Rollback();
                return ex.Message;
            }
            finally
            {
                ts?.Dispose();
                cn.Close();
            }
        }

        /// <summary>
        /// 执行 SQLite 语句
        /// </summary>
        /// <param name="cp">cp 传如的结构参数</param>
        /// <returns>[成功] 空字符串""；[失败]异常信息</returns>
        public string ExecSql(cParameter cp)
        {
            SQLiteConnection cn = new SQLiteConnection(sConnection);
            // Open runs before the try, so a connection failure here is thrown to the caller
            // instead of being returned as text; no transaction wraps the statement.
            cn.Open();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(cn);
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = cp.cSql;
                for (int i = 0; i < cp.cParaName.Count; i++)
                {
                    // Parameters are paired by index as in the list overload; any exception lands
                    // in the catch and the finally still disposes the connection.
                    cmd.Parameters.AddWithValue(cp.cParaName[i], cp.cParaValue[i]);
                }
                cmd.ExecuteNonQuery();
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                cn.Dispose();
            }
        }

        /// <summary>
        /// 执行 SQLite 语句
        /// </summary>
        /// <param name="sql">Sql 语句</param>
        /// <param name="dicPara">参数名和参数值</param>
        public string ExecSql(string sql, Dictionary<string, object> dicPara)
        {
            SQLiteConnection cn = new SQLiteConnection(sConnection);
            // As in ExecSql(cParameter), Open sits outside the try and an open failure propagates
            // to the caller.
            cn.Open();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(cn);
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                // ElementAt(i) walks the dictionary from its start on each pass, so pairs are
                // added in enumeration order; a null dicPara fails at Count inside the try and
                // returns a message.
                for (int i = 0; i < dicPara.Count; i++)
                {
                    KeyValuePair<string, object> kv = dicPara.ElementAt(i);
                    cmd.Parameters.AddWithValue(kv.Key, kv.Value);
                }
                cmd.ExecuteNonQuery();
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                cn.Dispose();
            }
        }

        /// <summary>
        /// 执行 SQLite 语句
        /// </summary>
        public string ExecSql(CPara2 cp)
        {
            SQLiteConnection cn = new SQLiteConnection(sConnection);
            // Same Open-before-try rule as the other single-statement overloads, so a connection
            // failure is thrown rather than returned.
            cn.Open();
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(cn);
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = cp.Sql;
                // Each key of NameValue is used as a parameter name and its value as the bound
                // value; a null NameValue throws inside the try and returns the message.
                for (int i = 0; i < cp.NameValue.Count; i++)
                {
                    KeyValuePair<string, object> kv = cp.NameValue.ElementAt(i);
                    cmd.Parameters.AddWithValue(kv.Key, kv.Value);
                }
                cmd.ExecuteNonQuery();
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                cn.Dispose();
            }
        }

        /// <summary>
        /// sql语句参数传递结构体2，统一为0，1参数格式
        /// </summary>
        public class CPara2
        {
            /// <summary>
            /// SQLite语句
            /// </summary>
            public string Sql;
            /// <summary>
            /// Maps each parameter name used in Sql to the value bound to it when the statement
            /// runs.
            /// </summary>
            public Dictionary<string, object> NameValue;

            public CPara2()
            {

            }

            /// <summary>
            /// As in cParameter's constructor, the dictionary reference is kept as given, not
            /// copied.
            /// </summary>
            public CPara2(string sql, Dictionary<string, object> nameValue)
            {
                Sql = sql;
                NameValue = nameValue;
            }
        }

        /// <summary>
        /// 执行多调SQL语句，失败全部回滚
        /// </summary>
        /// <param name="lst">SQL语句集合</param>
        public string ExecSql(List<CPara2> lst)
        {
            SQLiteConnection cn = new SQLiteConnection(sConnection);
            // ts stays null if Open or BeginTransaction throws, which is why the catch and finally
            // use ?. as in ExecSql(List<string>).
            SQLiteTransaction ts = null;
            try
            {
                cn.Open();
                ts = cn.BeginTransaction();
                SQLiteCommand cmd = new SQLiteCommand(cn);
                cmd.CommandType = CommandType.Text;
                cmd.Transaction = ts;
                // Each CPara2 runs in list order on the one command; an empty list commits nothing
                // and returns string.Empty.
                foreach (CPara2 cp in lst)
                {

                    cmd.CommandText = cp.Sql;
                    cmd.Parameters.Clear();
                    // Parameters from earlier CPara2 items are cleared from the command, as in
                    // ExecSql(List<cParameter>).
                    for (int i = 0; i < cp.NameValue.Count; i++)
                    {
                        KeyValuePair<string, object> kv = cp.NameValue.ElementAt(i);
                        cmd.Parameters.AddWithValue(kv.Key, kv.Value);
                    }
                    cmd.ExecuteNonQuery();
                }
                // Commit is reached only once every CPara2 statement has executed without an
                // exception; any exception rolls all of them back.
                ts.Commit();
                return string.Empty;
            }
            catch (Exception ex)
            {
                ts?.Rollback();
                return ex.Message;
            }
            finally
            {
                ts?.Dispose();
                cn.Close();
            }
        }

        #endregion


        #region 加密

        /// <summary>
        /// 设置密码
        /// </summary>
        /// <param name="sPSW">密码</param>
        public string SetPassword(string sPSW)
        {
            SQLiteConnection cn = new SQLiteConnection(sConnection);
            try
            {
                cn.Open();
                // ChangePassword needs the open connection; success is "" here, not null as in the
                // static SetPassword, and this instance's sConnection still carries the old
                // password.
                cn.ChangePassword(sPSW);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                cn.Dispose();
            }
        }


        #endregion

        /// <summary>
        /// 清除SqlServer连接池
        /// </summary>
        public void ClearAllPools()
        {
            // SqlConnection.ClearAllPools empties the SqlClient connection pools of the process;
            // the SQLite connections this class opens are not SqlConnection objects.
            SqlConnection.ClearAllPools();


        }



    }

}
