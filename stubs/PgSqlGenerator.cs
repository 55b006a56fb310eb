// Stand-in: the SQL generation of the EF4 provider for PostgreSQL that no package serves. It turns the
// command trees EF4 hands a provider into PostgreSQL text; identifiers are double-quoted as they are named.
using System;
using System.Collections.Generic;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;

namespace AutoWeb.Stubs
{
    /// <summary>
    /// Translates EF4 command trees to PostgreSQL. Every relational node becomes a SELECT that may be
    /// nested in the FROM of the node above; a Filter is merged into the WHERE of the node that reads it.
    /// Expressions translate to SqlValues: a scalar text, a record of named members (rows, entities),
    /// or a relation (a FROM item plus the shape of its rows, where scalars hold bare column names).
    /// </summary>
    internal sealed partial class PgSqlGenerator : DbExpressionVisitor<PgSqlGenerator.SqlValue>
    {
        internal abstract class SqlValue
        {
        }

        internal sealed class SqlScalar : SqlValue
        {
            public readonly string Sql;

            public SqlScalar(string sql)
            {
                Sql = sql;
            }
        }

        internal sealed class SqlRecord : SqlValue
        {
            public readonly List<KeyValuePair<string, SqlValue>> Members = new List<KeyValuePair<string, SqlValue>>();

            public void Add(string name, SqlValue value)
            {
                Members.Add(new KeyValuePair<string, SqlValue>(name, value));
            }

            public SqlValue Member(string name)
            {
                foreach (KeyValuePair<string, SqlValue> member in Members)
                {
                    if (member.Key == name)
                    {
                        return member.Value;
                    }
                }
                throw new InvalidOperationException("The record has no member " + name + ".");
            }
        }

        internal sealed class SqlRelation : SqlValue
        {
            /// <summary>A quoted table name, or the text of a SELECT.</summary>
            public readonly string Sql;
            public readonly bool IsTable;
            /// <summary>The shape of one row: scalars in it hold column names.</summary>
            public readonly SqlValue Element;

            public SqlRelation(string sql, bool isTable, SqlValue element)
            {
                Sql = sql;
                IsTable = isTable;
                Element = element;
            }

            public string FromItem
            {
                get { return IsTable ? Sql : "(" + Sql + ")"; }
            }
        }

        /// <summary>The FROM and WHERE of a SELECT being built, with what its input variable stands for.</summary>
        private sealed class Source
        {
            public string From;
            public readonly List<string> Where = new List<string>();
            /// <summary>The input row, its columns qualified by the FROM alias.</summary>
            public SqlValue Bound;
            /// <summary>The input row with bare column names: the shape of SELECT * over this source.</summary>
            public SqlValue Shape;

            public override string ToString()
            {
                return Where.Count == 0 ? From : From + " WHERE " + string.Join(" AND ", Where);
            }
        }

        private readonly List<NpgsqlParameter> parameters;
        private readonly List<KeyValuePair<string, SqlValue>> scope = new List<KeyValuePair<string, SqlValue>>();
        private bool constantsAsParameters;
        private int aliasCount;

        private PgSqlGenerator(List<NpgsqlParameter> parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>The SQL text of a query, insert, update or delete tree; constants of DML trees become parameters.</summary>
        internal static string Generate(DbCommandTree tree, List<NpgsqlParameter> parameters)
        {
            PgSqlGenerator generator = new PgSqlGenerator(parameters);
            DbQueryCommandTree query = tree as DbQueryCommandTree;
            if (query != null)
            {
                SqlRelation relation = generator.Relation(query.Query);
                return relation.IsTable ? "SELECT * FROM " + relation.Sql : relation.Sql;
            }
            generator.constantsAsParameters = true;
            DbInsertCommandTree insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                return generator.Insert(insert);
            }
            DbUpdateCommandTree update = tree as DbUpdateCommandTree;
            if (update != null)
            {
                return generator.Update(update);
            }
            DbDeleteCommandTree delete = tree as DbDeleteCommandTree;
            if (delete != null)
            {
                return generator.Delete(delete);
            }
            throw new NotSupportedException("Command trees of type " + tree.GetType().Name + " are not supported.");
        }

        // ---- Insert, update, delete ----

