// Stand-in: the ADO.NET provider factory of the EF4 provider for PostgreSQL that no package serves;
// hands the work on to Npgsql.
using System;
using System.Data.Common;
using Npgsql;

namespace AutoWeb.Stubs
{
    /// <summary>
    /// Provider factory registered as "AutoWeb.Stubs.Npgsql". EF4 asks it (as an IServiceProvider)
    /// for its DbProviderServices; everything else is Npgsql's, behind thin wrappers.
    /// </summary>
    public sealed class PgProviderFactory : DbProviderFactory, IServiceProvider
    {
        public const string InvariantName = "AutoWeb.Stubs.Npgsql";

        public static readonly PgProviderFactory Instance = new PgProviderFactory();

        private PgProviderFactory()
        {
        }

        public override bool CanCreateDataSourceEnumerator
        {
            get { return false; }
        }

        public override DbConnection CreateConnection()
        {
            return new PgConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new PgCommand();
        }

        public override DbParameter CreateParameter()
        {
            return NpgsqlFactory.Instance.CreateParameter();
        }

        public override DbConnectionStringBuilder CreateConnectionStringBuilder()
        {
            return NpgsqlFactory.Instance.CreateConnectionStringBuilder();
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? PgProviderServices.Instance : null;
        }
    }
}
