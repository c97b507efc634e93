// Stand-in for PetaPoco: the SQL builder (Sql, Sql.Builder, joins) and the @0 / @name parameter handling.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PetaPoco
{
    public class Sql
    {
        private readonly string m_Sql;
        private readonly object[] m_Args;
        private Sql m_Rhs;
        private string m_SqlFinal;
        private object[] m_ArgsFinal;

        public Sql()
        {
        }

        public Sql(string sql, params object[] args)
        {
            m_Sql = sql;
            m_Args = args;
        }

        public static Sql Builder
        {
            get { return new Sql(); }
        }

        public string SQL
        {
            get
            {
                Build();
                return m_SqlFinal;
            }
        }

        public object[] Arguments
        {
            get
            {
                Build();
                return m_ArgsFinal;
            }
        }

        public Sql Append(Sql sql)
        {
            if (m_Rhs != null)
            {
                m_Rhs.Append(sql);
            }
            else
            {
                m_Rhs = sql;
            }

            m_SqlFinal = null;
            return this;
        }

        public Sql Append(string sql, params object[] args)
        {
            return Append(new Sql(sql, args));
        }

        public Sql Where(string sql, params object[] args)
        {
            return Append(new Sql("WHERE (" + sql + ")", args));
        }

        public Sql OrderBy(params object[] columns)
        {
            return Append(new Sql("ORDER BY " + string.Join(", ", columns.Select(x => x.ToString()))));
        }

        public Sql Select(params object[] columns)
        {
            return Append(new Sql("SELECT " + string.Join(", ", columns.Select(x => x.ToString()))));
        }

        public Sql From(params object[] tables)
        {
            return Append(new Sql("FROM " + string.Join(", ", tables.Select(x => x.ToString()))));
        }

        public Sql GroupBy(params object[] columns)
        {
            return Append(new Sql("GROUP BY " + string.Join(", ", columns.Select(x => x.ToString()))));
        }

        public SqlJoinClause InnerJoin(string table)
        {
            return new SqlJoinClause(Append(new Sql("INNER JOIN " + table)));
        }

        public SqlJoinClause LeftJoin(string table)
        {
            return new SqlJoinClause(Append(new Sql("LEFT JOIN " + table)));
        }

        public override string ToString()
        {
            return SQL;
        }

        private void Build()
        {
            if (m_SqlFinal != null)
            {
                return;
            }

            var sb = new StringBuilder();
            var args = new List<object>();
            Build(sb, args, null);
            m_SqlFinal = sb.ToString();
            m_ArgsFinal = args.ToArray();
        }

        private void Build(StringBuilder sb, List<object> args, Sql lhs)
        {
            if (!string.IsNullOrEmpty(m_Sql))
            {
                if (sb.Length > 0)
                {
                    sb.Append("\n");
                }

                var sql = ParametersHelper.ProcessParams(m_Sql, m_Args, args);

                if (Is(lhs, "WHERE ") && Is(this, "WHERE "))
                {
                    sql = "AND " + sql.Substring(6);
                }

                if (Is(lhs, "ORDER BY ") && Is(this, "ORDER BY "))
                {
                    sql = ", " + sql.Substring(9);
                }

                sb.Append(sql);
            }

            if (m_Rhs != null)
            {
                m_Rhs.Build(sb, args, this);
            }
        }

        private static bool Is(Sql sql, string sqltype)
        {
            return sql != null && sql.m_Sql != null && sql.m_Sql.StartsWith(sqltype, StringComparison.InvariantCultureIgnoreCase);
        }

        public class SqlJoinClause
        {
            private readonly Sql m_Sql;

            public SqlJoinClause(Sql sql)
            {
                m_Sql = sql;
            }

            public Sql On(string onClause, params object[] args)
            {
                return m_Sql.Append("ON " + onClause, args);
            }
        }
    }

    internal static class ParametersHelper
    {
        private static readonly Regex ParamPrefixRegex = new Regex(@"(?<!@)@\w+", RegexOptions.Compiled);

        /// <summary>
        /// Rewrites @0, @1 and @name references of <paramref name="sql"/> into positions of <paramref name="destArgs"/>,
        /// expanding enumerable arguments into lists of parameters (for IN (@0)).
        /// </summary>
        public static string ProcessParams(string sql, object[] argsSrc, List<object> destArgs)
        {
            // A null argument array becomes an empty one in this stub, so @0 then throws
            // ArgumentOutOfRangeException; PetaPoco reads the array's Length directly and so fails
            // with a NullReferenceException instead.
            argsSrc = argsSrc ?? new object[0];

            return ParamPrefixRegex.Replace(sql, m =>
            {
                var param = m.Value.Substring(1);
                object argVal;

                int paramIndex;
                if (int.TryParse(param, out paramIndex))
                {
                    if (paramIndex < 0 || paramIndex >= argsSrc.Length)
                    {
                        throw new ArgumentOutOfRangeException(string.Format("Parameter '@{0}' specified but only {1} parameters supplied (in `{2}`)", paramIndex, argsSrc.Length, sql));
                    }

                    argVal = argsSrc[paramIndex];
                }
                else
                {
                    var found = false;
                    argVal = null;
                    foreach (var o in argsSrc)
                    {
                        // A null argument is skipped in this stub while it looks for a property
                        // matching the parameter name; PetaPoco calls GetType on every argument,
                        // so a null one throws NullReferenceException there.
                        var pi = o?.GetType().GetProperty(param);
                        if (pi != null)
                        {
                            argVal = pi.GetValue(o, null);
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        throw new ArgumentException(string.Format("Parameter '@{0}' specified but none of the passed arguments have a property with this name (in '{1}')", param, sql));
                    }
                }

                if (argVal is IEnumerable && !(argVal is string) && !(argVal is byte[]))
                {
                    var sb = new StringBuilder();
                    foreach (var i in (IEnumerable)argVal)
                    {
                        sb.Append((sb.Length == 0 ? "@" : ",@") + destArgs.Count);
                        destArgs.Add(i);
                    }

                    // For an empty list this stub writes NULL in place of the parameter list,
                    // which is not what PetaPoco writes.
                    if (sb.Length == 0)
                    {
                        // an empty list still has to give valid SQL: IN (NULL) matches nothing
                        return "NULL";
                    }

                    return sb.ToString();
                }

                destArgs.Add(argVal);
                return "@" + (destArgs.Count - 1);
            });
        }
    }
}