        private string Insert(DbInsertCommandTree tree)
        {
            string alias;
            string table = OpenTarget(tree.Target, out alias);
            List<string> columns = new List<string>();
            List<string> values = new List<string>();
            foreach (DbSetClause clause in tree.SetClauses.Cast<DbSetClause>())
            {
                columns.Add(Quote(((DbPropertyExpression)clause.Property).Property.Name));
                values.Add(Sql(clause.Value));
            }
            StringBuilder sql = new StringBuilder("INSERT INTO ").Append(table).Append(" AS ").Append(alias);
            if (columns.Count == 0)
            {
                sql.Append(" DEFAULT VALUES");
            }
            else
            {
                sql.Append(" (").Append(string.Join(", ", columns)).Append(") VALUES (").Append(string.Join(", ", values)).Append(")");
            }
            return sql.Append(Returning(tree.Returning)).ToString();
        }

        private string Update(DbUpdateCommandTree tree)
        {
            string alias;
            string table = OpenTarget(tree.Target, out alias);
            List<string> assignments = new List<string>();
            foreach (DbSetClause clause in tree.SetClauses.Cast<DbSetClause>())
            {
                assignments.Add(Quote(((DbPropertyExpression)clause.Property).Property.Name) + " = " + Sql(clause.Value));
            }
            if (assignments.Count == 0)
            {
                // Nothing changes, but EF still wants the row counted (and its server values back):
                // assign the first key column to itself.
                EntitySetBase set = ((DbScanExpression)tree.Target.Expression).Target;
                string key = Quote(set.ElementType.KeyMembers[0].Name);
                assignments.Add(key + " = " + alias + "." + key);
            }
            return "UPDATE " + table + " AS " + alias + " SET " + string.Join(", ", assignments)
                + " WHERE " + Sql(tree.Predicate) + Returning(tree.Returning);
        }

        private string Delete(DbDeleteCommandTree tree)
        {
            string alias;
            string table = OpenTarget(tree.Target, out alias);
            return "DELETE FROM " + table + " AS " + alias + " WHERE " + Sql(tree.Predicate);
        }

        private string OpenTarget(DbExpressionBinding target, out string alias)
        {
            SqlRelation relation = Relation(target.Expression);
            alias = NewAlias();
            Bind(target.VariableName, Qualify(relation.Element, alias));
            return relation.Sql;
        }

        /// <summary>RETURNING with the names EF reads the values back by: the store column names.</summary>
        private string Returning(DbExpression returning)
        {
            if (returning == null)
            {
                return "";
            }
            SqlRecord record = (SqlRecord)returning.Accept(this);
            return " RETURNING " + string.Join(", ", record.Members.Select(m => ((SqlScalar)m.Value).Sql + " AS " + Quote(m.Key)));
        }

        // ---- Scopes, aliases, shapes ----

        private string NewAlias()
        {
            return "t" + (aliasCount++).ToString(CultureInfo.InvariantCulture);
        }

        private void Bind(string variableName, SqlValue value)
        {
            if (variableName != null)
            {
                scope.Add(new KeyValuePair<string, SqlValue>(variableName, value));
            }
        }

        private void Unbind(int mark)
        {
            scope.RemoveRange(mark, scope.Count - mark);
        }

        /// <summary>Reads the input of a SELECT: a Filter input is merged into the WHERE.</summary>
        private Source OpenSource(DbExpression input, params string[] variableNames)
        {
            Source source;
            DbFilterExpression filter = input as DbFilterExpression;
            if (filter != null)
            {
                source = OpenSource(filter.Input.Expression, filter.Input.VariableName);
                source.Where.Add(Sql(filter.Predicate));
            }
            else
            {
                SqlRelation relation = Relation(input);
                string alias = NewAlias();
                source = new Source();
                source.From = "FROM " + relation.FromItem + " AS " + alias;
                source.Bound = Qualify(relation.Element, alias);
                source.Shape = relation.Element;
            }
            foreach (string name in variableNames)
            {
                Bind(name, source.Bound);
            }
            return source;
        }

        /// <summary>Turns a row shape with bare column names into references through a FROM alias.</summary>
        private static SqlValue Qualify(SqlValue shape, string alias)
        {
            SqlScalar scalar = shape as SqlScalar;
            if (scalar != null)
            {
                return new SqlScalar(alias + "." + Quote(scalar.Sql));
            }
            SqlRecord result = new SqlRecord();
            foreach (KeyValuePair<string, SqlValue> member in ((SqlRecord)shape).Members)
            {
                result.Add(member.Key, Qualify(member.Value, alias));
            }
            return result;
        }

