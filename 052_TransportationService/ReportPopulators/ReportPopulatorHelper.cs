/*
 * Formatting helpers for report populators that turn accounts, address parts, dates and driver
 * data into display strings. GetFormattedAddress is the core: the account address lookup and
 * callers with loose address fields both go through it. It relies on BuildStringWithComma to skip
 * blank parts and upper-case the rest. The lookup and driver helpers return an empty string rather
 * than null when nothing usable is found.
 */
using System;
using System.Linq;
using System.Text;

using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.TransportationService.ReportPopulators
{
    internal static class ReportPopulatorHelper
    {
        internal static string GetConsignorConsigneeAddressDetails(IAccount account)
        {
            if (account == null)
            {
                return string.Empty;
            }

            // Both lists are built up front so that the choice below can require exactly one match
            // of each kind.
            var collectionAddresses = account.Addresses.Where(x => x.IsCollection).ToList();
            var primaryAddresses = account.Addresses.Where(x => x.IsPrimaryAddress).ToList();

            // A single collection address takes priority; a primary address is only considered
            // when there isn't exactly one collection address.
            if (collectionAddresses.Count == 1)
            {
                return GetFormattedAddress(account.Name,
                                           collectionAddresses[0].Street1,
                                           collectionAddresses[0].Street2,
                                           collectionAddresses[0].Street3,
                                           collectionAddresses[0].City,
                                           collectionAddresses[0].State,
                                           collectionAddresses[0].PostCode,
                                           collectionAddresses[0].CountryCode);
            }
            else if (primaryAddresses.Count == 1)
            {
                // For example, two collection addresses plus one primary address picks the
                // primary. The address's country code is passed where the formatter expects a
                // country name.
                return GetFormattedAddress(account.Name, 
                                           primaryAddresses[0].Street1,
                                           primaryAddresses[0].Street2,
                                           primaryAddresses[0].Street3,
                                           primaryAddresses[0].City,
                                           primaryAddresses[0].State,
                                           primaryAddresses[0].PostCode,
                                           primaryAddresses[0].CountryCode);
            }
            else
            {
                // No match, or several of both kinds, gives an empty string.
                return "";
            }
        }

        internal static string GetFormattedAddress(string name, string street1, string street2, string street3, string city, string state, string postCode, string countryName)
        {
            StringBuilder formattedAddress = new StringBuilder();

            // Name through state each end with a line break, while postcode and country stay
            // together on the last line.
            BuildStringWithComma(formattedAddress, name, true);
            BuildStringWithComma(formattedAddress, street1, true);
            BuildStringWithComma(formattedAddress, street2, true);
            BuildStringWithComma(formattedAddress, street3, true);
            BuildStringWithComma(formattedAddress, city, true);
            BuildStringWithComma(formattedAddress, state, true);
            BuildStringWithComma(formattedAddress, postCode, false);
            BuildStringWithComma(formattedAddress, countryName, false);

            // The comma is moved from the start of each line to the end of the previous one. For
            // example, Acme, 1 Road, Town, AB1 and UK build "ACME\n, 1 ROAD\n, TOWN\n, AB1, UK",
            // which becomes "ACME,\n1 ROAD,\nTOWN,\nAB1, UK".
            formattedAddress.Replace(Environment.NewLine + ", ", "," + Environment.NewLine);

            return formattedAddress.ToString();
        }

        internal static string GetFormattedDate(DateTime? date, string time)
        {
            if (!date.HasValue)
            {
                return string.Empty;
            }

            // DayOfWeek.ToString gives the enum name, so Monday becomes Mon. The date uses the
            // current culture's short date pattern, and an empty time leaves a trailing space.
            return string.Format("{0} {1} {2}", date.Value.DayOfWeek.ToString().Substring(0, 3), date.Value.ToString("d"), string.IsNullOrEmpty(time) ? string.Empty : time);
        }

        internal static string GetPersonCollectingDeliveringName(string driverName, IDriverDetail driverDetail)
        {
            // An explicit driver name wins over the driver detail's name.
            if (!string.IsNullOrEmpty(driverName))
            {
                return driverName;
            }
            else if (driverDetail != null && !string.IsNullOrEmpty(driverDetail.Name))
            {
                return driverDetail.Name;
            }

            return string.Empty;
        }

        internal static string GetDriverIdentifier(string driverIdentifier, IDriverDetail driverDetail)
        {
            // An explicit identifier wins over the driver detail's DriverId.
            if (!string.IsNullOrEmpty(driverIdentifier))
            {
                return driverIdentifier;
            }
            else if (driverDetail != null && !string.IsNullOrEmpty(driverDetail.DriverId))
            {
                return driverDetail.DriverId;
            }

            return string.Empty;
        }

        #region Private Method

        private static void BuildStringWithComma(StringBuilder builder, string stringToAppend, bool appendLine)
        {
            // Skipping blank parts keeps the output free of empty lines and doubled separators.
            if (string.IsNullOrEmpty(stringToAppend))
            {
                return;
            }

            // No separator is added before the first kept part, so the text never starts with a
            // comma.
            if (builder.Length > 0)
            {
                builder.Append(", ");
            }

            builder.Append(stringToAppend.ToUpper());

            if (appendLine)
            {
                builder.AppendLine();
            }
        }

        #endregion
    }
}
