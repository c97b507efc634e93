using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Common.Query
{
    /// <summary>
    /// Class that translates a sequoia query into the where clause to be used in sql commands
    /// </summary>
    public class SequoiaQueryToSqlGenerator : ISequoiaQueryToSqlGenerator
    {
        /// <summary>
        /// Used to convert a sequoia query to the where clause for use in sql commands
        /// </summary>
        /// <param name="sequoiaQuery"></param>
        /// <returns></returns>
        public SqlWhereClause GetWhereClause(ISequoiaQuery sequoiaQuery)
        {
            int parameterCount = 0;
            var queryBuilder = new StringBuilder();
            if (sequoiaQuery.QueryGroups.Any())
            {
                queryBuilder.Append("where ");
            }
            //init operator translator with the time now 
            var operatorTranslator = new OperatorTranslator(new OperatorTranslatorArgs
                                                                {
                                                                    CurrentTime = DateTime.Now
                                                                });
            var joinParams = new List<object>();
            foreach (var group in sequoiaQuery.QueryGroups)
            {
                if (queryBuilder[queryBuilder.Length - 1] == ')')
                {
                    queryBuilder.AppendFormat(" {0} ", group.GroupOperator);
                }
                queryBuilder.Append("(");
                foreach (var line in group.QueryLines)
                {
                    if (queryBuilder[queryBuilder.Length - 1] != '(')
                    {
                        queryBuilder.AppendFormat(" {0} ", line.LineOperator);
                    }
                    var whereClauseObject = operatorTranslator.GetOperatorTranslator(line.QueryField, line.Operator,
                                                                                     line.MatchArguments,
                                                                                     ref parameterCount);
                    queryBuilder.Append(whereClauseObject.WhereClause);
                    //if the whereclause is a custom constructed where clause for dates for instance then automatically bound the constructed parameters else use the line matchargs as param bindings
                    if (whereClauseObject.Parameters != null)
                    {
                        whereClauseObject.Parameters.ToList().ForEach(joinParams.Add);
                    }
                    else if (line.MatchArguments != null)
                    {
                        joinParams.AddRange(line.MatchArguments);
                    }
                }
                queryBuilder.Append(")");
            }
            return queryBuilder.ToString().Equals("where ()", StringComparison.CurrentCultureIgnoreCase) ? new SqlWhereClause { Parameters = new object[] { } } : new SqlWhereClause { WhereClause = queryBuilder.ToString(), Parameters = joinParams.ToArray() };
        }
    }
}
