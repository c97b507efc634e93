using System;
using CYRETIX.Sequoia.Common;
using DevExpress.Data.Filtering;
using Xunit;

namespace Backend.Tests.SequoiaCommon
{
    [Collection("Dynamic LINQ")]
    public class CriteriaToDynamicLinqTests
    {
        [Fact]
        public void ListFilterBecomesDynamicLinqWhere()
        {
            // the list data cache turns the client's DevExpress filter into the Dynamic LINQ predicate of its cached rows
            var filter = CriteriaOperator.Parse("([Name] Like 'Al%' Or [Code] = 'X1') And [Count] Between (2, 8) And Not [Owner] Is Null");
            Assert.Equal("(((Name != null && Name.StartsWith(\"Al\")) Or (Code == \"X1\")) And ((2 <= Count) And (Count <= 8)) And !((Owner == null)))",
                CyretixCriteriaToWhereClauseHelper.GetDynamicLinqWhere(filter));
            Assert.Equal("(Id.ToString() == \"0f8fad5b-d9cb-469f-a165-70867728950e\")",
                CyretixCriteriaToWhereClauseHelper.GetDynamicLinqWhere(CriteriaOperator.Parse("[Id] = '0f8fad5b-d9cb-469f-a165-70867728950e'")));
            Assert.Equal("(When >= Convert.ToDateTime(\"2021-01-31\"))",
                CyretixCriteriaToWhereClauseHelper.GetDynamicLinqWhere(CriteriaOperator.Parse("[When] >= '2021-01-31'")));
        }

        [Fact]
        public void AnUnsignedDayOffsetCountsAllItsDigits()
        {
            // a saved list filter "fifteen days from today", written without a sign
            string where = CyretixCriteriaToWhereClauseHelper.GetDynamicLinqWhere(CriteriaOperator.Parse("[When] >= '@DAY 15'"));

            Assert.Equal(DateTime.Now.AddDays(15).Date, DateTime.Parse(where.Split('"')[1]).Date);
        }
    }
}
