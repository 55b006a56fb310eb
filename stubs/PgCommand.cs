// Stand-in: the store command of the EF4 provider for PostgreSQL that no package serves. It runs an
// NpgsqlCommand and buffers its results, since Npgsql has no MARS and the site lazy-loads while reading.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace AutoWeb.Stubs
{
    /// <summary>
    /// An NpgsqlCommand whose readers are read to the end and closed before EF sees them, so that
    /// another command may run on the same connection while EF walks the rows.
    /// </summary>
    public sealed class PgCommand : DbCommand
    {
        private readonly NpgsqlCommand inner = new NpgsqlCommand();
        private DbConnection connection;
        private DbTransaction transaction;

        public NpgsqlCommand Inner
        {
            get { return inner; }
        }

        public override string CommandText
        {
            get { return inner.CommandText; }
            set { inner.CommandText = value; }
        }

        public override int CommandTimeout
        {
            get { return inner.CommandTimeout; }
            set { inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return inner.CommandType; }
            set { inner.CommandType = value; }
        }

        public override bool DesignTimeVisible
        {
            get { return false; }
            set { }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return inner.UpdatedRowSource; }
            set { inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = value;
                PgConnection wrapped = value as PgConnection;
                inner.Connection = wrapped != null ? wrapped.Inner : (NpgsqlConnection)value;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set
            {
                transaction = value;
                PgTransaction wrapped = value as PgTransaction;
                inner.Transaction = wrapped != null ? wrapped.Inner : (NpgsqlTransaction)value;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return inner.Parameters; }
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        public override void Prepare()
        {
            inner.Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return inner.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return inner.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            using (NpgsqlDataReader reader = inner.ExecuteReader(behavior))
            {
                return new BufferedDataReader(reader);
            }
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
