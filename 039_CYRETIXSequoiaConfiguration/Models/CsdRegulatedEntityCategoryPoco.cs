using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco.Models
{
    /// <summary>
    /// Poco to represent regulated entity category.
    /// </summary>
    [TableName("[Transportation].[CsdRegulatedEntityCategory]")]
    [PrimaryKey("CsdRegulatedEntityCategoryId", autoIncrement = false)]
    public class CsdRegulatedEntityCategoryPoco
    {
        /// <summary>
        /// The id of the regulated entity category. 
        /// </summary>
        [Column("CsdRegulatedEntityCategoryID")]
        public Guid CsdRegulatedEntityCategoryId { get; set; }
        /// <summary>
        /// The code of the regulated entity category.
        /// </summary>
        [Column("Code")]
        public string Code { get; set;}
        /// <summary>
        /// The description of the regulated entity category.
        /// </summary>
        [Column("Description")]
        public string Description { get; set; }
    }
}
