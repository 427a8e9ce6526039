/*
 * Opens the logged-in user's SQLite file at App.AppDir\account\database\account.db and caches one
 * static connection across calls. It returns null for no account, anonymous login, or a failure
 * while creating or opening the connection.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
namespace SelmeVex.Src.Database
{
    class DatabaseWrapper
    {
        /// <summary>
        /// Every caller gets this same instance; it is disposed and replaced only when the computed
        /// path differs from its FileName, as happens when the account changes.
        /// </summary>
        static SQLiteConnection m_sqlConnection;
        /// <summary>
        /// 打开个人数据库并且返回连接
        /// </summary>
        /// <returns>返回数据连接，如果没有登录、匿名登录或抛出异常则返回NULL</returns>
        public static SQLiteConnection GetPersonalSQLiteConnection()
        {
            string account = JCManager.Shared().CurrentUserAccount;
            if (String.IsNullOrEmpty(account) || JCManager.Shared().LoginType == JMLoginType.Anonymous)
            {
                return null;
            }
            string dbDirectoryName = App.AppDir + @"\" + account + @"\" + "database";
            if (!Directory.Exists(dbDirectoryName))
            {
                // Directory errors are thrown here, outside the try below, so they reach the
                // caller instead of returning null.
                Directory.CreateDirectory(dbDirectoryName);
            }
            string dbName = account + ".db";
            string dbPath = dbDirectoryName + @"\" + dbName;
            try
            {
                if (m_sqlConnection == null || m_sqlConnection.FileName != dbPath)
                {
                    if (m_sqlConnection != null) m_sqlConnection.Dispose();
                    m_sqlConnection = new SQLiteConnection("data source=" + dbPath);
                }
                if (m_sqlConnection.State != ConnectionState.Open)
                {
                    m_sqlConnection.Open();
                }
            }
            catch
            {
                return null;
            }
            return m_sqlConnection;
        }
    }
}
