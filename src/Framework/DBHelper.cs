/*
 * Runs SQL against the MySQL database named by the "MES" connection string. Every call creates a
 * new connection and disposes it when done.
 */
using System.Configuration;
using MySqlConnector;

namespace Obdalin.Framework
{
    /// <summary>
    /// 数据库访问, 参数依次为 @p0, @p1 …
    /// </summary>
    public static class DBHelper
    {
        private static MySqlCommand Command(string sql, object[] args)
        {
            MySqlCommand cmd = new MySqlCommand(sql, new MySqlConnection(
                ConfigurationManager.ConnectionStrings["MES"].ConnectionString));
            for (int i = 0; i < args.Length; i++)
            {
                // Parameters are named by position, so args[0] binds @p0.
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            }
            return cmd;
        }

        public static ExchTable Query(string sql, params object[] args)
        {
            ExchTable table = new ExchTable();
            using (MySqlCommand cmd = Command(sql, args))
            using (cmd.Connection)
            {
                // Fill opens and closes the connection itself, so no Open call is needed here.
                new MySqlDataAdapter(cmd).Fill(table);
            }
            return table;
        }

        public static int Execute(string sql, params object[] args)
        {
            using (MySqlCommand cmd = Command(sql, args))
            using (cmd.Connection)
            {
                cmd.Connection.Open();
                // Returns the number of affected rows.
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
