/*
 * Maps one row of [Transportation].[CsdRegulatedAgent]: a regulated agent entry tied to a
 * consignment security declaration through ConsignmentSecurityDeclarationId and to a category
 * through RegulatedEntityCategoryId. AgentType is a raw int with no range check here.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[CsdRegulatedAgent]")]
    [PrimaryKey("CsdRegulatedAgentId", autoIncrement = false)]
    public class CsdRegulatedAgentPoco
    {
        [Column("CsdRegulatedAgentID")]
        public Guid CsdRegulatedAgentId { get; set; }

        [Column("ConsignmentSecurityDeclarationID")]
        public Guid ConsignmentSecurityDeclarationId { get; set; }

        [Column("RegulatedEntityCategoryID")]
        public Guid RegulatedEntityCategoryId { get; set; }

        [Column("Country")]
        public string Country { get; set; }

        [Column("AgentType")]
        public int AgentType { get; set; }

        [Column("Identity")]
        public string Identity { get; set; }

        /// <summary>
        /// ExpiryDate is non-nullable, so a default date is written if a caller leaves it unset.
        /// DisplayOrder is nullable and may stay NULL.
        /// </summary>
        [Column("ExpiryDate")]
        public DateTime ExpiryDate { get; set; }

        [Column("DisplayOrder")]
        public int? DisplayOrder { get; set; }
    }
}
