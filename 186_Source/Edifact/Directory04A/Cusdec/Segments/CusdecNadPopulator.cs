/*
 * Fills CUSDEC NAD party segments from the declarant, consignee, consignor, premises and
 * supervising-office parties of a declaration header, or from the consignee, consignor and
 * supervising office of one declaration item. Each text field passes through GetTrimmedValue,
 * which turns null or empty into an empty string and cuts longer values to a fixed maximum. The
 * maximums are 17 characters for the trader identity, 35 for name, street and city, 9 for postcode
 * and 2 for country. Country codes come from GetCountryCode before trimming, while the TURN
 * variants copy an EORI value as it stands. The methods keep no state and only overwrite the
 * fields they set.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments {
    internal static class CusdecNadPopulator {
        internal static void PopulateDeclarantNadSegmentFromDeclaration(CusdecNadSegment segment, Declaration declaration) {
            segment.TradersIdentity = GetTrimmedValue(declaration.SadHeader.DeclarantParty.TradersIdentityNumber, 17);
            segment.Name = GetTrimmedValue(declaration.SadHeader.DeclarantParty.Name, 35);
            segment.Street = GetTrimmedValue(declaration.SadHeader.DeclarantParty.Street, 35);
            segment.City = GetTrimmedValue(declaration.SadHeader.DeclarantParty.City, 35);
            segment.Postcode = GetTrimmedValue(declaration.SadHeader.DeclarantParty.PostCode, 9);
            // The country goes through GetCountryCode first and is then cut to two characters, so
            // a longer code keeps only its first two; a null country yields an empty string.
            segment.Country = GetTrimmedValue(GetCountryCode(declaration.SadHeader.DeclarantParty.Country), 2);
        }

        internal static void PopulateConsigneeNadSegmentFromDeclaration(CusdecNadSegment segment, Declaration declaration) {
            segment.TradersIdentity = GetTrimmedValue(declaration.SadHeader.ConsigneeParty.TradersIdentityNumber, 17);
            segment.Name = GetTrimmedValue(declaration.SadHeader.ConsigneeParty.Name, 35);
            segment.Street = GetTrimmedValue(declaration.SadHeader.ConsigneeParty.Street, 35);
            segment.City = GetTrimmedValue(declaration.SadHeader.ConsigneeParty.City, 35);
            segment.Postcode = GetTrimmedValue(declaration.SadHeader.ConsigneeParty.PostCode, 9);
            segment.Country = GetTrimmedValue(GetCountryCode(declaration.SadHeader.ConsigneeParty.Country), 2);
        }

        internal static void PopulateConsignorNadSegmentFromDeclaration(CusdecNadSegment segment, Declaration declaration) {
            segment.TradersIdentity = GetTrimmedValue(declaration.SadHeader.ConsignorParty.TradersIdentityNumber, 17);
            segment.Name = GetTrimmedValue(declaration.SadHeader.ConsignorParty.Name, 35);
            segment.Street = GetTrimmedValue(declaration.SadHeader.ConsignorParty.Street, 35);
            segment.City = GetTrimmedValue(declaration.SadHeader.ConsignorParty.City, 35);
            segment.Postcode = GetTrimmedValue(declaration.SadHeader.ConsignorParty.PostCode, 9);
            segment.Country = GetTrimmedValue(GetCountryCode(declaration.SadHeader.ConsignorParty.Country), 2);
        }

        /// <summary>
        /// Turn receives the EORI string unchanged, so null stays null, and no length limit is
        /// applied here, unlike the NAD address fields.
        /// </summary>
        internal static void PopulateGovernmentContractorNadSegmentFromDeclaration(CusdecNadTurnSegment segment, Declaration declaration) {
            segment.Turn = declaration.SadHeader.GovernmentContractorEori;
        }

        internal static void PopulateRegisteredConsigneeNadSegmentFromDeclaration(CusdecNadTurnSegment segment, Declaration declaration) {
            segment.Turn = declaration.SadHeader.RegisteredConsigneeEori;
        }

        internal static void PopulatePremisesNadSegmentFromDeclaration(CusdecNadSegment segment, Declaration declaration) {
            // For a declaration whose type equals the row returned by DeclarationTypeDataRow.ICR,
            // the trader identity is not written. TradersIdentity then keeps its earlier value,
            // while the address fields below are still set.
            if (declaration.DeclarationType != DeclarationTypeDataRow.ICR(declaration.PersistenceManager))
                segment.TradersIdentity = GetTrimmedValue(declaration.SadHeader.PremisesParty.TradersIdentityNumber, 17);

            segment.Name = GetTrimmedValue(declaration.SadHeader.PremisesParty.Name, 35);
            segment.Street = GetTrimmedValue(declaration.SadHeader.PremisesParty.Street, 35);
            segment.City = GetTrimmedValue(declaration.SadHeader.PremisesParty.City, 35);
            segment.Postcode = GetTrimmedValue(declaration.SadHeader.PremisesParty.PostCode, 9);
            segment.Country = GetTrimmedValue(GetCountryCode(declaration.SadHeader.PremisesParty.Country), 2);
        }

        internal static void PopulateSupervisingOfficeNadSegmentFromDeclaration(CusdecNadSegment segment, Declaration declaration) {
            segment.Name = GetTrimmedValue(declaration.SadHeader.QuasalixSupervisingOffice.Name, 35);
            segment.Street = GetTrimmedValue(declaration.SadHeader.QuasalixSupervisingOffice.Street, 35);
            segment.City = GetTrimmedValue(declaration.SadHeader.QuasalixSupervisingOffice.City, 35);
            segment.Postcode = GetTrimmedValue(declaration.SadHeader.QuasalixSupervisingOffice.PostCode, 9);
            segment.Country = GetTrimmedValue(GetCountryCode(declaration.SadHeader.QuasalixSupervisingOffice.Country), 2);
        }

        /// <summary>
        /// This DeclarationItem overload uses the same field limits as the header consignee, but it
        /// reads the party attached to the item rather than the one on the header.
        /// </summary>
        internal static void PopulateConsigneeNadSegmentFromDeclaration(CusdecNadSegment segment, DeclarationItem declarationItem) {
            segment.TradersIdentity = GetTrimmedValue(declarationItem.ConsigneeParty.TradersIdentityNumber, 17);
            segment.Name = GetTrimmedValue(declarationItem.ConsigneeParty.Name, 35);
            segment.Street = GetTrimmedValue(declarationItem.ConsigneeParty.Street, 35);
            segment.City = GetTrimmedValue(declarationItem.ConsigneeParty.City, 35);
            segment.Postcode = GetTrimmedValue(declarationItem.ConsigneeParty.PostCode, 9);
            segment.Country = GetTrimmedValue(GetCountryCode(declarationItem.ConsigneeParty.Country), 2);
        }

        internal static void PopulateConsignorNadSegmentFromDeclaration(CusdecNadSegment segment, DeclarationItem declarationItem) {
            segment.TradersIdentity = GetTrimmedValue(declarationItem.ConsignorParty.TradersIdentityNumber, 17);
            segment.Name = GetTrimmedValue(declarationItem.ConsignorParty.Name, 35);
            segment.Street = GetTrimmedValue(declarationItem.ConsignorParty.Street, 35);
            segment.City = GetTrimmedValue(declarationItem.ConsignorParty.City, 35);
            segment.Postcode = GetTrimmedValue(declarationItem.ConsignorParty.PostCode, 9);
            segment.Country = GetTrimmedValue(GetCountryCode(declarationItem.ConsignorParty.Country), 2);
        }

        internal static void PopulateSupervisingOfficeNadSegmentFromDeclaration(CusdecNadSegment segment, DeclarationItem declarationItem) {
            // When the item has no supervising office, the method returns before touching the
            // segment, so every field keeps the value it had on entry.
            if (BusinessObjectFunctions.IsBusinessObjectNull(declarationItem.QuasalixSupervisingOffice))
                return;

            segment.Name = GetTrimmedValue(declarationItem.QuasalixSupervisingOffice.Name, 35);
            segment.Street = GetTrimmedValue(declarationItem.QuasalixSupervisingOffice.Street, 35);
            segment.City = GetTrimmedValue(declarationItem.QuasalixSupervisingOffice.City, 35);
            segment.Postcode = GetTrimmedValue(declarationItem.QuasalixSupervisingOffice.PostCode, 9);
            segment.Country = GetTrimmedValue(GetCountryCode(declarationItem.QuasalixSupervisingOffice.Country), 2);
        }

        internal static void PopulateRegisteredConsignorNadSegmentFromDeclaration(CusdecNadTurnSegment segment, Declaration declaration) {
            segment.Turn = declaration.SadHeader.RegisteredConsignorEori;
        }

        /// <summary>
        /// Returns an empty string for null or empty input, the value itself when it fits, and
        /// otherwise its first maxLength characters; for example, "AB12345678" with maxLength 9
        /// gives "AB1234567".
        /// </summary>
        internal static string GetTrimmedValue(string originalValue, int maxLength) {
            if (String.IsNullOrEmpty(originalValue))
                return String.Empty;
            // A length equal to maxLength counts as fitting, so a 35-character name comes back as
            // is. A negative maxLength makes Substring throw.
            return originalValue.Length <= maxLength ? originalValue : originalValue.Substring(0, maxLength);
        }

        /// <summary>
        /// Returns an empty string when BusinessObjectFunctions treats the country as a null
        /// business object.
        /// </summary>
        private static string GetCountryCode(Country country) {
            if (BusinessObjectFunctions.IsBusinessObjectNull(country))
                return String.Empty;

            // ChiefCode is used whenever it is non-empty, with IsoCode as the fallback. IsoCode
            // may itself be null or empty, and GetTrimmedValue then turns it into an empty string.
            return !String.IsNullOrEmpty(country.ChiefCode)
                       ? country.ChiefCode
                       : country.IsoCode;
        }
    }
}
