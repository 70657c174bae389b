// Part of the stand-in EF6 provider for PostgreSQL (see Provider.cs): turns EF's command trees into
// PostgreSQL text. Each relational node becomes a derived table aliased t1, t2, ...; its columns are
// looked up by the path of property names that EF's row types give them. Every constant goes to the
// command as a parameter. A sort adds hidden columns (o1, o2, ...) that the nodes above carry and
// order by again, so the order reaches the outermost SELECT.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace EntityFramework6.Npgsql
{
    class Rel
    {
        public string Table;                                   // set for a plain table
        public string Sql;                                     // else a SELECT
        public List<KeyValuePair<string, string>> Cols = new List<KeyValuePair<string, string>>();
        public List<KeyValuePair<string, bool>> Order = new List<KeyValuePair<string, bool>>();

        public string From(string alias)
        {
            return (Table ?? "(" + Sql + ")") + " AS " + alias;
        }

        public string Col(string path)
        {
            foreach (var c in Cols)
            {
                if (c.Key == path) return c.Value;
            }
            throw new NotSupportedException("No column for " + path);
        }
    }

    class Binding
    {
        public string Alias;
        public Rel Rel;
    }

    class SqlGenerator
    {
        readonly List<NpgsqlParameter> parameters;
        readonly Dictionary<string, Binding> scope = new Dictionary<string, Binding>();
        int next;

        public SqlGenerator(List<NpgsqlParameter> parameters)
        {
            this.parameters = parameters;
        }

        public string Generate(DbCommandTree tree)
        {
            if (tree is DbQueryCommandTree) return Query(((DbQueryCommandTree)tree).Query);
            if (tree is DbInsertCommandTree) return Insert((DbInsertCommandTree)tree);
            if (tree is DbUpdateCommandTree) return Update((DbUpdateCommandTree)tree);
            if (tree is DbDeleteCommandTree) return Delete((DbDeleteCommandTree)tree);
            if (tree is DbFunctionCommandTree) return Function((DbFunctionCommandTree)tree);
            throw new NotSupportedException(tree.GetType().Name);
        }

        string Query(DbExpression query)
        {
            var rel = R(query);
            string a = Alias();
            return "SELECT " + string.Join(", ", rel.Cols.Select(c => a + "." + Q(c.Value))) + " FROM " + rel.From(a) + OrderBy(rel, a);
        }

        string Function(DbFunctionCommandTree tree)
        {
            return "SELECT * FROM " + Q(tree.EdmFunction.Name) + "("
                + string.Join(", ", tree.Parameters.Select(p => "@" + p.Key)) + ")";
        }

        string Insert(DbInsertCommandTree tree)
        {
            Bind(tree.Target.VariableName, null, null);
            var sets = tree.SetClauses.Cast<DbSetClause>().ToList();
            return "INSERT INTO " + TableName(tree.Target.Expression) + " (" + string.Join(", ", sets.Select(s => S(s.Property))) + ") VALUES ("
                + string.Join(", ", sets.Select(s => S(s.Value))) + ")" + Returning(tree.Returning);
        }

        string Update(DbUpdateCommandTree tree)
        {
            Bind(tree.Target.VariableName, null, null);
            return "UPDATE " + TableName(tree.Target.Expression) + " SET "
                + string.Join(", ", tree.SetClauses.Cast<DbSetClause>().Select(s => S(s.Property) + " = " + S(s.Value))) + " WHERE " + S(tree.Predicate);
        }

        string Delete(DbDeleteCommandTree tree)
        {
            Bind(tree.Target.VariableName, null, null);
            return "DELETE FROM " + TableName(tree.Target.Expression) + " WHERE " + S(tree.Predicate);
        }

        string Returning(DbExpression returning)
        {
            if (returning == null) return "";
            var row = (DbNewInstanceExpression)returning;
            return " RETURNING " + string.Join(", ", row.Arguments.Select(S));
        }

        static string TableName(DbExpression target)
        {
            var set = ((DbScanExpression)target).Target;
            return Q(set.Table ?? set.Name);
        }

        // ---- relational nodes ----

        Rel R(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    {
                        var set = ((DbScanExpression)e).Target;
                        var rel = new Rel { Table = Q(set.Table ?? set.Name) };
                        foreach (var p in ((EntityType)set.ElementType).Properties) rel.Cols.Add(Pair(p.Name, p.Name));
                        return rel;
                    }
                case DbExpressionKind.Filter:
                    {
                        var f = (DbFilterExpression)e;
                        var input = R(f.Input.Expression);
                        string a = Alias();
                        Bind(f.Input.VariableName, a, input);
                        return new Rel
                        {
                            Sql = "SELECT " + a + ".* FROM " + input.From(a) + " WHERE " + S(f.Predicate) + OrderBy(input, a),
                            Cols = input.Cols,
                            Order = input.Order
                        };
                    }
                case DbExpressionKind.Project:
                    {
                        var p = (DbProjectExpression)e;
                        var input = R(p.Input.Expression);
                        string a = Alias();
                        Bind(p.Input.VariableName, a, input);
                        var rel = new Rel();
                        var select = new List<string>();
                        foreach (var item in Flatten(p.Projection, ""))
                        {
                            string name = Name();
                            select.Add(item.Value + " AS " + Q(name));
                            rel.Cols.Add(Pair(item.Key, name));
                        }
                        foreach (var o in input.Order) select.Add(a + "." + Q(o.Key) + " AS " + Q(o.Key));
                        rel.Order = input.Order;
                        rel.Sql = "SELECT " + string.Join(", ", select) + " FROM " + input.From(a) + OrderBy(input, null);
                        return rel;
                    }
                case DbExpressionKind.Sort:
                    {
                        var s = (DbSortExpression)e;
                        return Sorted(s.Input, s.SortOrder);
                    }
                case DbExpressionKind.Limit:
                    {
                        var l = (DbLimitExpression)e;
                        var input = R(l.Argument);
                        string a = Alias();
                        return new Rel
                        {
                            Sql = "SELECT " + a + ".* FROM " + input.From(a) + OrderBy(input, a) + " LIMIT " + S(l.Limit),
                            Cols = input.Cols,
                            Order = input.Order
                        };
                    }
                case DbExpressionKind.Distinct:
                    {
                        var input = R(((DbDistinctExpression)e).Argument);
                        string a = Alias();
                        return new Rel
                        {
                            Sql = "SELECT DISTINCT " + string.Join(", ", input.Cols.Select(c => a + "." + Q(c.Value) + " AS " + Q(c.Value))) + " FROM " + input.From(a),
                            Cols = input.Cols
                        };
                    }
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                    {
                        var j = (DbJoinExpression)e;
                        string kind = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : " LEFT JOIN ";
                        var rel = new Rel();
                        var select = new List<string>();
                        string from = JoinInput(j.Left, rel, select) + kind + JoinInput(j.Right, rel, select);
                        rel.Sql = "SELECT " + string.Join(", ", select) + " FROM " + from + " ON " + S(j.JoinCondition);
                        return rel;
                    }
                case DbExpressionKind.CrossJoin:
                    {
                        var j = (DbCrossJoinExpression)e;
                        var rel = new Rel();
                        var select = new List<string>();
                        var froms = j.Inputs.Select(i => JoinInput(i, rel, select)).ToList();
                        rel.Sql = "SELECT " + string.Join(", ", select) + " FROM " + string.Join(" CROSS JOIN ", froms);
                        return rel;
                    }
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                    {
                        var ap = (DbApplyExpression)e;
                        var rel = new Rel();
                        var select = new List<string>();
                        string left = JoinInput(ap.Input, rel, select);
                        string right = JoinInput(ap.Apply, rel, select);
                        rel.Sql = "SELECT " + string.Join(", ", select) + " FROM " + left
                            + (e.ExpressionKind == DbExpressionKind.CrossApply ? " CROSS JOIN LATERAL " + right : " LEFT JOIN LATERAL " + right + " ON TRUE");
                        return rel;
                    }
                case DbExpressionKind.GroupBy:
                    return GroupBy((DbGroupByExpression)e);
                // Kinds not handled above, such as UnionAll, Except, Intersect or Skip, throw
                // NotSupportedException in this stub; the real provider translates set operations
                // and Skip into SQL.
                default:
                    throw new NotSupportedException("Relational expression " + e.ExpressionKind);
            }
        }

        Rel Sorted(DbExpressionBinding binding, IList<DbSortClause> keys)
        {
            var input = R(binding.Expression);
            string a = Alias();
            Bind(binding.VariableName, a, input);
            var rel = new Rel { Cols = input.Cols };
            var select = new List<string> { a + ".*" };
            foreach (var k in keys)
            {
                string name = "o" + (++next);
                select.Add(S(k.Expression) + " AS " + Q(name));
                rel.Order.Add(new KeyValuePair<string, bool>(name, !k.Ascending));
            }
            rel.Sql = "SELECT " + string.Join(", ", select) + " FROM " + input.From(a) + OrderBy(rel, null);
            return rel;
        }

        string JoinInput(DbExpressionBinding binding, Rel rel, List<string> select)
        {
            var input = R(binding.Expression);
            string a = Alias();
            Bind(binding.VariableName, a, input);
            foreach (var c in input.Cols)
            {
                string name = Name();
                select.Add(a + "." + Q(c.Value) + " AS " + Q(name));
                rel.Cols.Add(Pair(binding.VariableName + (c.Key.Length > 0 ? "." + c.Key : ""), name));
            }
            return input.From(a);
        }

        Rel GroupBy(DbGroupByExpression g)
        {
            var input = R(g.Input.Expression);
            string a = Alias();
            Bind(g.Input.VariableName, a, input);
            Bind(g.Input.GroupVariableName, a, input);
            var row = (RowType)((CollectionType)g.ResultType.EdmType).TypeUsage.EdmType;
            var rel = new Rel();
            var select = new List<string>();
            var keys = g.Keys.Select(S).ToList();
            int i = 0;
            foreach (var k in keys)
            {
                string name = Name();
                select.Add(k + " AS " + Q(name));
                rel.Cols.Add(Pair(row.Properties[i++].Name, name));
            }
            foreach (var agg in g.Aggregates.Cast<DbFunctionAggregate>())
            {
                string name = Name();
                string fn = agg.Function.Name.ToUpperInvariant();
                string arg = agg.Arguments.Count == 0 ? "*" : S(agg.Arguments[0]);
                select.Add("CAST(" + fn + "(" + (agg.Distinct ? "DISTINCT " : "") + arg + ") AS " + StoreType(agg.ResultType) + ") AS " + Q(name));
                rel.Cols.Add(Pair(row.Properties[i++].Name, name));
            }
            rel.Sql = "SELECT " + string.Join(", ", select) + " FROM " + input.From(a) + (keys.Count > 0 ? " GROUP BY " + string.Join(", ", keys) : "");
            return rel;
        }

        // ---- scalar expressions ----

        List<KeyValuePair<string, string>> Flatten(DbExpression e, string prefix)
        {
            var result = new List<KeyValuePair<string, string>>();
            if (e.ResultType.EdmType is PrimitiveType)
            {
                result.Add(Pair(prefix, S(e)));
            }
            else if (e.ExpressionKind == DbExpressionKind.NewInstance)
            {
                var n = (DbNewInstanceExpression)e;
                var members = ((StructuralType)e.ResultType.EdmType).Members;
                for (int i = 0; i < n.Arguments.Count; i++)
                {
                    result.AddRange(Flatten(n.Arguments[i], Join(prefix, members[i].Name)));
                }
            }
            else
            {
                string path;
                var b = Resolve(e, out path);
                foreach (var c in b.Rel.Cols)
                {
                    if (path.Length == 0 || c.Key.StartsWith(path + "."))
                    {
                        result.Add(Pair(Join(prefix, path.Length == 0 ? c.Key : c.Key.Substring(path.Length + 1)), b.Alias + "." + Q(c.Value)));
                    }
                }
            }
            return result;
        }

        Binding Resolve(DbExpression e, out string path)
        {
            var names = new List<string>();
            while (e.ExpressionKind == DbExpressionKind.Property)
            {
                var p = (DbPropertyExpression)e;
                names.Insert(0, p.Property.Name);
                e = p.Instance;
            }
            if (e.ExpressionKind != DbExpressionKind.VariableReference)
            {
                throw new NotSupportedException("Property of " + e.ExpressionKind);
            }
            path = string.Join(".", names);
            return scope[((DbVariableReferenceExpression)e).VariableName];
        }

        string S(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Property:
                case DbExpressionKind.VariableReference:
                    {
                        string path;
                        var b = Resolve(e, out path);
                        if (b.Rel == null) return Q(path);
                        return b.Alias + "." + Q(b.Rel.Col(path));
                    }
                case DbExpressionKind.Constant:
                    {
                        var c = (DbConstantExpression)e;
                        string name = "c" + (parameters.Count + 1);
                        parameters.Add(new NpgsqlParameter(name, DbTypeOf(c.ResultType)) { Value = c.Value });
                        return "@" + name;
                    }
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Null:
                    return "CAST(NULL AS " + StoreType(e.ResultType) + ")";
                case DbExpressionKind.Equals: return Binary(e, " = ");
                case DbExpressionKind.NotEquals: return Binary(e, " <> ");
                case DbExpressionKind.LessThan: return Binary(e, " < ");
                case DbExpressionKind.LessThanOrEquals: return Binary(e, " <= ");
                case DbExpressionKind.GreaterThan: return Binary(e, " > ");
                case DbExpressionKind.GreaterThanOrEquals: return Binary(e, " >= ");
                case DbExpressionKind.And: return Binary(e, " AND ");
                case DbExpressionKind.Or: return Binary(e, " OR ");
                case DbExpressionKind.Not: return "(NOT " + S(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.Plus: return Arithmetic(e, " + ");
                case DbExpressionKind.Minus: return Arithmetic(e, " - ");
                case DbExpressionKind.Multiply: return Arithmetic(e, " * ");
                case DbExpressionKind.Divide: return Arithmetic(e, " / ");
                case DbExpressionKind.Modulo: return Arithmetic(e, " % ");
                case DbExpressionKind.UnaryMinus: return "(-" + S(((DbArithmeticExpression)e).Arguments[0]) + ")";
                case DbExpressionKind.IsNull: return "(" + S(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.Like:
                    {
                        var l = (DbLikeExpression)e;
                        return "(" + S(l.Argument) + " LIKE " + S(l.Pattern) + (l.Escape.ExpressionKind == DbExpressionKind.Null ? "" : " ESCAPE " + S(l.Escape)) + ")";
                    }
                case DbExpressionKind.Case:
                    {
                        var c = (DbCaseExpression)e;
                        var sb = new StringBuilder("CASE");
                        for (int i = 0; i < c.When.Count; i++) sb.Append(" WHEN " + S(c.When[i]) + " THEN " + S(c.Then[i]));
                        return sb + " ELSE " + S(c.Else) + " END";
                    }
                case DbExpressionKind.Cast:
                    return "CAST(" + S(((DbCastExpression)e).Argument) + " AS " + StoreType(e.ResultType) + ")";
                case DbExpressionKind.In:
                    {
                        var i = (DbInExpression)e;
                        return "(" + S(i.Item) + " IN (" + string.Join(", ", i.List.Select(S)) + "))";
                    }
                case DbExpressionKind.IsEmpty:
                    return "(NOT EXISTS (" + Query(((DbIsEmptyExpression)e).Argument) + "))";
                case DbExpressionKind.Element:
                    {
                        var rel = R(((DbElementExpression)e).Argument);
                        string a = Alias();
                        return "(SELECT " + a + "." + Q(rel.Cols[0].Value) + " FROM " + rel.From(a) + OrderBy(rel, a) + " LIMIT 1)";
                    }
                case DbExpressionKind.Function:
                    return Call((DbFunctionExpression)e);
                default:
                    // Any scalar kind not listed above throws NotSupportedException here, while
                    // the real provider covers many more kinds of expression.
                    throw new NotSupportedException("Scalar expression " + e.ExpressionKind);
            }
        }

        string Binary(DbExpression e, string op)
        {
            var b = (DbBinaryExpression)e;
            return "(" + S(b.Left) + op + S(b.Right) + ")";
        }

        string Arithmetic(DbExpression e, string op)
        {
            var args = ((DbArithmeticExpression)e).Arguments;
            return "(" + S(args[0]) + op + S(args[1]) + ")";
        }

        string Call(DbFunctionExpression f)
        {
            string name = f.Function.NamespaceName == "Edm" ? f.Function.Name : null;
            // Only Count, Sum and Max over a collection become subqueries here. Min, Avg and the
            // like fall through and end in NotSupportedException, unlike the real provider, which
            // translates them.
            if (name == "Count" || name == "Sum" || name == "Max")
            {
                // An aggregate over a collection (a subquery) rather than over a group.
                var rel = R(f.Arguments[0]);
                string al = Alias();
                return "(SELECT CAST(" + name.ToUpperInvariant() + "(" + al + "." + Q(rel.Cols[0].Value) + ") AS " + StoreType(f.ResultType) + ") FROM " + rel.From(al) + ")";
            }
            var a = f.Arguments.Select(S).ToList();
            switch (name)
            {
                case "Contains": return "(strpos(" + a[0] + ", " + a[1] + ") > 0)";
                case "IndexOf": return "strpos(" + a[1] + ", " + a[0] + ")";
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                // Only Contains, IndexOf and CurrentDateTime are mapped in this stub. Other
                // canonical functions, such as ToUpper, Trim or Year, throw NotSupportedException,
                // while the real provider turns them into PostgreSQL functions.
                default:
                    throw new NotSupportedException("Function " + f.Function.FullName);
            }
        }

        // ---- helpers ----

        static string OrderBy(Rel rel, string alias)
        {
            if (rel.Order.Count == 0) return "";
            return " ORDER BY " + string.Join(", ", rel.Order.Select(o => (alias == null ? "" : alias + ".") + Q(o.Key) + (o.Value ? " DESC NULLS LAST" : " NULLS FIRST")));
        }

        void Bind(string variable, string alias, Rel rel)
        {
            scope[variable] = new Binding { Alias = alias, Rel = rel };
        }

        string Alias()
        {
            return "t" + (++next);
        }

        string Name()
        {
            return "c" + (++next);
        }

        static string Join(string prefix, string name)
        {
            return prefix.Length == 0 ? name : prefix + "." + name;
        }

        static KeyValuePair<string, string> Pair(string key, string value)
        {
            return new KeyValuePair<string, string>(key, value);
        }

        static string Q(string identifier)
        {
            return "\"" + identifier.Replace("\"", "\"\"") + "\"";
        }

        static PrimitiveTypeKind Kind(TypeUsage type)
        {
            return ((PrimitiveType)type.EdmType).PrimitiveTypeKind;
        }

        static string StoreType(TypeUsage type)
        {
            switch (Kind(type))
            {
                case PrimitiveTypeKind.Boolean: return "bool";
                case PrimitiveTypeKind.Int32: return "int4";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                // Every kind not listed, such as Int64, Double or Guid, is cast to varchar in this
                // stub; the real provider uses matching PostgreSQL types such as int8, float8 and
                // uuid.
                default: return "varchar";
            }
        }

        public static NpgsqlDbType DbTypeOf(TypeUsage type)
        {
            switch (Kind(type))
            {
                case PrimitiveTypeKind.Boolean: return NpgsqlDbType.Boolean;
                case PrimitiveTypeKind.Int32: return NpgsqlDbType.Integer;
                case PrimitiveTypeKind.Decimal: return NpgsqlDbType.Numeric;
                case PrimitiveTypeKind.DateTime: return NpgsqlDbType.Timestamp;
                // Parameters of unlisted kinds are typed Varchar here, unlike the real provider,
                // which gives them their own Npgsql types.
                default: return NpgsqlDbType.Varchar;
            }
        }
    }
}
