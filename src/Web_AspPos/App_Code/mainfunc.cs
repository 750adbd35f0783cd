/*
 * Provides small database and text helpers: a count of matching user-menu rows, read through the
 * provider named by the "pos" connection string, a fresh GUID string, and a string conversion that
 * trims the value and turns null and DBNull into an empty string.
 */
using System;
using System.Configuration;
using System.Data.Common;

namespace mainlib
{
    public class mainfunc
    {
        public int CheckUserMenu(string UserId, string MenuId)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["pos"];
            using (DbConnection conn = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection())
            {
                conn.ConnectionString = setting.ConnectionString;
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT COUNT(*) FROM USERMENU WHERE USERID = ? AND MENUID = ?";
                // The "?" placeholders are positional, so the parameters must be added in this
                // order, user first and menu second; the count is returned as is, so zero means no
                // matching row.
                foreach (string value in new string[] { UserId, MenuId })
                {
                    DbParameter param = cmd.CreateParameter();
                    param.Value = value;
                    cmd.Parameters.Add(param);
                }
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        public string GetNewID()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// For example, DBNull gives "" and " ab " gives "ab".
        /// </summary>
        public string ISDBNULLT(object value)
        {
            if ((value == null) || (value == DBNull.Value))
                return "";
            return value.ToString().Trim();
        }
    }
}
