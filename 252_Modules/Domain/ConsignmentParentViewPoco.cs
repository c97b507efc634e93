using System;
using System.Collections.Generic;
using System.Reflection;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// Describes a consignment header's parent.
    /// Statuses for the Sequoia Controlled enum are amongst the properties of this poco. i.e State.
    /// References to lookup data sources are amongst the properties of this poco.
    /// </summary>
    [TableName("[JobCosting].[ConsignmentParentView]")]
    public class ConsignmentParentViewPoco
    {
        [Column("JobCostingHeaderID")]
        public Guid JobCostingHeaderId { get; set; }

        [Column("ParentID")]
        public Guid? ParentId { get; set; }

        [Column("ParentType")]
        public string ParentType { get; set; }

        [Column("Type")]
        public string Type { get; set; }

        /// <summary>
        /// Sea/Air
        /// </summary>
        [Column("Mode")]
        public string Mode { get; set; }

        /// <summary>
        /// Customer Supplied Reference / Job Reference / Export SHID
        /// </summary>
        [Column("Reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Pre-advice Reference / Master Reference
        /// </summary>
        [Column("ConsolidationReference")]
        public string ConsolidationReference { get; set; }

        /// <summary>
        /// CompanyName of the Company that is responsible for the Job
        /// </summary>
        [Column("CustomerName")]
        public string CustomerName { get; set; }

        /// <summary>
        /// UploadCode/ShortCode of the Company that is responsible for the Job
        /// </summary>
        [Column("CustomerShortCode")]
        public string CustomerShortCode { get; set; }

        [Column("Master")]
        public string Master { get; set; }

        [Column("House")]
        public string House { get; set; }

        [Column("Split")]
        public string Split { get; set; }

        /// <summary>
        /// LocalCode of Origin Port
        /// </summary>
        [Column("Origin")]
        public string Origin { get; set; }

        /// <summary>
        /// Local Code of the Destination Port
        /// </summary>
        [Column("Destination")]
        public string Destination { get; set; }

        [Column("State")]
        public string State { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }

        public static List<string> GetPropertyNames()
        {
            var result = new List<String>();
            foreach(PropertyInfo info in typeof(ConsignmentParentViewPoco).GetProperties() )
            {
                string name = info.Name;
                if (info.PropertyType == typeof (Guid)
                    && info.Name.EndsWith("Id", StringComparison.CurrentCulture))
                {
                    name = info.Name.Substring(0, info.Name.Length - 2) + "ID";
                }
                result.Add(name);
            }
            return result;
        }
    }
}
