/*
 * Maps Cusdec LOC segments onto an NCTS declaration header or item, choosing the target from each
 * segment's location qualifier. Most cases copy a place code or place name directly. Country and
 * customs-office codes are resolved to entities through the declaration's persistence manager.
 * Countries must resolve, or the call throws. Unknown customs offices only log a warning and are
 * replaced by the manager's null entity, so translation continues. Transit segments each add a
 * transit office, and the return office fills the header's existing party from three location
 * parts.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
    using FensaFen.Persistence;

    /// <summary>
    /// Type for translation of Cusdec message LOC segments
    /// </summary>
    internal static class LocSegmentTranslator
    {
        /// <summary>
        /// Logger instance
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Translates NCTS Header Location detail segments
        /// </summary>
        /// <param name="nctsDeclaration">NCTS declaration</param>
        /// <param name="locSegments">LOC segments</param>
        internal static void TranslateLocationDetails(NctsDeclaration nctsDeclaration, IEnumerable<Directory96BLocSegment> locSegments)
        {
            foreach (var locSegment in locSegments)
            {
                // Most qualifiers read the place identification code, but 58 and 91 read the
                // free-text place name instead.
                switch (locSegment.LocationQualifier)
                {
                    case "36":
                        // The country lookup throws when the code matches neither an EU nor an ISO
                        // country.
                        nctsDeclaration.NctsDeclarationHeader.DestinationCountry =
                        GetCountry(nctsDeclaration.PersistenceManager, locSegment.LocationIdentification.PlaceIdentification);
                        break;
                    case "14":
                        PopulateLocationOfGoods(nctsDeclaration, locSegment);
                        break;
                    case "9":
                        nctsDeclaration.NctsDeclarationHeader.PlaceOfLoadingCode =
                            locSegment.LocationIdentification.PlaceIdentification;
                        break;
                    case "35":
                        nctsDeclaration.NctsDeclarationHeader.DispatchCountry =
                            GetCountry(nctsDeclaration.PersistenceManager, locSegment.LocationIdentification.PlaceIdentification);
                        break;
                    case "26":
                        nctsDeclaration.NctsDeclarationHeader.CustomsSubPlace = locSegment.LocationIdentification.PlaceIdentification;
                        break;
                    case "58":
                        // Qualifier 58 takes the place name rather than the place identification
                        // code.
                        nctsDeclaration.NctsDeclarationHeader.PlaceOfUnloadingCode =
                            locSegment.LocationIdentification.Place;
                        break;
                    case "118":
                        nctsDeclaration.NctsDeclarationHeader.DepartureEuCustomsOffice =
                            GetEuCustomsOffice(nctsDeclaration.PersistenceManager, locSegment.LocationIdentification.PlaceIdentification);
                        break;
                    case "91":
                        nctsDeclaration.NctsDeclarationHeader.DeclarationPlace = locSegment.LocationIdentification.Place;
                        break;
                    case "45":
                        nctsDeclaration.NctsDeclarationHeader.DestinationEuCustomsOffice =
                            GetEuCustomsOffice(nctsDeclaration.PersistenceManager, locSegment.LocationIdentification.PlaceIdentification);
                        break;
                    case "50":
                        // Every qualifier 50 segment adds one more transit office.
                        PopulateTransitCustomsOffice(nctsDeclaration, locSegment);
                        break;
                    case "168":
                        PopulateReturnCustomsOffice(nctsDeclaration, locSegment);
                        break;
                    // Qualifier 22 is accepted but not copied anywhere.
                    case "22":
                        break;
                    default:
                        // Header fields set by earlier segments in the same call stay set when
                        // this throws.
                        throw new System.InvalidOperationException(string.Format("Unexpected LOC Segment {0} found", locSegment.LocationQualifier));
                }
            }
        }

        /// <summary>
        /// Translates Location details
        /// </summary>
        /// <param name="nctsDeclarationItem">NCTS Declaration Item</param>
        /// <param name="locSegment">Loc Segment</param>
        internal static void TranslateLocationDetails(NctsDeclarationItem nctsDeclarationItem, Directory96BLocSegment locSegment)
        {
            // Segments with an empty place identification are skipped before the qualifier is
            // checked. Otherwise only dispatch (35) and destination (36) countries are accepted on
            // an item.
            if (locSegment == null || string.IsNullOrEmpty(locSegment.LocationIdentification.PlaceIdentification))
            {
                return;
            }

            switch (locSegment.LocationQualifier)
            {
                case "35":
                        nctsDeclarationItem.DispatchCountry = GetCountry(nctsDeclarationItem.PersistenceManager, locSegment.LocationIdentification.PlaceIdentification);
                    break;
                case "36":
                    nctsDeclarationItem.DestinationCountry = GetCountry(nctsDeclarationItem.PersistenceManager, locSegment.LocationIdentification.PlaceIdentification);
                    break;
                default:
                    throw new System.InvalidOperationException(string.Format("Unexpected LOC Segment {0} found", locSegment.LocationQualifier));
            }
        }

        /// <summary>
        /// Populates return customs office
        /// </summary>
        /// <param name="nctsDeclaration">NCTS Location Details</param>
        /// <param name="locSegment">Loc Segment</param>
        private static void PopulateReturnCustomsOffice(NctsDeclaration nctsDeclaration, Directory96BLocSegment locSegment)
        {
            // The existing party object is filled in place, so the header must already hold one.
            var returnCustomsOfficeParty = nctsDeclaration.NctsDeclarationHeader.ReturnCustomsOfficeParty;
            returnCustomsOfficeParty.TraderIdentityNumber = locSegment.LocationIdentification.PlaceIdentification;
            returnCustomsOfficeParty.Name = locSegment.LocationIdentification.Place;
            returnCustomsOfficeParty.Street = locSegment.RelatedLocationOneIdentification.Place;
            returnCustomsOfficeParty.City = locSegment.RelatedLocationTwoIdentification.Place;
            returnCustomsOfficeParty.PostCode = locSegment.RelatedLocationTwoIdentification.PlaceIdentification;
            // The country code comes from the first related location's code part, and the street
            // from its name part. City and postcode come from the second related location. An
            // unknown country throws after the other party fields have already been written.
            returnCustomsOfficeParty.Country = GetCountry(nctsDeclaration.PersistenceManager, locSegment.RelatedLocationOneIdentification.PlaceIdentification);
        }

        /// <summary>
        /// Populates transit customs office
        /// </summary>
        /// <param name="nctsDeclaration">NCTS Location Details</param>
        /// <param name="locSegment">Loc Segment</param>
        private static void PopulateTransitCustomsOffice(NctsDeclaration nctsDeclaration, Directory96BLocSegment locSegment)
        {
            // The office is resolved before the transit entry is added. An unknown reference still
            // adds an entry, holding the null entity.
            var euCustomsOffice = GetEuCustomsOffice(nctsDeclaration.PersistenceManager, locSegment.LocationIdentification.PlaceIdentification);
            
            var transitCustomsOffice = nctsDeclaration.NctsDeclarationHeader.AddTransitOffice();
            transitCustomsOffice.EuCustomsOffice = euCustomsOffice;

            // The arrival time is optional. A missing first related location or an empty code
            // leaves it unset.
            if (locSegment.RelatedLocationOneIdentification == null || string.IsNullOrEmpty(locSegment.RelatedLocationOneIdentification.PlaceIdentification))
            {
                return;
            }

            // The code part is parsed as a date-time in century-year-month-day-hour-minute form.
            transitCustomsOffice.TransitArrivalTime = EdiMessageDateTimeConverter.GetDateTime(locSegment.RelatedLocationOneIdentification.PlaceIdentification, DateTimeFormat.CenturyYearMonthDayHourMinute);
        }

        /// <summary>
        /// Populates Location of Goods
        /// </summary>
        /// <param name="nctsDeclaration">NCTS Location Details</param>
        /// <param name="locSegment">Loc Segment</param>
        private static void PopulateLocationOfGoods(NctsDeclaration nctsDeclaration, Directory96BLocSegment locSegment)
        {
            nctsDeclaration.NctsDeclarationHeader.AgreedLocationOfGoodsCode = locSegment.LocationIdentification.PlaceIdentification;
            nctsDeclaration.NctsDeclarationHeader.AgreedLocationOfGoods = locSegment.LocationIdentification.Place;
            // The authorised location code comes from the first related location, while the agreed
            // code and name come from the main location.
            nctsDeclaration.NctsDeclarationHeader.AuthorisedLocationOfGoodsCode = locSegment.RelatedLocationOneIdentification.PlaceIdentification;
        }

        /// <summary>
        /// Gets an EU customs office from its office reference
        /// </summary>
        /// <param name="manager">persistence manager</param>
        /// <param name="officeReference">office reference</param>
        /// <returns>A matching EU customs office, or the null entity</returns>
        private static EuCustomsOffice GetEuCustomsOffice(PersistenceManager manager, string officeReference)
        {
            var euCustomsOffices = manager.GetEntities<EuCustomsOffice>(EuCustomsOfficeQueries.GetEuCustomsOfficeByOfficeReference(officeReference));
            // Both no match and several matches give a warning and the null entity. This differs
            // from the country and code lookups, which throw.
            if (euCustomsOffices.Count != 1)
            {
                Logger.Warn(x => x.Message("Unknown EU Customs Office reference [{0}]", officeReference));
                return manager.GetNullEntity<EuCustomsOffice>();
            }

            return euCustomsOffices[0];
        }

        /// <summary>
        /// Gets a country from country code
        /// </summary>
        /// <param name="manager">persistence manager</param>
        /// <param name="countryCode">country code</param>
        /// <returns>A matching country</returns>
        private static Country GetCountry(PersistenceManager manager, string countryCode)
        {
            // The EU country code is tried first.
            var result = manager.GetEntities<Country>(CountryQueries.GetCountryByEuCode(countryCode));

            if (result.Count != 1)
            {
                // The ISO code is tried only when the EU query does not return exactly one
                // country. For example, a code with no EU match but one ISO match resolves through
                // this second query, while no match in either query throws.
                result = manager.GetEntities<Country>(CountryQueries.GetCountryByIsoCode(countryCode));

                if (result.Count != 1)
                {
                    throw new System.InvalidOperationException(string.Format("Invalid country code {0}", countryCode));
                }
            }

            return result[0];
        }
    }
}
