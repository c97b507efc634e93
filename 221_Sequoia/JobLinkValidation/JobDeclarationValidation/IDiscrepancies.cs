/*
 * Defines a side-by-side record that compares job header and declaration party details. For both
 * consignor and consignee it holds name, street, post code and a city/state value, and it also
 * holds a package count on each side.
 */
namespace CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation
{
    public interface IDiscrepancies
    {
        string JobHeaderConsignorName { get; set; }

        string JobHeaderConsignorPrimaryAddressStreet1 { get; set; }

        string JobHeaderConsignorPrimaryAddressPostCode { get; set; }

        int JobHeaderPackages { get; set; }

        string DeclarationConsignorPartyName { get; set; }

        string DeclarationConsignorPrimaryAddressStreet1 { get; set; }

        string DeclarationConsignorPrimaryAddressPostCode { get; set; }

        /// <summary>
        /// Unlike JobHeaderPackages, which is an int, this total is a string, so comparing the two
        /// needs a conversion.
        /// </summary>
        string DeclarationTotalPackages { get; set; }

        /// <summary>
        /// City and state are held as one combined string per party, on both the job side and the
        /// declaration side.
        /// </summary>
        string JobCityStateConsignor { get; set; }

        string DeclarationCityStateConsignor { get; set; }

        string JobHeaderConsigneeName { get; set; }

        string JobHeaderConsigneePrimaryAddressStreet1 { get; set; }

        string JobHeaderConsigneePrimaryAddressPostCode { get; set; }

        string DeclarationConsigneePartyName { get; set; }

        string DeclarationConsigneePrimaryAddressStreet1 { get; set; }

        string DeclarationConsigneePrimaryAddressPostCode { get; set; }

        string JobCityStateConsignee { get; set; }

        string DeclarationCityStateConsignee { get; set; }
    }
}
