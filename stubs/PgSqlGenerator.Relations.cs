// Stand-in: the SQL generation of the EF4 provider for PostgreSQL that no package serves; this part
// writes the relational nodes (scan, filter, project, sort, skip, limit, group by, joins, set operations).
using System;
using System.Collections.Generic;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;

namespace AutoWeb.Stubs
{
    internal sealed partial class PgSqlGenerator
    {
        public override SqlValue Visit(DbScanExpression expression)
        {
            SqlRecord shape = new SqlRecord();
            foreach (EdmProperty property in expression.Target.ElementType.Members.OfType<EdmProperty>())
            {
                shape.Add(property.Name, new SqlScalar(property.Name));
            }
            return new SqlRelation(TableOf(expression.Target), true, shape);
        }

        public override SqlValue Visit(DbFilterExpression expression)
        {
            int mark = scope.Count;
            Source source = OpenSource(expression);
            Unbind(mark);
            return new SqlRelation("SELECT * " + source, false, source.Shape);
        }

        public override SqlValue Visit(DbProjectExpression expression)
        {
            int mark = scope.Count;
            Source source = OpenSource(expression.Input.Expression, expression.Input.VariableName);
            List<string> items = new List<string>();
            SqlValue shape = SelectList(expression.Projection.Accept(this), items);
            Unbind(mark);
            return new SqlRelation("SELECT " + string.Join(", ", items) + " " + source, false, shape);
        }

        public override SqlValue Visit(DbSortExpression expression)
        {
            int mark = scope.Count;
            Source source = OpenSource(expression.Input.Expression, expression.Input.VariableName);
            string sql = "SELECT * " + source + OrderBy(expression.SortOrder);
            Unbind(mark);
            return new SqlRelation(sql, false, source.Shape);
        }

        public override SqlValue Visit(DbSkipExpression expression)
        {
            int mark = scope.Count;
            Source source = OpenSource(expression.Input.Expression, expression.Input.VariableName);
            string sql = "SELECT * " + source + OrderBy(expression.SortOrder) + " OFFSET " + Sql(expression.Count);
            Unbind(mark);
            return new SqlRelation(sql, false, source.Shape);
        }

        /// <summary>LIMIT on the same SELECT as the ORDER BY (and OFFSET) of a Sort or Skip beneath it.</summary>
        public override SqlValue Visit(DbLimitExpression expression)
        {
            int mark = scope.Count;
            DbSortExpression sort = expression.Argument as DbSortExpression;
            DbSkipExpression skip = expression.Argument as DbSkipExpression;
            Source source;
            string tail = "";
            if (sort != null)
            {
                source = OpenSource(sort.Input.Expression, sort.Input.VariableName);
                tail = OrderBy(sort.SortOrder);
            }
            else if (skip != null)
            {
                source = OpenSource(skip.Input.Expression, skip.Input.VariableName);
                tail = OrderBy(skip.SortOrder) + " OFFSET " + Sql(skip.Count);
            }
            else
            {
                source = OpenSource(expression.Argument);
            }
            string limit = Sql(expression.Limit);
            if (expression.WithTies)
            {
                if (tail.Length == 0)
                {
                    throw new NotSupportedException("TOP WITH TIES needs an ORDER BY.");
                }
                tail += " FETCH FIRST (" + limit + ") ROWS WITH TIES";
            }
            else
            {
                tail += " LIMIT " + limit;
            }
            Unbind(mark);
            return new SqlRelation("SELECT * " + source + tail, false, source.Shape);
        }

        private string OrderBy(IList<DbSortClause> keys)
        {
            // NULLs sort as on SQL Server: first when ascending, last when descending.
            return " ORDER BY " + string.Join(", ", keys.Select(k => Sql(k.Expression) + (k.Ascending ? " ASC NULLS FIRST" : " DESC NULLS LAST")));
        }

        public override SqlValue Visit(DbDistinctExpression expression)
        {
            int mark = scope.Count;
            Source source = OpenSource(expression.Argument);
            Unbind(mark);
            return new SqlRelation("SELECT DISTINCT * " + source, false, source.Shape);
        }

