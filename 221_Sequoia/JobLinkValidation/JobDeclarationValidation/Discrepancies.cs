/*
 * Holds paired job header and declaration values for consignor and consignee name, street,
 * city/state and post code, plus the two package counts, filled and checked by
 * ValidationMapperBase. The job header count is an int and the declaration total is a string, so
 * they are compared through ToString.
 */
namespace CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation
{
    public class Discrepancies:IDiscrepancies
    {
        public string JobHeaderConsignorName { get ; set; }
        public string JobHeaderConsignorPrimaryAddressStreet1 { get; set; }
        public string JobHeaderConsignorPrimaryAddressPostCode { get; set; }
        /// <summary>
        /// A job header with no package count is stored as 0 here, which the package check reads as
        /// nothing to compare.
        /// </summary>
        public int JobHeaderPackages { get; set; }
        public string DeclarationConsignorPartyName { get; set; }
        public string DeclarationConsignorPrimaryAddressStreet1 { get; set; }
        public string DeclarationConsignorPrimaryAddressPostCode { get; set; }
        public string DeclarationTotalPackages { get; set; }
        public string JobCityStateConsignor { get; set; }
        public string DeclarationCityStateConsignor { get; set; }
        public string JobHeaderConsigneeName { get; set; }
        public string JobHeaderConsigneePrimaryAddressStreet1 { get; set; }
        public string JobHeaderConsigneePrimaryAddressPostCode { get; set; }
        public string DeclarationConsigneePartyName { get; set; }
        public string DeclarationConsigneePrimaryAddressStreet1 { get; set; }
        public string DeclarationConsigneePrimaryAddressPostCode { get; set; }
        public string JobCityStateConsignee { get; set; }
        public string DeclarationCityStateConsignee { get; set; }
    }
}
