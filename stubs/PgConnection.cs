// Stand-in: the store connection and transaction of the EF4 provider for PostgreSQL that no package
// serves. They wrap Npgsql's so that EF4, asking the connection for its factory, finds PgProviderFactory.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace AutoWeb.Stubs
{
    /// <summary>An NpgsqlConnection whose provider factory is PgProviderFactory.</summary>
    public sealed class PgConnection : DbConnection
    {
        private readonly NpgsqlConnection inner;

        public PgConnection()
            : this(new NpgsqlConnection())
        {
        }

        public PgConnection(NpgsqlConnection inner)
        {
            this.inner = inner;
            inner.StateChange += (sender, e) => OnStateChange(e);
        }

        public NpgsqlConnection Inner
        {
            get { return inner; }
        }

        public override string ConnectionString
        {
            get { return inner.ConnectionString; }
            set { inner.ConnectionString = value; }
        }

        public override int ConnectionTimeout
        {
            get { return inner.ConnectionTimeout; }
        }

        public override string Database
        {
            get { return inner.Database; }
        }

        public override string DataSource
        {
            get { return inner.DataSource; }
        }

        public override string ServerVersion
        {
            get { return inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return inner.State; }
        }

        protected override DbProviderFactory DbProviderFactory
        {
            // Returns PgProviderFactory, where the wrapped NpgsqlConnection reports NpgsqlFactory
            // as its factory.
            get { return PgProviderFactory.Instance; }
        }

        public override void Open()
        {
            inner.Open();
        }

        public override void Close()
        {
            inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            inner.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new PgTransaction(this, inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new PgCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>An NpgsqlTransaction that reports the wrapping connection as its own.</summary>
    public sealed class PgTransaction : DbTransaction
    {
        private readonly PgConnection connection;
        private readonly NpgsqlTransaction inner;

        public PgTransaction(PgConnection connection, NpgsqlTransaction inner)
        {
            this.connection = connection;
            this.inner = inner;
        }

        public NpgsqlTransaction Inner
        {
            get { return inner; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return inner.IsolationLevel; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
        }

        public override void Commit()
        {
            inner.Commit();
        }

        public override void Rollback()
        {
            inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
