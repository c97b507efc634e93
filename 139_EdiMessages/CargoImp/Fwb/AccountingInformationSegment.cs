/*
 * Holds up to six accounting detail pairs and writes them as the ACC segment of an FWB being built
 * in a StringBuilder. AddAccountDetail fills a list that is created on the first add. BuildSegment
 * reads that list and writes nothing when it is empty or was never created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class AccountingInformationSegment
    {
        /// <summary>
        /// Null until the first AddAccountDetail call.
        /// </summary>
        private IList<AccountDetail> m_AccountDetails;

        /// <summary>
        /// The ACC tag is written once, then each pair follows as "/identifier/information" and
        /// ends its own line. Example: pairs (GEN, A) and (GEN, B) give "ACC/GEN/A" and then
        /// "/GEN/B".
        /// </summary>
        internal void BuildSegment(StringBuilder message)
        {
            if(m_AccountDetails == null || !m_AccountDetails.Any())
            {
                return;
            }
            
            message.Append("ACC");
            foreach (var accountDetail in m_AccountDetails)
            {
                message.Append("/");
                message.Append(accountDetail.AccountingInformationIdentifier);
                message.Append("/");
                message.Append(accountDetail.AccountingInformation);
                message.Append(Environment.NewLine);
            }
        }

        public void AddAccountDetail(string accountingInformationIdentifier, string accountingInformation)
        {
            Check.ArgumentNotNullString(accountingInformationIdentifier, "accountingInformationIdentifier");
            Check.ArgumentNotNullString(accountingInformation, "accountingInformation");

            if (m_AccountDetails == null)
            {
                m_AccountDetails = new List<AccountDetail>();
            }

            // The count is checked before adding, so the sixth call succeeds and the seventh
            // throws InvalidOperationException without changing the list.
            if(m_AccountDetails.Count == 6)
            {
                throw new InvalidOperationException("Account Detail can occur a maximum of 6 times");
            }

            m_AccountDetails.Add(new AccountDetail { AccountingInformationIdentifier = accountingInformationIdentifier, AccountingInformation = accountingInformation });
        }

        #region internal types

        internal class AccountDetail
        {
            public string AccountingInformationIdentifier { get; set; }
            public string AccountingInformation { get; set; }
        }

        #endregion

    }
}
