using System.Collections.Generic;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    public class RecordMatchingRule
    {
        public RecordMatchingRule()
        {
        }

        /// <summary>
        /// tableName expressed with two part naming
        /// [dbo].[Table]
        /// </summary>
        public string TableName { get; set; }

        public List<string> MatchFields { get; set; }

        public bool StandingData { get; set; } 
    }
}
