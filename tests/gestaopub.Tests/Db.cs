using System.Configuration;
using System.Data.Entity.Core.EntityClient;
using Npgsql;

namespace gestaopub.Tests
{
    /// <summary>Base of the database tests: each test starts from empty tables and makes its own rows.</summary>
    public abstract class Db
    {
        protected Db()
        {
            var cs = new EntityConnectionStringBuilder(ConfigurationManager.ConnectionStrings["gestaopubEntities"].ConnectionString).ProviderConnectionString;
            using (var conn = new NpgsqlConnection(cs))
            {
                conn.Open();
                var tables = (string)new NpgsqlCommand("SELECT string_agg(format('%I', tablename), ', ') FROM pg_tables WHERE schemaname = 'public'", conn).ExecuteScalar();
                new NpgsqlCommand("TRUNCATE " + tables + " RESTART IDENTITY", conn).ExecuteNonQuery();
            }
        }
    }
}
