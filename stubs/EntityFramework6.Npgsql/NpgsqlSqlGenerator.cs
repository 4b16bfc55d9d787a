// Stands in for EntityFramework6.Npgsql, which NuGet does not serve: turns EF6 command trees into PostgreSQL.
// Each relational node adds its clause to the SELECT of its input while that SELECT can take it, and else
// becomes a SELECT over it as a subquery, so that ORDER BY stays in the outermost SELECT that needs it.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;

namespace Npgsql
{
    internal class NpgsqlSqlGenerator
    {
        private readonly NpgsqlCommand _command;
        private readonly Dictionary<string, string> _aliases = new Dictionary<string, string>();
        private bool _constantsAsParameters;
        private int _aliasCount;

        public NpgsqlSqlGenerator(NpgsqlCommand command)
        {
            _command = command;
        }

        private class Select
        {
            public string Columns, From, Alias, GroupBy, OrderBy, Limit, Offset;
            public bool Distinct;
            public readonly List<string> Where = new List<string>();

            public bool IsPlain
            {
                get { return Columns == null && GroupBy == null && Limit == null && Offset == null && !Distinct; }
            }

            public override string ToString()
            {
                var sql = "SELECT " + (Distinct ? "DISTINCT " : "") + (Columns ?? "*");
                if (From != null) sql += " FROM " + From + " AS " + Quote(Alias);
                if (Where.Count > 0) sql += " WHERE " + string.Join(" AND ", Where);
                if (!string.IsNullOrEmpty(GroupBy)) sql += " GROUP BY " + GroupBy;
                if (OrderBy != null) sql += " ORDER BY " + OrderBy;
                if (Limit != null) sql += " LIMIT " + Limit;
                if (Offset != null) sql += " OFFSET " + Offset;
                return sql;
            }
        }

