using System;
using System.Configuration;
using System.Data.SqlClient;

namespace NORVATIA.Tests
{
    /// <summary>Test data set up and cleaned up with plain SQL on the test database (connectionStrings Default).</summary>
    internal static class TestDb
    {
        /// <summary>Runs the text with the values as @p0, @p1, ...; returns the first column of the first row.</summary>
        internal static object Sql(string sql, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["Default"].ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
