/*
 * Requires the destination party's address to be all or nothing: name, street, city and post code
 * must be all filled or all blank, with the country present exactly when they are filled.
 */
using System;

using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalValidation
{
    /// <summary>
    /// Class that manages the TraderAddressShouldBeFullyCompletedRule
    /// </summary>
    public class TraderAddressShouldBeFullyCompletedRule : ArrivalLevelRuleBase
    {
        /// <inheritdoc />
        public override string InvalidMessage { get; set; }

        /// <inheritdoc />
        public override string RuleName
        {
            get { return "TraderAddressShouldBeFullyCompletedRule"; }
        }

        /// <inheritdoc />
        public override FailedValidationType FailedValidationType
        {
            get { return (FailedValidationType)0x1e; }
        }

        /// <inheritdoc />
        protected override bool DoValidation(NctsArrival recordToValidate)
        {
            // Name emptiness is the reference that each other field is compared against; null and
            // empty strings both count as empty.
            bool isNameNullOrEmpty = String.IsNullOrEmpty(recordToValidate.DestinationParty.Name);

            // Example: name "X", street "Y" and an empty city give false == true for the city, so
            // validate is false; all four fields empty with a null country passes.
            bool validate = (isNameNullOrEmpty == String.IsNullOrEmpty(recordToValidate.DestinationParty.Street)) &&
                            (isNameNullOrEmpty == String.IsNullOrEmpty(recordToValidate.DestinationParty.City)) &&
                            (isNameNullOrEmpty == String.IsNullOrEmpty(recordToValidate.DestinationParty.PostCode)) &&
                            (isNameNullOrEmpty == recordToValidate.DestinationParty.Country.IsBusinessObjectNull());

            if (validate)
            {
                return true;
            }

            InvalidMessage = Properties.Resources.TraderAddressShouldBeFullyCompletedRuleMessage;

            return false;
        }
    }
}