        /// <summary>SELECT keys, aggregates ... GROUP BY keys; the columns take the names of the result row.</summary>
        public override SqlValue Visit(DbGroupByExpression expression)
        {
            int mark = scope.Count;
            Source source = OpenSource(expression.Input.Expression, expression.Input.VariableName, expression.Input.GroupVariableName);
            IList<EdmProperty> columns = ((RowType)ElementType(expression.ResultType).EdmType).Properties;
            List<string> items = new List<string>();
            List<string> keys = new List<string>();
            SqlRecord shape = new SqlRecord();
            int index = 0;
            foreach (DbExpression key in expression.Keys)
            {
                string keySql = Sql(key);
                keys.Add(keySql);
                items.Add(keySql + " AS " + Quote(columns[index].Name));
                shape.Add(columns[index].Name, new SqlScalar(columns[index].Name));
                index++;
            }
            foreach (DbAggregate aggregate in expression.Aggregates)
            {
                DbFunctionAggregate function = aggregate as DbFunctionAggregate;
                if (function == null)
                {
                    throw new NotSupportedException("Only function aggregates are supported in GROUP BY.");
                }
                SqlValue argument = function.Arguments[0].Accept(this);
                items.Add(Aggregate(function.Function.Name, argument, function.Distinct, function.ResultType) + " AS " + Quote(columns[index].Name));
                shape.Add(columns[index].Name, new SqlScalar(columns[index].Name));
                index++;
            }
            Unbind(mark);
            string sql = "SELECT " + string.Join(", ", items) + " " + source;
            if (keys.Count > 0)
            {
                sql += " GROUP BY " + string.Join(", ", keys);
            }
            return new SqlRelation(sql, false, shape);
        }

        /// <summary>An aggregate call cast to its EDM result type (PostgreSQL's count is bigint, sum widens).</summary>
        private static string Aggregate(string name, SqlValue argument, bool distinct, TypeUsage resultType)
        {
            SqlScalar scalar = argument as SqlScalar;
            string operand = scalar != null ? (distinct ? "DISTINCT " : "") + scalar.Sql : "*";
            string function;
            switch (name)
            {
                case "Count":
                case "BigCount":
                    function = "count";
                    break;
                case "Sum":
                case "Min":
                case "Max":
                    function = name.ToLowerInvariant();
                    break;
                case "Avg":
                    function = "avg";
                    break;
                default:
                    throw new NotSupportedException("The aggregate Edm." + name + " is not supported.");
            }
            if (scalar == null && function != "count")
            {
                throw new NotSupportedException("Edm." + name + " needs a scalar argument.");
            }
            return "CAST(" + function + "(" + operand + ") AS " + TypeName(resultType) + ")";
        }

        public override SqlValue Visit(DbJoinExpression expression)
        {
            string kind;
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.InnerJoin:
                    kind = " INNER JOIN ";
                    break;
                case DbExpressionKind.LeftOuterJoin:
                    kind = " LEFT OUTER JOIN ";
                    break;
                default:
                    kind = " FULL OUTER JOIN ";
                    break;
            }
            int mark = scope.Count;
            string from = JoinInput(expression.Left) + kind + JoinInput(expression.Right) + " ON " + Sql(expression.JoinCondition);
            return JoinResult(from, mark, expression.Left, expression.Right);
        }

        public override SqlValue Visit(DbCrossJoinExpression expression)
        {
            int mark = scope.Count;
            string from = string.Join(" CROSS JOIN ", expression.Inputs.Select(JoinInput).ToArray());
            return JoinResult(from, mark, expression.Inputs.ToArray());
        }

        /// <summary>CROSS/OUTER APPLY as a LATERAL join: the right side may read the left row.</summary>
        public override SqlValue Visit(DbApplyExpression expression)
        {
            int mark = scope.Count;
            string left = JoinInput(expression.Input);
            string right = JoinInput(expression.Apply);
            string from = expression.ExpressionKind == DbExpressionKind.CrossApply
                ? left + " CROSS JOIN LATERAL " + right
                : left + " LEFT OUTER JOIN LATERAL " + right + " ON TRUE";
            return JoinResult(from, mark, expression.Input, expression.Apply);
        }

