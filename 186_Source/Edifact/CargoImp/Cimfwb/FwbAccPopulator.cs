/*
 * Turns up to six code and information pairs from FWB accounting data into account details on a
 * segment, in order from pair 1 to pair 6. Pairs with a missing part are left out, and later pairs
 * close the gap. Null accounting data leaves the segment untouched.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    /// <summary>
    /// Details of Account Information
    /// </summary>
    public class FwbAccPopulator
    {
        /// <summary>
        /// Populates all the data for the message.
        /// </summary>
        /// <param name="segment">The Edifact AccountingInformationSegment segment.</param>
        /// <param name="accountingInformation">The accounting information from FWB.</param>
        internal void PopulateMessage(AccountingInformationSegment segment, IFwbAccountingInformation accountingInformation)
        {
            if (accountingInformation == null)
            {
                return;
            }
            // The order of these calls decides the order of the details. For example, if pair 2 is
            // empty, pair 3 becomes the second detail added.
            SetAccountDetail(segment, accountingInformation.Code1, accountingInformation.Information1);
            SetAccountDetail(segment, accountingInformation.Code2, accountingInformation.Information2);
            SetAccountDetail(segment, accountingInformation.Code3, accountingInformation.Information3);
            SetAccountDetail(segment, accountingInformation.Code4, accountingInformation.Information4);
            SetAccountDetail(segment, accountingInformation.Code5, accountingInformation.Information5);
            SetAccountDetail(segment, accountingInformation.Code6, accountingInformation.Information6);
        }

        private void SetAccountDetail(AccountingInformationSegment segment, string code, string information)
        {
            // A code without information, or information without a code, is dropped rather than
            // added half filled.
            if (string.IsNullOrEmpty(code) || string.IsNullOrEmpty(information))
            {
                return;
            }
            segment.AddAccountDetail(code, information);
        }
    }
}
