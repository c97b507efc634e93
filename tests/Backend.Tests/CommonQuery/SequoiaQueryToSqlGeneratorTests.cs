/*
 * Runs the SQL where clause built from a query against a small SQLite job table and checks which
 * rows it selects. Each test builds a query from groups of lines and generates the clause with its
 * parameters. It then appends the clause to a plain select and compares the fetched references.
 * The first test covers lines and groups joined by Or, the second the same joined by And.
 */
using System;
using System.Linq;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Common.Query;
using Xunit;

namespace Backend.Tests.CommonQuery
{
    public class SequoiaQueryToSqlGeneratorTests
    {
        /// <summary>
        /// Fetch fills this by column name, so the property names match the table's columns.
        /// </summary>
        private class JobRow
        {
            public string Reference { get; set; }
            public DateTime CreatedOn { get; set; }
        }

        [Fact]
        public void WhereClauseSelectsTheRowsTheQueryDescribes()
        {
            // the data providers append the generated where clause and its parameters to their select
            // the first line of a group and the first group carry And, which adds no operator; the others say how they join
            var query = new SequoiaQuery("Jobs", new[]
            {
                new QueryGroup(QueryOperator.And, new[]
                {
                    new QueryLine("Reference", ComparisonOperator.Contains, QueryOperator.And, new object[] { "AB" }),
                    new QueryLine("Reference", ComparisonOperator.Equal, QueryOperator.Or, new object[] { "OLD-1" })
                }),
                new QueryGroup(QueryOperator.Or, new[]
                {
                    new QueryLine("CreatedOn", ComparisonOperator.InThisWeek, QueryOperator.And, null)
                })
            });
            // The result carries the clause text and its parameter values, in the order the
            // clause's placeholders take them.
            var where = new SequoiaQueryToSqlGenerator().GetWhereClause(query);

            using (var db = new SqliteDatabaseProvider().GetDatabase())
            {
                db.Execute("CREATE TABLE Job (Reference TEXT, CreatedOn DATETIME)");
                // Dates are taken from now: fourteen days or a year back always lies outside the
                // current week, whatever today's weekday.
                db.Execute("INSERT INTO Job VALUES (@0, @1)", "JAB-1", DateTime.Now.AddDays(-14));
                db.Execute("INSERT INTO Job VALUES (@0, @1)", "JXY-2", DateTime.Now);
                db.Execute("INSERT INTO Job VALUES (@0, @1)", "JXY-3", DateTime.Now.AddDays(-14));
                db.Execute("INSERT INTO Job VALUES (@0, @1)", "OLD-1", DateTime.Now.AddYears(-1));

                // The clause is appended straight after the table name. Here it selects (Reference
                // contains AB or equals OLD-1) or created this week. JAB-1 matches on AB, JXY-2 on
                // this week and OLD-1 on equality, while JXY-3 matches nothing.
                var found = db.Fetch<JobRow>("SELECT * FROM Job " + where.WhereClause, where.Parameters.ToArray());

                // Sorted so the check does not depend on the order the rows come back in.
                Assert.Equal(new[] { "JAB-1", "JXY-2", "OLD-1" }, found.Select(x => x.Reference).OrderBy(x => x));
            }
        }

        [Fact]
        public void LinesAndGroupsJoinedByAndSelectOnlyTheRowsMeetingAllOfThem()
        {
            // a second line or group that carries And is joined with And, as Or ones are joined with Or
            var query = new SequoiaQuery("Jobs", new[]
            {
                new QueryGroup(QueryOperator.And, new[]
                {
                    new QueryLine("Reference", ComparisonOperator.Contains, QueryOperator.And, new object[] { "XY" }),
                    new QueryLine("Reference", ComparisonOperator.Contains, QueryOperator.And, new object[] { "-2" })
                }),
                new QueryGroup(QueryOperator.And, new[]
                {
                    new QueryLine("CreatedOn", ComparisonOperator.InThisWeek, QueryOperator.And, null)
                })
            });
            var where = new SequoiaQueryToSqlGenerator().GetWhereClause(query);

            using (var db = new SqliteDatabaseProvider().GetDatabase())
            {
                db.Execute("CREATE TABLE Job (Reference TEXT, CreatedOn DATETIME)");
                db.Execute("INSERT INTO Job VALUES (@0, @1)", "JXY-2", DateTime.Now);
                db.Execute("INSERT INTO Job VALUES (@0, @1)", "JXY-3", DateTime.Now);
                db.Execute("INSERT INTO Job VALUES (@0, @1)", "JAB-2", DateTime.Now);
                // Contains both XY and -2, so only its date, fourteen days back, keeps it out.
                db.Execute("INSERT INTO Job VALUES (@0, @1)", "JXY-20", DateTime.Now.AddDays(-14));

                var found = db.Fetch<JobRow>("SELECT * FROM Job " + where.WhereClause, where.Parameters.ToArray());

                // Of the other rows, JXY-3 lacks -2 and JAB-2 lacks XY, which leaves JXY-2 as the
                // one row meeting all three lines.
                Assert.Equal(new[] { "JXY-2" }, found.Select(x => x.Reference));
            }
        }
    }
}
