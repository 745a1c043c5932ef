/*
 * Writes one page-view row into the PostgreSQL PageView table, turning each public field into a
 * column and a parameter of the same name.
 */
using System.Configuration;
using System.Linq;
using Npgsql;

namespace AF.AFBLL.TJ
{
    public class PageViewBO
    {
        public string TjCurrentPage, TjCurrentName, TjPreviousPage, TjPreviousName, TjUserName, TjIp, TjNodeName, TjProName;
        public int TjUserId, TJSeeStoreId, TjNodeId, TjProId;

        public void Insert()
        {
            var fields = GetType().GetFields();
            // Both the column list and the parameter list come from these names, so
            // "TjUserId,TjIp" becomes "@TjUserId,@TjIp" and the field order never matters.
            string names = string.Join(",", fields.Select(f => f.Name));
            using (var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["TJ"].ConnectionString))
            using (var command = new NpgsqlCommand("insert into PageView(" + names + ") values(@" + names.Replace(",", ",@") + ")", connection))
            {
                foreach (var field in fields)
                {
                    // Unset string fields are sent as DBNull, while unset int fields are stored as
                    // 0.
                    command.Parameters.AddWithValue(field.Name, field.GetValue(this) ?? System.DBNull.Value);
                }
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