        public string Generate(DbCommandTree tree)
        {
            switch (tree.CommandTreeKind)
            {
                case DbCommandTreeKind.Query:
                    return Relation(((DbQueryCommandTree)tree).Query).ToString();
                case DbCommandTreeKind.Insert:
                {
                    var insert = (DbInsertCommandTree)tree;
                    _constantsAsParameters = true;
                    var sql = "INSERT INTO " + Table(insert.Target);
                    sql += insert.SetClauses.Count == 0 ? " DEFAULT VALUES"
                        : " (" + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name)))
                          + ") VALUES (" + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Scalar(c.Value))) + ")";
                    return sql + Returning(insert.Returning);
                }
                case DbCommandTreeKind.Update:
                {
                    var update = (DbUpdateCommandTree)tree;
                    _constantsAsParameters = true;
                    var sql = "UPDATE " + Table(update.Target) + " SET "
                        + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name) + " = " + Scalar(c.Value)));
                    return sql + " WHERE " + Scalar(update.Predicate) + Returning(update.Returning);
                }
                case DbCommandTreeKind.Delete:
                {
                    var delete = (DbDeleteCommandTree)tree;
                    _constantsAsParameters = true;
                    return "DELETE FROM " + Table(delete.Target) + " WHERE " + Scalar(delete.Predicate);
                }
                default:
                    throw new NotSupportedException(tree.CommandTreeKind.ToString());
            }
        }

        private string Table(DbExpressionBinding target)
        {
            var alias = NewAlias();
            _aliases[target.VariableName] = alias;
            return TableName(((DbScanExpression)target.Expression).Target) + " AS " + Quote(alias);
        }

        private string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + Columns(returning);
        }

        private static string TableName(EntitySetBase set)
        {
            return (set.Schema == null ? "" : Quote(set.Schema) + ".") + Quote(set.Table ?? set.Name);
        }

        private string NewAlias()
        {
            return "t" + _aliasCount++;
        }

        private Select Wrap(Select inner)
        {
            return new Select { From = "(" + inner + ")", Alias = NewAlias() };
        }

        // The SELECT of a binding's input, wrapped when it cannot take the clause that follows.
        private Select Input(DbExpressionBinding binding, Func<Select, bool> canTake)
        {
            return Bind(binding.VariableName, Relation(binding.Expression), canTake);
        }

        private Select Bind(string variable, Select input, Func<Select, bool> canTake)
        {
            if (!canTake(input)) input = Wrap(input);
            _aliases[variable] = input.Alias;
            return input;
        }

        private Select Relation(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return new Select { From = TableName(((DbScanExpression)e).Target), Alias = NewAlias() };
                case DbExpressionKind.Filter:
                {
                    var filter = (DbFilterExpression)e;
                    var select = Input(filter.Input, s => s.IsPlain);
                    select.Where.Add(Scalar(filter.Predicate));
                    return select;
                }
                case DbExpressionKind.Project:
                {
                    var project = (DbProjectExpression)e;
                    var select = Input(project.Input, s => s.Columns == null && s.GroupBy == null && !s.Distinct);
                    select.Columns = Columns(project.Projection);
                    return select;
                }
                case DbExpressionKind.Sort:
                {
                    var sort = (DbSortExpression)e;
                    var select = Input(sort.Input, s => s.IsPlain);
                    select.OrderBy = OrderBy(sort.SortOrder);
                    return select;
                }
                case DbExpressionKind.Skip:
                {
                    var skip = (DbSkipExpression)e;
                    var select = Input(skip.Input, s => s.IsPlain);
                    select.OrderBy = OrderBy(skip.SortOrder);
                    select.Offset = Scalar(skip.Count);
                    return select;
                }
                case DbExpressionKind.Limit:
                {
                    var limit = (DbLimitExpression)e;
                    var select = Relation(limit.Argument);
                    if (select.Limit != null) select = Wrap(select);
                    select.Limit = Scalar(limit.Limit);
                    return select;
                }
                case DbExpressionKind.Distinct:
                {
                    var select = Relation(((DbDistinctExpression)e).Argument);
                    if (select.Columns == null || select.GroupBy != null || select.Limit != null || select.Offset != null) select = Wrap(select);
                    select.Distinct = true;
                    return select;
                }
                case DbExpressionKind.GroupBy:
                {
                    var group = (DbGroupByExpression)e;
                    var select = Bind(group.Input.VariableName, Relation(group.Input.Expression), s => s.IsPlain);
                    select.OrderBy = null;
                    _aliases[group.Input.GroupVariableName] = select.Alias;
                    var names = ((RowType)((CollectionType)e.ResultType.EdmType).TypeUsage.EdmType).Properties;
                    var keys = group.Keys.Select(Scalar).ToList();
                    var columns = keys.Concat(group.Aggregates.Select(Aggregate));
                    select.Columns = string.Join(", ", columns.Select((c, i) => c + " AS " + Quote(names[i].Name)));
                    select.GroupBy = string.Join(", ", keys);
                    return select;
                }
                case DbExpressionKind.NewInstance:
                {
                    // A collection constructor, such as the single row that a scalar query such as Any() reads from.
                    var rows = ((DbNewInstanceExpression)e).Arguments.Select(a => "SELECT " + Scalar(a) + " AS \"X\"");
                    return new Select { From = "(" + string.Join(" UNION ALL ", rows) + ")", Alias = NewAlias() };
                }
                default:
                    // Joins, applies and set operations such as UNION ALL throw
                    // NotSupportedException in this stub, whereas the real EntityFramework6.Npgsql
                    // generator translates them into SQL.
                    throw new NotSupportedException(e.ExpressionKind.ToString());
            }
        }

        private string Columns(DbExpression projection)
        {
            var row = projection as DbNewInstanceExpression;
            if (row == null || row.ResultType.EdmType.BuiltInTypeKind != BuiltInTypeKind.RowType)
                return Scalar(projection) + " AS \"X\"";
            var names = ((RowType)row.ResultType.EdmType).Properties;
            return string.Join(", ", row.Arguments.Select((a, i) => Scalar(a) + " AS " + Quote(names[i].Name)));
        }

        private string OrderBy(IEnumerable<DbSortClause> keys)
        {
            // Ascending puts NULLs first and descending last, as SQL Server sorts.
            return string.Join(", ", keys.Select(k => Scalar(k.Expression) + (k.Ascending ? " ASC NULLS FIRST" : " DESC NULLS LAST")));
        }

        private string Aggregate(DbAggregate aggregate)
        {
            var function = aggregate as DbFunctionAggregate;
            if (function == null) throw new NotSupportedException(aggregate.GetType().Name);
            string name;
            switch (function.Function.Name)
            {
                case "Count":
                case "BigCount": name = "COUNT"; break;
                case "Sum": name = "SUM"; break;
                case "Max": name = "MAX"; break;
                case "Min": name = "MIN"; break;
                case "Avg": name = "AVG"; break;
                default: throw new NotSupportedException(function.Function.FullName);
            }
            // PostgreSQL widens COUNT, SUM and AVG: cast back to the type EF reads.
            var call = name + "(" + (function.Distinct ? "DISTINCT " : "") + Scalar(function.Arguments[0]) + ")";
            return Cast(call, aggregate.ResultType);
        }

        private static string Cast(string sql, TypeUsage type)
        {
            return "CAST(" + sql + " AS " + NpgsqlProviderManifest.SqlType(((PrimitiveType)type.EdmType).PrimitiveTypeKind) + ")";
        }

        private string Scalar(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    return Constant((DbConstantExpression)e);
                case DbExpressionKind.Null:
                    return Cast("NULL", e.ResultType);
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Property:
                {
                    var property = (DbPropertyExpression)e;
                    var variable = property.Instance as DbVariableReferenceExpression;
                    // A property reached through anything but a variable, such as a member of a
                    // complex type, throws here, whereas the real provider reads complex-type
                    // columns.
                    if (variable == null) throw new NotSupportedException("Property of " + property.Instance.ExpressionKind);
                    return Quote(_aliases[variable.VariableName]) + "." + Quote(property.Property.Name);
                }
                case DbExpressionKind.Equals: return Binary(e, "=");
                case DbExpressionKind.NotEquals: return Binary(e, "<>");
                case DbExpressionKind.LessThan: return Binary(e, "<");
                case DbExpressionKind.GreaterThan: return Binary(e, ">");
                case DbExpressionKind.LessThanOrEquals: return Binary(e, "<=");
                case DbExpressionKind.GreaterThanOrEquals: return Binary(e, ">=");
                case DbExpressionKind.And: return Binary(e, "AND");
                case DbExpressionKind.Or: return Binary(e, "OR");
                case DbExpressionKind.Plus: return Arithmetic(e, "+");
                case DbExpressionKind.Minus: return Arithmetic(e, "-");
                case DbExpressionKind.Multiply: return Arithmetic(e, "*");
                case DbExpressionKind.Divide: return Arithmetic(e, "/");
                case DbExpressionKind.Modulo: return Arithmetic(e, "%");
                case DbExpressionKind.UnaryMinus:
                    return "(-" + Scalar(((DbArithmeticExpression)e).Arguments[0]) + ")";
                case DbExpressionKind.Not:
                    return "(NOT " + Scalar(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    return "(" + Scalar(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.IsEmpty:
                    return "(NOT EXISTS (" + Relation(((DbIsEmptyExpression)e).Argument) + "))";
                case DbExpressionKind.Element:
                    return "(" + Relation(((DbElementExpression)e).Argument) + ")";
                case DbExpressionKind.Cast:
                    return Cast(Scalar(((DbCastExpression)e).Argument), e.ResultType);
                case DbExpressionKind.Case:
                {
                    var c = (DbCaseExpression)e;
                    var whens = c.When.Select((w, i) => " WHEN " + Scalar(w) + " THEN " + Scalar(c.Then[i]));
                    return "(CASE" + string.Concat(whens) + " ELSE " + Scalar(c.Else) + " END)";
                }
                case DbExpressionKind.Function:
                    return Function((DbFunctionExpression)e);
                default:
                    // Like and every other kind not listed above throw in this stub, whereas the
                    // real provider translates Like into a PostgreSQL LIKE.
                    throw new NotSupportedException(e.ExpressionKind.ToString());
            }
        }

        private string Binary(DbExpression e, string op)
        {
            var binary = (DbBinaryExpression)e;
            return "(" + Scalar(binary.Left) + " " + op + " " + Scalar(binary.Right) + ")";
        }

        private string Arithmetic(DbExpression e, string op)
        {
            var arguments = ((DbArithmeticExpression)e).Arguments;
            return "(" + Scalar(arguments[0]) + " " + op + " " + Scalar(arguments[1]) + ")";
        }

        private string Function(DbFunctionExpression e)
        {
            var arguments = e.Arguments.Select(Scalar).ToList();
            if (e.Function.NamespaceName == "Edm")
            {
                switch (e.Function.Name)
                {
                    // IndexOf(search, text): the 1-based position of search in text, 0 when it is not there.
                    case "IndexOf": return "STRPOS(" + arguments[1] + ", " + arguments[0] + ")";
                    case "Contains": return "(STRPOS(" + arguments[0] + ", " + arguments[1] + ") > 0)";
                    case "StartsWith": return "(STRPOS(" + arguments[0] + ", " + arguments[1] + ") = 1)";
                    case "Concat": return "(" + arguments[0] + " || " + arguments[1] + ")";
                }
            }
            // Canonical functions beyond these four, such as ToUpper, Length or Trim, throw in
            // this stub, whereas the real provider translates them into PostgreSQL functions.
            throw new NotSupportedException(e.Function.FullName);
        }

        private string Constant(DbConstantExpression e)
        {
            if (_constantsAsParameters)
            {
                var parameter = NpgsqlServices.CreateParameter("p" + _command.Parameters.Count, e.ResultType, e.Value);
                _command.Parameters.Add(parameter);
                return "@" + parameter.ParameterName;
            }
            var value = e.Value;
            if (value is string text) return "'" + text.Replace("'", "''") + "'";
            if (value is bool flag) return flag ? "TRUE" : "FALSE";
            if (value is DateTime date) return "TIMESTAMP '" + date.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
            if (value is int || value is long || value is short || value is byte || value is decimal || value is double)
                return Cast(Convert.ToString(value, CultureInfo.InvariantCulture), e.ResultType);
            throw new NotSupportedException("Constant of type " + value.GetType().Name);
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
