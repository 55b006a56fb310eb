/*
 * Runs plain SQL on the same database the sites use, for test setup and checks. Each call opens
 * its own Npgsql connection, binds its values by position as @p0, @p1 and so on, and returns the
 * first column of the first row.
 */
using System.Configuration;
using System.Data.EntityClient;
using Npgsql;

namespace AutoWeb.Tests
{
    /// <summary>Plain SQL on the sites' database, for setting up and checking what the pages did.</summary>
    public static class Db
    {
        /// <summary>
        /// The configured string is an Entity Framework one, and ProviderConnectionString extracts
        /// the inner PostgreSQL connection string from it.
        /// </summary>
        private static readonly string ConnectionString = new EntityConnectionStringBuilder(
            ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ConnectionString).ProviderConnectionString;

        public static object Scalar(string sql, params object[] values)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
                {
                    // A value that the SQL uses twice, like @p0, is passed only once.
                    for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i]);
                    // ExecuteScalar returns null when the query yields no rows.
                    return command.ExecuteScalar();
                }
            }
        }

        public static long Count(string sql, params object[] values)
        {
            // PostgreSQL count(*) is a bigint, so the result is converted to long.
            return System.Convert.ToInt64(Scalar(sql, values));
        }
    }
}
