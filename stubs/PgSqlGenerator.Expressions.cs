// Stand-in: the SQL generation of the EF4 provider for PostgreSQL that no package serves; this part
// writes the scalar nodes (constants, parameters, properties, operators, LIKE, CASE, CAST, rows).
using System;
using System.Collections.Generic;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Globalization;
using System.Linq;

namespace AutoWeb.Stubs
{
    internal sealed partial class PgSqlGenerator
    {
        public override SqlValue Visit(DbExpression expression)
        {
            throw new NotSupportedException("The expression " + expression.ExpressionKind + " is not supported.");
        }

        public override SqlValue Visit(DbVariableReferenceExpression expression)
        {
            return Lookup(expression.VariableName);
        }

        private SqlValue Lookup(string variableName)
        {
            for (int i = scope.Count - 1; i >= 0; i--)
            {
                if (scope[i].Key == variableName)
                {
                    return scope[i].Value;
                }
            }
            throw new InvalidOperationException("The variable " + variableName + " is not bound.");
        }

        public override SqlValue Visit(DbPropertyExpression expression)
        {
            SqlRecord instance = expression.Instance.Accept(this) as SqlRecord;
            if (instance == null)
            {
                throw new NotSupportedException("Property " + expression.Property.Name + " of a non-row value.");
            }
            return instance.Member(expression.Property.Name);
        }

        public override SqlValue Visit(DbParameterReferenceExpression expression)
        {
            return new SqlScalar("@" + expression.ParameterName);
        }