        private string JoinInput(DbExpressionBinding binding)
        {
            SqlRelation relation = Relation(binding.Expression);
            string alias = NewAlias();
            Bind(binding.VariableName, Qualify(relation.Element, alias));
            return relation.FromItem + " AS " + alias;
        }

        /// <summary>Selects every column of the joined inputs under unique names; the row has one member per input.</summary>
        private SqlValue JoinResult(string from, int mark, params DbExpressionBinding[] inputs)
        {
            SqlRecord row = new SqlRecord();
            foreach (DbExpressionBinding input in inputs)
            {
                row.Add(input.VariableName, Lookup(input.VariableName));
            }
            Unbind(mark);
            List<string> items = new List<string>();
            SqlValue shape = SelectList(row, items);
            return new SqlRelation("SELECT " + string.Join(", ", items) + " FROM " + from, false, shape);
        }

        public override SqlValue Visit(DbUnionAllExpression expression)
        {
            return SetOperation(expression, " UNION ALL ");
        }

        public override SqlValue Visit(DbIntersectExpression expression)
        {
            return SetOperation(expression, " INTERSECT ");
        }

        public override SqlValue Visit(DbExceptExpression expression)
        {
            return SetOperation(expression, " EXCEPT ");
        }

        private SqlValue SetOperation(DbBinaryExpression expression, string operation)
        {
            int mark = scope.Count;
            Source left = OpenSource(expression.Left);
            List<string> leftItems = new List<string>();
            SqlValue shape = SelectList(left.Bound, leftItems);
            Source right = OpenSource(expression.Right);
            List<string> rightItems = new List<string>();
            SelectList(right.Bound, rightItems);
            Unbind(mark);
            string sql = "SELECT " + string.Join(", ", leftItems) + " " + left + operation
                + "SELECT " + string.Join(", ", rightItems) + " " + right;
            return new SqlRelation(sql, false, shape);
        }

        public override SqlValue Visit(DbElementExpression expression)
        {
            int mark = scope.Count;
            Source source = OpenSource(expression.Argument);
            Unbind(mark);
            SqlValue row = source.Bound;
            SqlRecord record = row as SqlRecord;
            if (record != null && record.Members.Count == 1 && expression.ResultType.EdmType is PrimitiveType)
            {
                // The element of a collection of one-column rows, taken as the column's value.
                row = record.Members[0].Value;
            }
            return ElementOf(row, source);
        }

        /// <summary>Each scalar of the single row of a source as a scalar subquery.</summary>
        private static SqlValue ElementOf(SqlValue value, Source source)
        {
            SqlScalar scalar = value as SqlScalar;
            if (scalar != null)
            {
                return new SqlScalar("(SELECT " + scalar.Sql + " " + source + " LIMIT 1)");
            }
            SqlRecord record = new SqlRecord();
            foreach (KeyValuePair<string, SqlValue> member in ((SqlRecord)value).Members)
            {
                record.Add(member.Key, ElementOf(member.Value, source));
            }
            return record;
        }

        public override SqlValue Visit(DbIsEmptyExpression expression)
        {
            int mark = scope.Count;
            Source source = OpenSource(expression.Argument);
            Unbind(mark);
            return new SqlScalar("(NOT EXISTS (SELECT 1 " + source + "))");
        }

        public override SqlValue Visit(DbQuantifierExpression expression)
        {
            int mark = scope.Count;
            Source source = OpenSource(expression.Input.Expression, expression.Input.VariableName);
            string predicate = Sql(expression.Predicate);
            Unbind(mark);
            if (expression.ExpressionKind == DbExpressionKind.Any)
            {
                source.Where.Add(predicate);
                return new SqlScalar("(EXISTS (SELECT 1 " + source + "))");
            }
            source.Where.Add("(" + predicate + ") IS NOT TRUE");
            return new SqlScalar("(NOT EXISTS (SELECT 1 " + source + "))");
        }
    }
}
