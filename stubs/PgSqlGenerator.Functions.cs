// Stand-in: the SQL generation of the EF4 provider for PostgreSQL that no package serves; this part
// writes the canonical Edm functions and the store function SqlServer.DATEDIFF in PostgreSQL terms.
using System;
using System.Collections.Generic;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;

namespace AutoWeb.Stubs
{
    internal sealed partial class PgSqlGenerator
    {
        private string Function(DbFunctionExpression expression)
        {
            EdmFunction function = expression.Function;
            IList<DbExpression> args = expression.Arguments;
            if (function.NamespaceName == "SqlServer" && function.Name.Equals("DATEDIFF", StringComparison.OrdinalIgnoreCase))
            {
                DbConstantExpression part = args[0] as DbConstantExpression;
                if (part == null)
                {
                    throw new NotSupportedException("SqlServer.DATEDIFF needs its datepart as a literal.");
                }
                return DateDiff((string)part.Value, Timestamp(args[1]), Timestamp(args[2]));
            }
            if (function.NamespaceName != "Edm")
            {
                throw new NotSupportedException("The function " + function.FullName + " is not supported.");
            }
            if (args.Count == 1 && args[0].ResultType.EdmType is CollectionType)
            {
                return CollectionAggregate(function.Name, args[0], expression.ResultType);
            }
            List<string> a = args.Select(Sql).ToList();
            switch (function.Name)
            {
                // Strings. Searches ignore case, as they do under SQL Server's usual collation.
                case "Concat":
                    return "(" + a[0] + " || " + a[1] + ")";
                case "Contains":
                    return "(strpos(lower(" + a[0] + "), lower(" + a[1] + ")) > 0)";
                case "StartsWith":
                    return "(strpos(lower(" + a[0] + "), lower(" + a[1] + ")) = 1)";
                case "EndsWith":
                    return "(right(lower(" + a[0] + "), char_length(" + a[1] + ")) = lower(" + a[1] + "))";
                case "IndexOf":
                    return "strpos(lower(" + a[1] + "), lower(" + a[0] + "))";
                case "Length":
                    return "char_length(" + a[0] + ")";
                case "Substring":
                    return "substr(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Left":
                case "Right":
                case "Replace":
                case "Reverse":
                case "LTrim":
                case "RTrim":
                    return function.Name.ToLowerInvariant() + "(" + string.Join(", ", a) + ")";
                case "Trim":
                    return "btrim(" + a[0] + ")";
                case "ToLower":
                    return "lower(" + a[0] + ")";
                case "ToUpper":
                    return "upper(" + a[0] + ")";

                // Dates and times.
                case "Year":
                case "Month":
                case "Day":
                case "Hour":
                case "Minute":
                    return "CAST(date_part('" + function.Name.ToLowerInvariant() + "', " + a[0] + ") AS int4)";
                case "Second":
                    return "CAST(floor(date_part('second', " + a[0] + ")) AS int4)";
                case "Millisecond":
                    return "(CAST(floor(date_part('milliseconds', " + a[0] + ")) AS int4) % 1000)";
                case "DayOfYear":
                    return "CAST(date_part('doy', " + a[0] + ") AS int4)";
                case "CurrentDateTime":
                    return "LOCALTIMESTAMP";
                case "CurrentUtcDateTime":
                    return "CAST(now() AT TIME ZONE 'UTC' AS timestamp)";
                case "CurrentDateTimeOffset":
                    return "now()";
                case "TruncateTime":
                    return "date_trunc('day', " + a[0] + ")";
                case "AddYears":
                    return AddInterval(a, "years");
                case "AddMonths":
                    return AddInterval(a, "months");
                case "AddDays":
                    return AddInterval(a, "days");
                case "AddHours":
                    return AddInterval(a, "hours");
                case "AddMinutes":
                    return AddInterval(a, "mins");
                case "AddSeconds":
                    return AddInterval(a, "secs");
                case "DiffYears":
                case "DiffMonths":
                case "DiffDays":
                case "DiffHours":
                case "DiffMinutes":
                case "DiffSeconds":
                    return DateDiff(function.Name.Substring(4, function.Name.Length - 5), a[0], a[1]);

                // Numbers.
                case "Abs":
                case "Floor":
                case "Power":
                    return function.Name.ToLowerInvariant() + "(" + string.Join(", ", a) + ")";
                case "Ceiling":
                    return "ceiling(" + a[0] + ")";
                case "Round":
                    return a.Count == 1 ? "round(" + a[0] + ")" : "round(CAST(" + a[0] + " AS numeric), " + a[1] + ")";
                case "Truncate":
                    return "trunc(CAST(" + a[0] + " AS numeric), " + a[1] + ")";
                case "BitwiseAnd":
                    return "(" + a[0] + " & " + a[1] + ")";
                case "BitwiseOr":
                    return "(" + a[0] + " | " + a[1] + ")";
                case "BitwiseXor":
                    return "(" + a[0] + " # " + a[1] + ")";
                case "BitwiseNot":
                    return "(~" + a[0] + ")";
                case "NewGuid":
                    return "gen_random_uuid()";
                default:
                    // Canonical functions such as AddMilliseconds, DiffMilliseconds,
                    // CreateDateTime and GetTotalOffsetMinutes throw here. A full EF4 provider
                    // translates them.
                    throw new NotSupportedException("The function " + function.FullName + " is not supported.");
            }
        }

