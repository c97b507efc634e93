/*
 * Maps [Query].[SearchCriteriaView] rows; unlike SearchCriteriaUserPoco, it carries a query
 * definition key instead of an ID, and UserId is nullable.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models
{
    [TableName("[Query].[SearchCriteriaView]")]
    [PrimaryKey("SearchCriteriaID", autoIncrement = false)]
    public class SearchCriteriaViewPoco
    {
        [Column("SearchCriteriaID")]
        public Guid SearchCriteriaId { get; set; }
        /// <summary>
        /// Properties without a Column attribute map to a column of the same name under PetaPoco's
        /// default mapping.
        /// </summary>
        public string QueryDefinitionKey { get; set; }
        [Column("UserID")]
        public Guid? UserId { get; set; }
        public string Name { get; set; }
        public string SearchCriteria { get; set; }
    }
}
