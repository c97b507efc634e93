using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.ReportDataConverters
{
    /// <summary>
    /// Create Export Report consignor/consignee and Return office booking address.
    /// </summary>
    internal static class ExportReportPartyAddress
    {
        /// <summary>
        /// Build consignor and consignee address with party Trades identity number.
        /// </summary>
        /// <param name="declarationParty">The declaration party.</param>
        /// <returns>The party full address.</returns>
        internal static string BuildWithTin(IDeclarationParty declarationParty)
        {
            if (declarationParty == null || declarationParty.IsEmpty())
            {
                return string.Empty;
            }

            StringBuilder address = new StringBuilder();
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.TradersIdentityNumber, address);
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
        /// Build consignor and consignee address without party Trades identity number.
        /// </summary>
        /// <param name="declarationParty">The declaration party.</param>
        /// <returns>The party full address.</returns>
        internal static string BuildWithoutTin(IDeclarationParty declarationParty)
        {
            if (declarationParty == null || declarationParty.IsEmpty())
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

            // Party name and address should be converted to uppercase
            stringBuildertoAppendTo.Append(stringToAppend.ToUpper(CultureInfo.InvariantCulture));
        }
    }
}
