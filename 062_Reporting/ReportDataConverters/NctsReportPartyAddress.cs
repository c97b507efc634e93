using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.ReportDataConverters
{
    /// <summary>
    /// Create NCTS Report consignor/consignee and Return office booking address.
    /// </summary>
    internal static class NctsReportPartyAddress
    {
        /// <summary>
        /// Build consignor and consignee address text for NCTS transit report tags with out TIN
        /// </summary>
        /// <param name="declarationParty">The party consignor or consignee</param>
        /// <returns>The full party address excluding TIN </returns>
        internal static string BuildWithoutTin(INctsParty declarationParty)
        {
            if (declarationParty == null || declarationParty.IsEmpty)
            {
                return string.Empty;
            }

            StringBuilder address = new StringBuilder();
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.Name, address);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.Street, address);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.City, address);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.PostCode, address);

            if (!string.IsNullOrEmpty(declarationParty.Country.IsoCode))
            {
                if (!string.IsNullOrEmpty(declarationParty.PostCode))
                {
                    address.Append(" ");
                }
                else
                {
                    address.AppendLine();
                }

                address.Append(declarationParty.Country.IsoCode);
            }

            return address.ToString();
        }

        /// <summary>
        /// Build consignor and consignee address text for NCTS transit report tags with TIN
        /// </summary>
        /// <param name="declarationParty">The party consignor or consignee</param>
        /// <returns>The full party address including TIN </returns>
        internal static string BuildWithTin(INctsParty declarationParty)
        {
            if (declarationParty == null || declarationParty.IsEmpty)
            {
                return string.Empty;
            }

            StringBuilder address = new StringBuilder();
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.TraderIdentityNumber, address);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.Name, address);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.Street, address);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.City, address);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.PostCode, address);

            if (!string.IsNullOrEmpty(declarationParty.Country.IsoCode))
            {
                if (!string.IsNullOrEmpty(declarationParty.PostCode))
                {
                    address.Append(" ");
                }
                else
                {
                    address.AppendLine();
                }

                address.Append(declarationParty.Country.IsoCode);
            }

            return address.ToString();
        }

        /// <summary>
        /// Build return office address details
        /// </summary>
        /// <param name="customsOffice">customs office business object</param>
        /// <returns>The customs office full address details</returns>
        internal static string BuildReturnOfficeAddress(EuCustomsOffice customsOffice)
        {
            if (customsOffice == null || !customsOffice.IsActive)
            {
                return string.Empty;
            }

            StringBuilder address = new StringBuilder();
            AddtoStringBuilderWithLineSpacingIfNotEmpty(customsOffice.CustomsOfficeReference, address);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(customsOffice.Name, address);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(customsOffice.Street1, address);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(customsOffice.City, address);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(customsOffice.PostCode, address);

            if (!string.IsNullOrEmpty(customsOffice.Country.IsoCode))
            {
                if (!string.IsNullOrEmpty(customsOffice.PostCode))
                {
                    address.Append(" ");
                }
                else
                {
                    address.AppendLine();
                }

                address.Append(customsOffice.Country.IsoCode);
            }

            return address.ToString();
        }

        /// <summary>
        /// Append the string to string builder only when valid
        /// </summary>
        /// <param name="stringToAppend">The string to append</param>
        /// <param name="stringBuildertoAppendTo">The string builder to hold the appended string</param>
        private static void AddtoStringBuilderWithLineSpacingIfNotEmpty(string stringToAppend, StringBuilder stringBuildertoAppendTo)
        {
            if (string.IsNullOrEmpty(stringToAppend))
            {
                return;
            }

            if (stringBuildertoAppendTo.Length > 0)
            {
                stringBuildertoAppendTo.AppendLine();
            }

            stringBuildertoAppendTo.Append(stringToAppend);
        }
    }
}
