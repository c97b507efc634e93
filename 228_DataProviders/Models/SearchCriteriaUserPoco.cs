/*
 * Maps [Query].[SearchCriteriaUser] rows. Each row stores a named search criteria string for one
 * user and one query definition, under a caller-supplied key.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models
{
    [TableName("[Query].[SearchCriteriaUser]")]
    [PrimaryKey("SearchCriteriaUserID", autoIncrement = false)]
    public class SearchCriteriaUserPoco
    {  
        [Column("SearchCriteriaUserID")]
        public Guid SearchCriteriaUserId { get; set; }

        [Column("QueryDefinitionID")] 
        public Guid QueryDefinitionId { get; set; }

        [Column("UserID")] 
        public Guid UserId { get; set; }

        [Column("Name")] 
        public string Name { get; set; }

        [Column("SearchCriteria")] 
        public string SearchCriteria { get; set; }
    }
}