        /// <summary>A literal in queries; a parameter in insert/update/delete, where the values are the data.</summary>
        public override SqlValue Visit(DbConstantExpression expression)
        {
            if (constantsAsParameters)
            {
                string name = "p" + parameters.Count.ToString(CultureInfo.InvariantCulture);
                parameters.Add(PgProviderServices.CreateParameter(name, expression.ResultType, expression.Value));
                return new SqlScalar("@" + name);
            }
            object value = expression.Value;
            CultureInfo invariant = CultureInfo.InvariantCulture;
            switch (KindOf(expression.ResultType))
            {
                case PrimitiveTypeKind.Boolean:
                    // Booleans are written as TRUE and FALSE, whereas SQL Server's generator
                    // writes bit literals cast from 1 and 0.
                    return new SqlScalar((bool)value ? "TRUE" : "FALSE");
                case PrimitiveTypeKind.Int32:
                    return new SqlScalar(((int)value).ToString(invariant));
                case PrimitiveTypeKind.String:
                    return new SqlScalar(Literal((string)value));
                case PrimitiveTypeKind.DateTime:
                    return new SqlScalar("TIMESTAMP " + Literal(((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.ffffff", invariant)));
                case PrimitiveTypeKind.DateTimeOffset:
                    return new SqlScalar("TIMESTAMPTZ " + Literal(((DateTimeOffset)value).ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", invariant)));
                case PrimitiveTypeKind.Binary:
                    return new SqlScalar("CAST(" + Literal("\\x" + BitConverter.ToString((byte[])value).Replace("-", "")) + " AS bytea)");
                case PrimitiveTypeKind.Double:
                case PrimitiveTypeKind.Single:
                    return new SqlScalar("CAST(" + Literal(Convert.ToDouble(value).ToString("R", invariant)) + " AS " + TypeName(expression.ResultType) + ")");
                default:
                    // Int16, Int64, Byte, Decimal, Guid: the invariant text cast to the type.
                    return new SqlScalar("CAST(" + Literal(Convert.ToString(value, invariant)) + " AS " + TypeName(expression.ResultType) + ")");
            }
        }

        public override SqlValue Visit(DbNullExpression expression)
        {
            return NullOf(expression.ResultType);
        }

        public override SqlValue Visit(DbComparisonExpression expression)
        {
            string operation;
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.Equals:
                    operation = " = ";
                    break;
                case DbExpressionKind.NotEquals:
                    operation = " <> ";
                    break;
                case DbExpressionKind.LessThan:
                    operation = " < ";
                    break;
                case DbExpressionKind.LessThanOrEquals:
                    operation = " <= ";
                    break;
                case DbExpressionKind.GreaterThan:
                    operation = " > ";
                    break;
                default:
                    operation = " >= ";
                    break;
            }
            return new SqlScalar("(" + Sql(expression.Left) + operation + Sql(expression.Right) + ")");
        }

        public override SqlValue Visit(DbAndExpression expression)
        {
            return new SqlScalar("(" + Sql(expression.Left) + " AND " + Sql(expression.Right) + ")");
        }

        public override SqlValue Visit(DbOrExpression expression)
        {
            return new SqlScalar("(" + Sql(expression.Left) + " OR " + Sql(expression.Right) + ")");
        }

        public override SqlValue Visit(DbNotExpression expression)
        {
            return new SqlScalar("(NOT " + Sql(expression.Argument) + ")");
        }

        /// <summary>IS NULL of a scalar, or of a whole row (every column NULL, as after an outer join).</summary>
        public override SqlValue Visit(DbIsNullExpression expression)
        {
            IEnumerable<string> tests = Scalars(expression.Argument.Accept(this)).Select(sql => sql + " IS NULL");
            return new SqlScalar("(" + string.Join(" AND ", tests) + ")");
        }

        private static IEnumerable<string> Scalars(SqlValue value)
        {
            SqlScalar scalar = value as SqlScalar;
            if (scalar != null)
            {
                return new[] { scalar.Sql };
            }
            return ((SqlRecord)value).Members.SelectMany(member => Scalars(member.Value));
        }

        public override SqlValue Visit(DbArithmeticExpression expression)
        {
            if (expression.ExpressionKind == DbExpressionKind.UnaryMinus)
            {
                return new SqlScalar("(-" + Sql(expression.Arguments[0]) + ")");
            }
            string operation;
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.Plus:
                    operation = " + ";
                    break;
                case DbExpressionKind.Minus:
                    operation = " - ";
                    break;
                case DbExpressionKind.Multiply:
                    operation = " * ";
                    break;
                case DbExpressionKind.Divide:
                    operation = " / ";
                    break;
                default:
                    operation = " % ";
                    break;
            }
            return new SqlScalar("(" + Sql(expression.Arguments[0]) + operation + Sql(expression.Arguments[1]) + ")");
        }

        /// <summary>LIKE as on SQL Server: case-insensitive (ILIKE), and no escape character unless one is given.</summary>
        public override SqlValue Visit(DbLikeExpression expression)
        {
            // When no escape is given, ESCAPE '' switches off PostgreSQL's default backslash
            // escape. A backslash in the pattern then matches itself, as it does on SQL Server.
            // ILIKE ignores case whatever the column's collation.
            string escape = expression.Escape.ExpressionKind == DbExpressionKind.Null ? "''" : Sql(expression.Escape);
            return new SqlScalar("(" + Sql(expression.Argument) + " ILIKE " + Sql(expression.Pattern) + " ESCAPE " + escape + ")");
        }

        public override SqlValue Visit(DbCaseExpression expression)
        {
            string sql = "CASE";
            for (int i = 0; i < expression.When.Count; i++)
            {
                sql += " WHEN " + Sql(expression.When[i]) + " THEN " + Sql(expression.Then[i]);
            }
            return new SqlScalar(sql + " ELSE " + Sql(expression.Else) + " END");
        }

        public override SqlValue Visit(DbCastExpression expression)
        {
            return new SqlScalar("CAST(" + Sql(expression.Argument) + " AS " + TypeName(expression.ResultType) + ")");
        }

        /// <summary>A row, an entity or complex value as a record; a collection constructor as a relation.</summary>
        public override SqlValue Visit(DbNewInstanceExpression expression)
        {
            CollectionType collection = expression.ResultType.EdmType as CollectionType;
            if (collection != null)
            {
                return Collection(expression, collection);
            }
            StructuralType type = (StructuralType)expression.ResultType.EdmType;
            List<EdmProperty> properties = type.Members.OfType<EdmProperty>().ToList();
            SqlRecord record = new SqlRecord();
            for (int i = 0; i < properties.Count; i++)
            {
                record.Add(properties[i].Name, expression.Arguments[i].Accept(this));
            }
            return record;
        }

        private SqlValue Collection(DbNewInstanceExpression expression, CollectionType collection)
        {
            SqlValue shape = null;
            List<string> selects = new List<string>();
            foreach (DbExpression argument in expression.Arguments)
            {
                List<string> items = new List<string>();
                SqlValue itemShape = SelectList(argument.Accept(this), items);
                shape = shape ?? itemShape;
                selects.Add("SELECT " + string.Join(", ", items));
            }
            if (selects.Count == 0)
            {
                List<string> items = new List<string>();
                shape = SelectList(NullOf(collection.TypeUsage), items);
                selects.Add("SELECT " + string.Join(", ", items) + " WHERE FALSE");
            }
            return new SqlRelation(string.Join(" UNION ALL ", selects), false, shape);
        }

        public override SqlValue Visit(DbFunctionExpression expression)
        {
            return new SqlScalar(Function(expression));
        }

        // ---- Nodes that EF4 does not hand this provider for the site's queries ----

        public override SqlValue Visit(DbLambdaExpression expression)
        {
            return Visit((DbExpression)expression);
        }

        public override SqlValue Visit(DbIsOfExpression expression)
        {
            return Visit((DbExpression)expression);
        }

        public override SqlValue Visit(DbOfTypeExpression expression)
        {
            return Visit((DbExpression)expression);
        }

        public override SqlValue Visit(DbTreatExpression expression)
        {
            return Visit((DbExpression)expression);
        }

        public override SqlValue Visit(DbEntityRefExpression expression)
        {
            return Visit((DbExpression)expression);
        }

        public override SqlValue Visit(DbRefKeyExpression expression)
        {
            return Visit((DbExpression)expression);
        }

        public override SqlValue Visit(DbRefExpression expression)
        {
            return Visit((DbExpression)expression);
        }

        public override SqlValue Visit(DbDerefExpression expression)
        {
            return Visit((DbExpression)expression);
        }

        public override SqlValue Visit(DbRelationshipNavigationExpression expression)
        {
            return Visit((DbExpression)expression);
        }
    }
}
