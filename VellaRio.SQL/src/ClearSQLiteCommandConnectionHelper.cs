using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.CompilerServices;

namespace VellaRio.SQL
{
    /// <summary>
    /// SQLite数据库自动释放辅助，完美解决了SQLite链接不能自动释放的问题
    /// </summary>
    public static class ClearSQLiteCommandConnectionHelper
    {
        #region Static Fields

        /// <summary>
        /// Every SQLiteCommand created anywhere in the process lands here until it is disposed or
        /// its connection is seen closed, so the list is shared by all connections and threads.
        /// </summary>
        private static readonly List<SQLiteCommand> OpenCommands = new List<SQLiteCommand>();

        #endregion

        #region Public Methods and Operators

        ///<summary>
        ///辅助初始化
        ///</summary>
        public static void Initialise()
        {
            // Each call adds another handler; VELLATRA_SQLITE_NEW calls this from its constructor,
            // so N instances mean N handlers and each command is added N times.
            SQLiteConnection.Changed += SqLiteConnectionOnChanged;
        }

        #endregion

        #region Methods

        // Connections raise this on their own threads (the UI thread and the workers at once),
        // so one call runs at a time.
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static void SqLiteConnectionOnChanged(object sender, ConnectionEventArgs connectionEventArgs)
        {
            //当SQLite操作命令时添加命令实例到缓存中
            if (connectionEventArgs.EventType == SQLiteConnectionEventType.NewCommand)
            {
                // The event reports commands as the base type; anything that is not an
                // SQLiteCommand is ignored.
                var sqliteCommand = connectionEventArgs.Command as SQLiteCommand;

                if (sqliteCommand != null)
                {
                    OpenCommands.Add(sqliteCommand);
                }
            }
            //当SQLite释放命令时移除命令实例到缓存中
            else if (connectionEventArgs.EventType == SQLiteConnectionEventType.DisposingCommand)
            {
                var sqliteCommand = connectionEventArgs.Command as SQLiteCommand;

                if (sqliteCommand != null)
                {
                    // Remove drops only the first match, so a command added by several handlers
                    // keeps its other entries until a Closed event sweeps them.
                    OpenCommands.Remove(sqliteCommand);
                }
            }

            //当SQLite连接关闭时检查是否存在未释放的命令，然后置命令的连接为null，清楚操作报错的提示信息
            if (connectionEventArgs.EventType == SQLiteConnectionEventType.Closed)
            {
                // Iterate over a copy because the loop removes items from OpenCommands.
                var commandsCopy = OpenCommands.ToList();

                foreach (var command in commandsCopy)
                {
                    // A command already detached from its connection is just forgotten.
                    if (command.Connection == null)
                    {
                        OpenCommands.Remove(command);

                        continue;
                    }

                    // Only commands whose connection is now closed are detached; commands on other
                    // open connections stay tracked for a later Closed event.
                    if (command.Connection.State == ConnectionState.Closed)
                    {
                        // Clearing Connection releases the command's hold on the closed
                        // connection.
                        command.Connection = null;

                        //把这个命令从缓存移除
                        OpenCommands.Remove(command);
                    }
                }
            }
        }

        #endregion
    }
}