        private static string AddInterval(List<string> a, string unit)
        {
            return "(" + a[0] + " + make_interval(" + unit + " => " + a[1] + "))";
        }

        /// <summary>A DATEDIFF argument as a timestamp: the site passes dates as DateTime or as text like "2026-12-14".</summary>
        private string Timestamp(DbExpression argument)
        {
            string sql = Sql(argument);
            return KindOf(argument.ResultType) == PrimitiveTypeKind.DateTime ? sql : "CAST(" + sql + " AS timestamp)";
        }

        /// <summary>SQL Server's DATEDIFF: the number of datepart boundaries crossed from start to end.</summary>
        private static string DateDiff(string datePart, string start, string end)
        {
            switch (datePart.ToUpperInvariant())
            {
                case "YEAR":
                case "YY":
                case "YYYY":
                    return "CAST(date_part('year', " + end + ") - date_part('year', " + start + ") AS int4)";
                case "MONTH":
                case "MM":
                case "M":
                    return "CAST((date_part('year', " + end + ") - date_part('year', " + start + ")) * 12 + date_part('month', "
                        + end + ") - date_part('month', " + start + ") AS int4)";
                case "DAY":
                case "DD":
                case "D":
                    return "(CAST(" + end + " AS date) - CAST(" + start + " AS date))";
                case "HOUR":
                case "HH":
                    return TruncatedDiff("hour", 3600, start, end);
                case "MINUTE":
                case "MI":
                case "N":
                    return TruncatedDiff("minute", 60, start, end);
                case "SECOND":
                case "SS":
                case "S":
                    return TruncatedDiff("second", 1, start, end);
                default:
                    // SQL Server's DATEDIFF also takes quarter, week, dayofyear, millisecond and
                    // finer dateparts. Here those throw.
                    throw new NotSupportedException("DATEDIFF datepart " + datePart + " is not supported.");
            }
        }

        private static string TruncatedDiff(string unit, int seconds, string start, string end)
        {
            return "CAST(date_part('epoch', date_trunc('" + unit + "', " + end + ") - date_trunc('" + unit + "', " + start + ")) / "
                + seconds + " AS int4)";
        }

        /// <summary>Edm.Count (Sum, Max, ...) over a collection, as a scalar subquery.</summary>
        private string CollectionAggregate(string name, DbExpression collection, TypeUsage resultType)
        {
            int mark = scope.Count;
            Source source = OpenSource(collection);
            Unbind(mark);
            SqlValue argument = source.Bound is SqlRecord && ((SqlRecord)source.Bound).Members.Count == 1
                ? ((SqlRecord)source.Bound).Members[0].Value
                : source.Bound;
            return "(SELECT " + Aggregate(name, argument, false, resultType) + " " + source + ")";
        }
    }
}
