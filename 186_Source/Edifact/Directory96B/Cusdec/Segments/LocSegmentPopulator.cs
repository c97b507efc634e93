/*
 * Fills EDIFACT location (LOC) segments for several customs messages from business objects: the
 * transit declaration (Cusdec015), the arrival notice (Cusdec007), the departure message
 * (Cusdec014) and the unloading remarks (Cusdec044). Most methods get a segment from the message's
 * AddPlace, copy a code or free-text place into it and stamp a fixed location qualifier code. The
 * two item-level overloads instead fill the CountryOfDispatch or CountryOfDestination segment that
 * the item's CST segment already holds. The methods share no state, so all data flows in through
 * their arguments.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    using System.Linq;
    using BusinessObjectModel;
    using EdiMessages.Edifact.Directory96B;
    using EdiMessages.Edifact.Directory96B.Cusdec;

    internal static class LocSegmentPopulator
    {
        /// <summary>
        /// Skips the location when the unloading code is null or empty. The code goes into the
        /// free-text Place field, not PlaceIdentification, so it is tagged with language "EN".
        /// </summary>
        internal static void PopulatePlaceOfUnloading(Cusdec015Message message, NctsDeclarationHeader declarationHeader)
        {
            if (string.IsNullOrEmpty(declarationHeader.PlaceOfUnloadingCode))
            {
                return;
            }

            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.Language = "EN";
            locSegment.LocationQualifier = "58";
            locSegment.LocationIdentification.Place = declarationHeader.PlaceOfUnloadingCode;
        }

        /// <summary>
        /// A country that IsBusinessObjectNull reports as null adds no segment; otherwise its
        /// EuCode is the identification.
        /// </summary>
        internal static void PopulateDestinationLocation(Cusdec015Message message, NctsDeclarationHeader declarationHeader)
        {
            if (declarationHeader.DestinationCountry.IsBusinessObjectNull())
            {
                return;
            }

            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationIdentification.PlaceIdentification = declarationHeader.DestinationCountry.EuCode;
            locSegment.LocationQualifier = "36";
        }

        /// <summary>
        /// Returns only when all three source fields are empty, so any one of them is enough for a
        /// segment. The other two are then copied as they are, empty or null. Example: only
        /// AuthorisedLocationOfGoodsCode "X" set gives qualifier "14", empty PlaceIdentification
        /// and Place, and "X" in the related location.
        /// </summary>
        internal static void PopulateAgreedGoodsLocation(Cusdec015Message message, NctsDeclarationHeader declarationHeader)
        {
            if (string.IsNullOrEmpty(declarationHeader.AgreedLocationOfGoodsCode) && string.IsNullOrEmpty(declarationHeader.AgreedLocationOfGoods) && string.IsNullOrEmpty(declarationHeader.AuthorisedLocationOfGoodsCode))
            {
                return;
            }

            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationIdentification.PlaceIdentification = declarationHeader.AgreedLocationOfGoodsCode;
            locSegment.LocationIdentification.Place = declarationHeader.AgreedLocationOfGoods;
            locSegment.RelatedLocationOneIdentification.PlaceIdentification = declarationHeader.AuthorisedLocationOfGoodsCode;
            locSegment.Language = "EN";
            locSegment.LocationQualifier = "14";
        }

        internal static void PopulatePlaceOfLoading(Cusdec015Message message, NctsDeclarationHeader declarationHeader)
        {
            if (string.IsNullOrEmpty(declarationHeader.PlaceOfLoadingCode))
            {
                return;
            }

            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationIdentification.PlaceIdentification = declarationHeader.PlaceOfLoadingCode;
            locSegment.LocationQualifier = "9";
        }

        internal static void PopulateCountryOfDispatch(Cusdec015Message message, NctsDeclarationHeader declarationHeader)
        {
            if (declarationHeader.DispatchCountry.IsBusinessObjectNull())
            {
                return;
            }

            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationIdentification.PlaceIdentification = declarationHeader.DispatchCountry.EuCode;
            locSegment.LocationQualifier = "35";
        }

        internal static void PopulateCustomsSubPlace(Cusdec015Message message, NctsDeclarationHeader declarationHeader)
        {
            if (string.IsNullOrEmpty(declarationHeader.CustomsSubPlace))
            {
                return;
            }

            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationIdentification.PlaceIdentification = declarationHeader.CustomsSubPlace;
            locSegment.LocationQualifier = "26";
        }

        /// <summary>
        /// There is no guard here, so a segment with qualifier "91" is always added, even when
        /// DeclarationPlace is null or empty.
        /// </summary>
        internal static void PopulateDeclarationPlace(Cusdec015Message message, NctsDeclarationHeader declarationHeader)
        {
            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationIdentification.Place = declarationHeader.DeclarationPlace;
            locSegment.Language = "EN";
            locSegment.LocationQualifier = "91";
        }

        internal static void PopulateTransitCustomsOffice(Cusdec015Message message, NctsDeclarationHeader nctsDeclarationHeader)
        {
            // Offices are emitted in ascending Order, one segment each, so an empty collection
            // adds nothing. Each EuCustomsOffice must be set, because its reference is read
            // without a check.
            foreach (NctsDeclarationHeaderTransitCustomsOffice transitCustomsOffice in nctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices.OrderBy(x => x.Order))
            {
                Directory96BLocSegment locSegment = message.AddPlace();
                locSegment.LocationIdentification.PlaceIdentification = transitCustomsOffice.EuCustomsOffice.CustomsOfficeReference;
                locSegment.LocationQualifier = "50";
                // The arrival time is optional; when present it is written as
                // year-month-day-hours-minutes text into the related location field rather than
                // into a date segment.
                if (transitCustomsOffice.TransitArrivalTime.HasValue)
                {
                    locSegment.RelatedLocationOneIdentification.PlaceIdentification =
                        EdiMessageDateTimeConverter.DateTimeToEdi(transitCustomsOffice.TransitArrivalTime.Value, DateTimeFormat.YearMonthDayHoursMinutes);
                }
            }
        }

        /// <summary>
        /// Unconditional, so the header's DepartureEuCustomsOffice must be set; its reference is
        /// read directly.
        /// </summary>
        internal static void PopulateDepartureCustomsOffice(Cusdec015Message message, NctsDeclarationHeader nctsDeclarationHeader)
        {
            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationIdentification.PlaceIdentification = nctsDeclarationHeader.DepartureEuCustomsOffice.CustomsOfficeReference;
            locSegment.LocationQualifier = "118";
        }

        /// <summary>
        /// Like the departure office, this always adds a segment and requires
        /// DestinationEuCustomsOffice to be present.
        /// </summary>
        internal static void PopulateDestinationCustomsOffice(Cusdec015Message message, NctsDeclarationHeader nctsDeclarationHeader)
        {
            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationIdentification.PlaceIdentification = nctsDeclarationHeader.DestinationEuCustomsOffice.CustomsOfficeReference;
            locSegment.LocationQualifier = "45";
        }

        /// <summary>
        /// Item-level overload: it writes into the CST segment's own CountryOfDispatch instead of
        /// adding a place, using the same qualifier "35" as the header version.
        /// </summary>
        internal static void PopulateCountryOfDispatch(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            if (item.DispatchCountry.IsBusinessObjectNull())
            {
                return;
            }

            Directory96BLocSegment locSegment = itemSegment.CountryOfDispatch;
            locSegment.LocationIdentification.PlaceIdentification = item.DispatchCountry.EuCode;
            locSegment.LocationQualifier = "35";
        }

        /// <summary>
        /// Item-level counterpart of the header destination, filling the CST segment's
        /// CountryOfDestination with qualifier "36".
        /// </summary>
        internal static void PopulateDestinationLocation(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            if (item.DestinationCountry.IsBusinessObjectNull())
            {
                return;
            }

            Directory96BLocSegment locSegment = itemSegment.CountryOfDestination;
            locSegment.LocationIdentification.PlaceIdentification = item.DestinationCountry.EuCode;
            locSegment.LocationQualifier = "36";
        }

        /// <summary>
        /// Arrival version of the customs sub-place; it uses the same qualifier "26" and the same
        /// empty check as the declaration version.
        /// </summary>
        internal static void PopulateCustomsSubPlace(Cusdec007Message message, NctsArrival arrival)
        {
            if (string.IsNullOrEmpty(arrival.CustomsSubPlace))
            {
                return;
            }

            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationIdentification.PlaceIdentification = arrival.CustomsSubPlace;
            locSegment.LocationQualifier = "26";
        }

        /// <summary>
        /// Always adds a segment, carrying the notification place as free text in language "EN"
        /// with no emptiness check.
        /// </summary>
        internal static void PopulateArrivalNotificationPlace(Cusdec007Message message, NctsArrival arrival)
        {
            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationIdentification.Place = arrival.ArrivalNotificationPlace;
            locSegment.Language = "EN";
            locSegment.LocationQualifier = "60";
        }

        /// <summary>
        /// Either the code or the free-text description is enough to add the segment. Both are
        /// copied, so one of them may be empty.
        /// </summary>
        internal static void PopulateArrivalAgreedLocationPlace(Cusdec007Message message, NctsArrival arrival)
        {
            if (string.IsNullOrEmpty(arrival.AgreedLocationCode) && string.IsNullOrEmpty(arrival.AgreedLocationOfGoods))
            {
                return;
            }

            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationIdentification.PlaceIdentification = arrival.AgreedLocationCode;
            locSegment.LocationIdentification.Place = arrival.AgreedLocationOfGoods;
            locSegment.Language = "EN";
            locSegment.LocationQualifier = "20";
        }

        /// <summary>
        /// The authorised location is placed in PlaceIdentification with qualifier "84" and is
        /// skipped when empty.
        /// </summary>
        internal static void PopulateAuthorisedLocationOfGoodsPlace(Cusdec007Message message, NctsArrival arrival)
        {
            if (string.IsNullOrEmpty(arrival.AuthorisedLocationOfGoods))
            {
                return;
            }

            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationIdentification.PlaceIdentification = arrival.AuthorisedLocationOfGoods;
            locSegment.LocationQualifier = "84";
        }

        /// <summary>
        /// Requires PresentationCustomsOffice to be set, since its reference is read without a
        /// check.
        /// </summary>
        internal static void PopulatePresentationOffice(Cusdec007Message message, NctsArrival arrival)
        {
            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationIdentification.PlaceIdentification = arrival.PresentationCustomsOffice.CustomsOfficeReference;
            locSegment.LocationQualifier = "22";
        }

        /// <summary>
        /// Reaches the departure office through the declaration's header. The qualifier is assigned
        /// before the identification, which has no effect on the result.
        /// </summary>
        internal static void PopulateDepartureCustomsOffice(Cusdec014Message message, NctsDeclaration nctsDeclaration)
        {
            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationQualifier = "118";
            locSegment.LocationIdentification.PlaceIdentification = nctsDeclaration.NctsDeclarationHeader.DepartureEuCustomsOffice.CustomsOfficeReference;
        }

        /// <summary>
        /// Unloading-remarks counterpart of the arrival presentation office; it uses the same
        /// qualifier "22" and has no guard.
        /// </summary>
        internal static void PopulatePresentationOffice(Cusdec044Message message, NctsUnloadingRemarksHeader unloadingRemarks)
        {
            Directory96BLocSegment locSegment = message.AddPlace();
            locSegment.LocationIdentification.PlaceIdentification = unloadingRemarks.PresentationCustomsOffice.CustomsOfficeReference;
            locSegment.LocationQualifier = "22";
        }
    }
}