        /// <summary>Writes the scalars of a value as select items and returns the shape of the resulting row.</summary>
        private static SqlValue SelectList(SqlValue value, string name, List<string> items, HashSet<string> used)
        {
            SqlScalar scalar = value as SqlScalar;
            if (scalar != null)
            {
                string column = name.Length > 50 ? name.Substring(0, 50) : name;
                for (int n = 1; !used.Add(column); n++)
                {
                    column = (name.Length > 50 ? name.Substring(0, 50) : name) + "_" + n.ToString(CultureInfo.InvariantCulture);
                }
                items.Add(scalar.Sql + " AS " + Quote(column));
                return new SqlScalar(column);
            }
            SqlRecord record = value as SqlRecord;
            if (record == null)
            {
                throw new NotSupportedException("Collections nested in a row are not supported.");
            }
            SqlRecord shape = new SqlRecord();
            foreach (KeyValuePair<string, SqlValue> member in record.Members)
            {
                shape.Add(member.Key, SelectList(member.Value, member.Key, items, used));
            }
            return shape;
        }

        private static SqlValue SelectList(SqlValue value, List<string> items)
        {
            return SelectList(value, "Value", items, new HashSet<string>());
        }

        /// <summary>A value of the type made of typed NULLs (for NULL rows and empty collections).</summary>
        private static SqlValue NullOf(TypeUsage type)
        {
            StructuralType structural = type.EdmType as StructuralType;
            if (structural == null)
            {
                return new SqlScalar("CAST(NULL AS " + TypeName(type) + ")");
            }
            SqlRecord record = new SqlRecord();
            foreach (EdmProperty property in structural.Members.OfType<EdmProperty>())
            {
                record.Add(property.Name, NullOf(property.TypeUsage));
            }
            return record;
        }

        private SqlRelation Relation(DbExpression expression)
        {
            SqlRelation relation = expression.Accept(this) as SqlRelation;
            if (relation == null)
            {
                throw new NotSupportedException("Expected a collection, got " + expression.ExpressionKind + ".");
            }
            return relation;
        }

        private string Sql(DbExpression expression)
        {
            SqlScalar scalar = expression.Accept(this) as SqlScalar;
            if (scalar == null)
            {
                throw new NotSupportedException("Expected a scalar, got " + expression.ExpressionKind + ".");
            }
            return scalar.Sql;
        }

        // ---- Names and types ----

        internal static string Quote(string identifier)
        {
            return "\"" + identifier.Replace("\"", "\"\"") + "\"";
        }

        private static string Literal(string text)
        {
            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>The table an entity set reads: its Table/Schema attributes, else its name; or its DefiningQuery.</summary>
        private static string TableOf(EntitySetBase set)
        {
            string definingQuery = MetadataText(set, "DefiningQuery");
            if (definingQuery != null)
            {
                return "(" + definingQuery + ")";
            }
            string table = MetadataText(set, "Table") ?? set.Name;
            string schema = MetadataText(set, "Schema");
            return schema == null ? Quote(table) : Quote(schema) + "." + Quote(table);
        }

        private static string MetadataText(MetadataItem item, string name)
        {
            MetadataProperty property;
            if (item.MetadataProperties.TryGetValue(name, false, out property) && property.Value is string && ((string)property.Value).Length > 0)
            {
                return (string)property.Value;
            }
            return null;
        }

        internal static PrimitiveTypeKind KindOf(TypeUsage type)
        {
            PrimitiveType primitive = type.EdmType as PrimitiveType;
            if (primitive == null)
            {
                throw new NotSupportedException("Expected a primitive type, got " + type.EdmType.FullName + ".");
            }
            return primitive.PrimitiveTypeKind;
        }

        private static TypeUsage ElementType(TypeUsage collection)
        {
            return ((CollectionType)collection.EdmType).TypeUsage;
        }

        /// <summary>The PostgreSQL type that holds values of a primitive type.</summary>
        internal static string TypeName(TypeUsage type)
        {
            switch (KindOf(type))
            {
                case PrimitiveTypeKind.Boolean:
                    return "bool";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16:
                    return "int2";
                case PrimitiveTypeKind.Int32:
                    return "int4";
                case PrimitiveTypeKind.Int64:
                    return "int8";
                case PrimitiveTypeKind.Decimal:
                    return "numeric";
                case PrimitiveTypeKind.Double:
                    return "float8";
                case PrimitiveTypeKind.Single:
                    return "float4";
                case PrimitiveTypeKind.String:
                    return "text";
                case PrimitiveTypeKind.DateTime:
                    return "timestamp";
                case PrimitiveTypeKind.DateTimeOffset:
                    return "timestamptz";
                case PrimitiveTypeKind.Time:
                    return "interval";
                case PrimitiveTypeKind.Guid:
                    return "uuid";
                case PrimitiveTypeKind.Binary:
                    return "bytea";
                default:
                    throw new NotSupportedException("No PostgreSQL type for " + KindOf(type) + ".");
            }
        }
    }
}
