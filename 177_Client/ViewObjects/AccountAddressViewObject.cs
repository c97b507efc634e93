/*
 * Builds a one-line, comma-separated display address from a wrapped IAccountAddress, and rebuilds
 * it on every read of FormattedAddress. Address parts are added in a fixed order. If any CRM
 * contact field is present, the trader identifier and one contact method follow. Empty parts are
 * skipped, and the trailing separator is cut at the end.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Client.Infrastructure.ViewObjects
{
    public class AccountAddressViewObject
    {
        private readonly IAccountAddress m_AccountAddress;

        public IAccountAddress AccountAddress
        {
            get { return m_AccountAddress; }
        }

        public string FormattedAddress
        {
            get { return FormatAddress(); }
        }

        public AccountAddressViewObject(IAccountAddress accountAddress)
        {
            m_AccountAddress = accountAddress;
        }

        private string FormatAddress()
        {
            var builder = new StringBuilder();

            AppendAddressData(builder, m_AccountAddress.Street1);
            AppendAddressData(builder, m_AccountAddress.Street2);
            AppendAddressData(builder, m_AccountAddress.Street3);
            AppendAddressData(builder, m_AccountAddress.City);
            AppendAddressData(builder, m_AccountAddress.State);
            AppendAddressData(builder, m_AccountAddress.PostCode);
            AppendAddressData(builder, m_AccountAddress.CountryCode);
            FormatContactInformation(builder, m_AccountAddress);

            var address = builder.ToString();

            // Every appended part ends in ", ", so dropping the last two characters removes only
            // the final separator. For example, Street1 "1 High St" and City "Leeds" give "1 High
            // St, Leeds". An all-empty address gives an empty string.
            return (address.Length > 0) ? address.Substring(0, address.Length - 2) : String.Empty;
        }

        private void FormatContactInformation(StringBuilder builder, IAccountAddress accountAddress)
        {
            // When the trader identifier, telephone, email and fax are all empty, nothing
            // CRM-related is appended.
            if (!IsCrmContactDataSet(accountAddress)) { return; }
            if (!String.IsNullOrEmpty(accountAddress.TraderIdentifier))
            {
                AppendAddressData(builder, accountAddress.TraderIdentifier);
            }

            AppendAddressData(builder, SetContactMethod(accountAddress));
        }

        /// <summary>
        /// Picks only the first present contact, in the order telephone, email, fax. With both
        /// Telephone and Fax set, only "TEL: ..." is shown. Returns null when none is set, and
        /// AppendAddressData then skips it.
        /// </summary>
        private string SetContactMethod(IAccountAddress accountAddress)
        {
            if (!String.IsNullOrEmpty(accountAddress.Telephone))
            {
                return "TEL: " + accountAddress.Telephone;
            }
            if (!String.IsNullOrEmpty(accountAddress.Email))
            {
                return "EML: " + accountAddress.Email;
            }
            if (!String.IsNullOrEmpty(accountAddress.Fax))
            {
                return "FAX: " + accountAddress.Fax;
            }

            return null;
        }

        private bool IsCrmContactDataSet(IAccountAddress accountAddress)
        {
            if ((String.IsNullOrEmpty(accountAddress.TraderIdentifier))
                && (String.IsNullOrEmpty(accountAddress.Telephone))
                && (String.IsNullOrEmpty(accountAddress.Email))
                && (String.IsNullOrEmpty(accountAddress.Fax)))
            {
                return false;
            }
            return true;
        }

        private void AppendAddressData(StringBuilder builder, string addressData)
        {
            if (!String.IsNullOrEmpty(addressData))
            {
                builder.AppendFormat("{0}, ", addressData);
            }
        }
    }
}
