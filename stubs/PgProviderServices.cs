// Stand-in: the provider services of the EF4 provider for PostgreSQL that no package serves. EF4 hands
// it command trees; it answers with PostgreSQL text run through Npgsql (see PgSqlGenerator).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using Npgsql;
using NpgsqlTypes;

namespace AutoWeb.Stubs
{
    /// <summary>The DbProviderServices that PgProviderFactory hands to EF4.</summary>
    public sealed class PgProviderServices : DbProviderServices
    {
        public static readonly PgProviderServices Instance = new PgProviderServices();

        private PgProviderServices()
        {
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            List<NpgsqlParameter> parameters = new List<NpgsqlParameter>();
            foreach (KeyValuePair<string, TypeUsage> parameter in commandTree.Parameters)
            {
                parameters.Add(CreateParameter(parameter.Key, parameter.Value, null));
            }
            string sql = PgSqlGenerator.Generate(commandTree, parameters);
            return new PgCommandDefinition(sql, parameters);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token is fixed and the connection is never opened or asked. SQL Server's
            // provider instead reads the server version to choose its token.
            return PgProviderManifest.Token;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return PgProviderManifest.Instance;
        }

        /// <summary>An Npgsql parameter typed after the EDM type, so that a null value still has a type.</summary>
        internal static NpgsqlParameter CreateParameter(string name, TypeUsage type, object value)
        {
            NpgsqlParameter parameter = new NpgsqlParameter();
            parameter.ParameterName = name;
            parameter.NpgsqlDbType = NpgsqlTypeOf(type);
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }

        private static NpgsqlDbType NpgsqlTypeOf(TypeUsage type)
        {
            switch (PgSqlGenerator.KindOf(type))
            {
                case PrimitiveTypeKind.Boolean:
                    return NpgsqlDbType.Boolean;
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16:
                    return NpgsqlDbType.Smallint;
                case PrimitiveTypeKind.Int32:
                    return NpgsqlDbType.Integer;
                case PrimitiveTypeKind.Int64:
                    return NpgsqlDbType.Bigint;
                case PrimitiveTypeKind.Decimal:
                    return NpgsqlDbType.Numeric;
                case PrimitiveTypeKind.Double:
                    return NpgsqlDbType.Double;
                case PrimitiveTypeKind.Single:
                    return NpgsqlDbType.Real;
                case PrimitiveTypeKind.DateTime:
                    return NpgsqlDbType.Timestamp;
                case PrimitiveTypeKind.DateTimeOffset:
                    return NpgsqlDbType.TimestampTz;
                case PrimitiveTypeKind.Time:
                    return NpgsqlDbType.Interval;
                case PrimitiveTypeKind.Guid:
                    return NpgsqlDbType.Uuid;
                case PrimitiveTypeKind.Binary:
                    return NpgsqlDbType.Bytea;
                default:
                    return NpgsqlDbType.Text;
            }
        }
    }

    /// <summary>The SQL text and typed parameters of one command tree; each command gets its own copies.</summary>
    public sealed class PgCommandDefinition : DbCommandDefinition
    {
        private readonly string sql;
        private readonly List<NpgsqlParameter> parameters;

        public PgCommandDefinition(string sql, List<NpgsqlParameter> parameters)
        {
            this.sql = sql;
            this.parameters = parameters;
        }

        public override DbCommand CreateCommand()
        {
            PgCommand command = new PgCommand();
            command.CommandText = sql;
            foreach (NpgsqlParameter parameter in parameters)
            {
                command.Inner.Parameters.Add(parameter.Clone());
            }
            return command;
        }
    }
}
