/*
 * Wraps SQLite access behind static methods that share one connection string, sConnection, which
 * callers must set before any query, command or password call. Each data method opens its own
 * connection, runs the SQL and releases that connection when the method returns, so no connection
 * lives past a call. Most failures come back as return values, not exceptions. String methods
 * return null or an empty string on success and the exception message on failure. Getters return
 * null and put the message in their out parameter. The batch overloads run every statement inside
 * one transaction and roll all of them back when any statement fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;

namespace VellaRio.SQL
{
    /// <summary>
    /// SQLite库LESLIE.NET 【数据库文件名.db】
    /// </summary>
    public class VELLATRA_SQLITE
    {




        /// <summary>
        /// 建库
        /// </summary>
        /// <param name="sNameDB">库名</param>
        /// <param name="sPath">库路径</param>
        /// <param name="bOverWrite">是否覆盖</param>
        /// <returns>null为正常，否则为错误描述</returns>
        public static string CreateDB(string sNameDB, string sPath, bool bOverWrite)
        {
            // The folder is created first if it is absent, and CreateDirectory also builds any
            // missing parent folders, so a nested folder plus a file name works in one call.
            try
            {
                //创建新文件夹
                if (!Directory.Exists(sPath))
                {
                    Directory.CreateDirectory(sPath);
                }
                // With bOverWrite set, CreateFile writes a new empty file at the joined path and
                // replaces any file already there. With it clear, an existing file stops the
                // method with a message and nothing is written. Example: sPath "dir" and sNameDB
                // "a.db" give "dir\a.db".
                if (bOverWrite)
                {
                    //创建新库，直接覆盖
                    SQLiteConnection.CreateFile(sPath + "\\" + sNameDB);
                    return null;
                }
                else
                {
                    if (File.Exists(sPath + "\\" + sNameDB))
                    {
                        return "该路径下已存在同名数据库";
                    }
                    else
                    {
                        //创建新库
                        SQLiteConnection.CreateFile(sPath + "\\" + sNameDB);
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from creating the folder or the file, such as an invalid path or denied
                // access, come back as the exception text; only a null return means the file was
                // created.
                return ex.Message;
            }
        }
        /// <summary>
        /// 建库
        /// </summary>
        /// <param name="sPath">包含文件名的库路径</param>
        /// <param name="bOverWrite">是否覆盖</param>
        /// <returns>null为正常，否则为错误描述</returns>
        public static string CreateDB(string sPath, bool bOverWrite)
        {
            // Same rules as the overload above, but sPath already holds the file name and the
            // folder is taken from it with Path.GetDirectoryName; for example, "dir\sub\a.db"
            // gives "dir\sub".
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



        ///<summary>
        /// 链接字符串
        ///</summary>
        public static string sConnection { get; set; }
        /// <summary>
        /// 测试链接字符串
        /// </summary>
        /// <returns>null为正常，否则为错误描述</returns>
        public static string TestConnection()
        {
            // The connection is built before the try, so an exception from the constructor reaches
            // the caller instead of becoming a returned message.
            SQLiteConnection cn = new SQLiteConnection(sConnection);
            try
            {
                cn.Open();
                cn.Close();
                // Success is reported as an empty string rather than null; any non-empty result is
                // the message from Open or Close.
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// 新密码测试，先设置临时密码，再设置新密码
        /// </summary>
        /// <param name="sPsw">新密码</param>
        /// <returns>null为正常，否则为错误描述</returns>
        public static string TestPsw(string sPsw)
        {
            try
            {

                using (SQLiteConnection cn = new SQLiteConnection(sConnection))
                {
                    // A newly constructed connection is always closed, so this check always opens
                    // it; the same pattern repeats in the methods below.
                    if (cn.State != ConnectionState.Open) cn.Open();
                    // The password is first set to a fixed temporary value and then to sPsw. On
                    // success the database file is left under sPsw while sConnection is not
                    // changed. If the second change throws, the file stays under the temporary
                    // value.
                    cn.ChangePassword("VELLARIOS");
                    cn.ChangePassword(sPsw);
                    // Returning inside the using block still disposes the connection before the
                    // caller receives the value.
                    return "";
                }

            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        #region 获取数据
        /// <summary>
        /// 获取数据集
        /// </summary>
        /// <param name="sSQL">SQL语句</param>
        /// <param name="error">输出错误信息</param>
        /// <returns>[正常]正常数据集； [错误] null</returns>
        public static DataSet GetDataSet(string sSQL, out string error)
        {
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(sConnection))
                {
                    if (cn.State != ConnectionState.Open) cn.Open();
                    DataSet ds = new DataSet();
                    SQLiteDataAdapter sda = new SQLiteDataAdapter(sSQL, cn);
                    // Fill adds one DataTable for each result set the SQL returns, named Table,
                    // Table1 and so on; error is cleared only after Fill has succeeded.
                    sda.Fill(ds);
                    error = null;
                    return ds;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// 获取数据表
        /// </summary>
        /// <param name="sSQL">SQL语句</param>
        /// <param name="error">输出错误信息</param>
        /// <returns>[正常]正常数据表； [错误] null</returns>
        public static DataTable GetDataTable(string sSQL, out string error)
        {
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(sConnection))
                {
                    if (cn.State != ConnectionState.Open) cn.Open();
                    DataSet ds = new DataSet();
                    SQLiteDataAdapter sda = new SQLiteDataAdapter(sSQL, cn);
                    sda.Fill(ds);
                    error = null;
                    // Only the first result set is returned; if Fill added no table, Tables[0]
                    // throws and the catch turns that into a null result with the message.
                    return ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }


        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="sSQL">SQL语句</param>
        /// <param name="error">输出错误信息</param>
        /// <returns>[正常]正常值； [错误] null</returns>
        public static object GetValue(string sSQL, out string error)
        {
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(sConnection))
                {
                    if (cn.State != ConnectionState.Open) cn.Open();
                    SQLiteCommand cmd = new SQLiteCommand(sSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    error = null;
                    // ExecuteScalar returns the first column of the first row, or null when no row
                    // comes back; error is set to null first and is replaced by the catch if the
                    // call throws.
                    return cmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }

        #endregion

        #region 执行SQL语句
        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sSQL">SQL语句</param>
        /// <returns>null为正常，否则为错误描述</returns>
        public static string ExecSql(string sSQL)
        {
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(sConnection))
                {
                    if (cn.State != ConnectionState.Open) cn.Open();
                    // The single statement runs without a transaction of its own; the affected-row
                    // count is discarded and success is reported as null.
                    SQLiteCommand cmd = new SQLiteCommand(sSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                    return null;
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// 执行多调SQL语句，失败全部回滚
        /// </summary>
        /// <param name="alSQL">SQL语句数组</param>
        /// <returns>null为正常，否则为错误描述</returns>
        public static string ExecSql(ArrayList alSQL)
        {
            // A connection that cannot be opened is returned as a message, as in ExecSql(string).
            try
            {
                // Two try levels split the failures. The inner catch handles errors raised after
                // the transaction exists and rolls back. The outer catch handles Open or
                // BeginTransaction failing, and also an exception thrown by Rollback itself, after
                // the finally has disposed the transaction.
                using (SQLiteConnection cn = new SQLiteConnection(sConnection))
                {
                    if (cn.State != ConnectionState.Open) cn.Open();
                    SQLiteTransaction ts = cn.BeginTransaction();
                    try
                    {
                        SQLiteCommand cmd = new SQLiteCommand(cn);
                        cmd.CommandType = CommandType.Text;
                        // foreach casts each ArrayList element to string, so a non-string item
                        // throws InvalidCastException and rolls back the statements already run;
                        // an empty list commits an empty transaction and returns null.
                        foreach (string s in alSQL)
                        {
                            cmd.CommandText = s;
                            cmd.ExecuteNonQuery();
                        }
                        // Commit is reached only after every statement has run without an
                        // exception.
                        ts.Commit();
                        return null;
                    }
                    catch (Exception ex)
                    {
                        ts.Rollback();
                        return ex.Message;
                    }
                    finally
                    {
                        // Dispose runs after Commit or Rollback has been attempted, and before the
                        // using block closes the connection.
                        ts.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 执行多调SQL语句，失败全部回滚
        /// </summary>
        /// <param name="lst">SQL语句集合</param>
        /// <returns>[成功] 空字符串""；[失败]异常信息</returns>
        public static string ExecSql(List<cParameter> lst)
        {
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(sConnection))
                {
                    if (cn.State != ConnectionState.Open) cn.Open();
                    SQLiteTransaction ts = cn.BeginTransaction();
                    // The command is created before the inner try so the finally can dispose it,
                    // and it is bound to ts so each statement in the batch runs inside the one
                    // transaction.
                    SQLiteCommand cmd = new SQLiteCommand(cn);
                    try
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.Connection = cn;
                        cmd.Transaction = ts;
                        foreach (cParameter cp in lst)
                        {

                            cmd.CommandText = cp.cSql;
                            cmd.Parameters.Clear();
                            // Names and values are paired by index, so name i gets value i. A
                            // value list shorter than the name list throws
                            // ArgumentOutOfRangeException and rolls back the batch; extra values
                            // are ignored.
                            for (int i = 0; i < cp.cParaName.Count; i++)
                            {
                                // Parameters are cleared before each statement, so values from
                                // earlier statements do not stay on the command.
                                cmd.Parameters.AddWithValue(cp.cParaName[i], cp.cParaValue[i]);
                            }
                            cmd.ExecuteNonQuery();
                        }
                        ts.Commit();
                        // Success here is string.Empty, unlike the null returned by
                        // ExecSql(ArrayList), so callers of both overloads must accept either
                        // value as success.
                        return string.Empty;
                    }
                    catch (Exception ex)
                    {
                        ts.Rollback();
                        return ex.Message;
                    }
                    finally
                    {
                        // The transaction and command are released and the connection closed here,
                        // before the using block disposes the connection.
                        ts.Dispose();
                        cmd.Dispose();
                        cn.Close();
                    }
                }
            }
            catch (Exception ex) { return ex.Message; }

        }

        /// <summary>
        /// 执行 SQLite 语句
        /// </summary>
        /// <param name="cp">cp 传如的结构参数</param>
        /// <returns>[成功] 空字符串""；[失败]异常信息</returns>
        public static string ExecSql(cParameter cp)
        {
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(sConnection))
                {
                    if (cn.State != ConnectionState.Open) cn.Open();
                    // Even this single statement runs inside a transaction, so it is committed
                    // only if ExecuteNonQuery returns, and is rolled back otherwise.
                    SQLiteTransaction ts = cn.BeginTransaction();
                    SQLiteCommand cmd = new SQLiteCommand(cn);
                    try
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.Connection = cn;
                        cmd.Transaction = ts;
                        cmd.CommandText = cp.cSql;
                        for (int i = 0; i < cp.cParaName.Count; i++)
                        {
                            // Names and values are paired by index as in the list overload; the
                            // command is new, so no earlier parameters need clearing.
                            cmd.Parameters.AddWithValue(cp.cParaName[i], cp.cParaValue[i]);
                        }
                        cmd.ExecuteNonQuery();
                        ts.Commit();
                        return string.Empty;
                    }
                    catch (Exception ex)
                    {
                        ts.Rollback();
                        return ex.Message;
                    }
                    finally
                    {
                        ts.Dispose();
                        cmd.Dispose();
                        cn.Close();
                    }
                }
            }
            catch (Exception ex) { return ex.Message; }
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

        }

        #endregion


        #region 加密

        /// <summary>
        /// 设置密码
        /// </summary>
        /// <param name="sPSW">密码</param>
        public static string SetPassword(string sPSW)
        {
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(sConnection))
                {
                    if (cn.State != ConnectionState.Open) cn.Open();
                    // ChangePassword acts on an open connection, hence the Open before it; success
                    // returns null here, unlike TestPsw's empty string, and sConnection keeps
                    // whatever password it held.
                    cn.ChangePassword(sPSW);
                    return null;
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion

        /// <summary>
        /// 获得数据库的连接状态
        /// </summary>
        public static bool GetConnectionState()
        {
            // As in TestConnection, the constructor call sits outside the try, so only errors from
            // Open are turned into false.
            SQLiteConnection cn = new SQLiteConnection(sConnection);
            try
            {
                // The connection is opened to check that the database can be reached, and is
                // released afterwards.
                cn.Open();
                // A true result means Open completed; any exception yields false and its message
                // is dropped.
                if (cn.State == ConnectionState.Open)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
            finally
            {
                cn.Dispose();
            }
        }

    }
}
