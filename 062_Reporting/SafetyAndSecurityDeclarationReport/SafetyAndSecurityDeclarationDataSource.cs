/*
 * Flattens a deserialised safety and security declaration into string properties that a report
 * template can bind to directly. The static factory copies scalar values and turns null numbers
 * and dates into empty strings. It formats dates as dd/MM/yyyy or dd/MM/yyyy HH:mm, renders each
 * party as a multi-line address block through MapParty, and joins itinerary and seal lists with
 * commas. The factory leaves ItemOne and HideSeeAttachedListOfItemsBand at their defaults; the
 * report printer sets them afterwards, once it knows where the first item is printed. The Band
 * classes are plain per-item row shapes, each carrying an ItemNumber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Reports.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Reporting.Reports.SafetyAndSecurityDeclarationReport
{
    [Serializable]
    public class SafetyAndSecurityDeclarationDataSource
    {
        /// <summary>
        /// Set by the printer: true only when the declaration's single item is printed on the
        /// header page, false otherwise.
        /// </summary>
        public bool HideSeeAttachedListOfItemsBand { get; set; }   
        
        /// <summary>
        /// Either empty or holding the one item that fits on the header page; items not placed here
        /// are printed by the separate list-of-items child report instead.
        /// </summary>
        public IList<SafetyAndSecurityDeclarationLoiDataSource> ItemOne { get; set; }   

        /// <summary>
        /// Computed on each read rather than stored: true while MovementReferenceNumber is null or
        /// empty, so a declaration without a movement reference gets no barcode.
        /// </summary>
        public bool HideBarcode
        {
            get { return string.IsNullOrEmpty(MovementReferenceNumber); }
        }

        public string DeclarationStatus { get; set; }
        
        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string TraderReference { get; set; }

        public string FormattedConsignee { get; set; }

        public string ConsigneeEori { get; set; }

        public string FormattedConsignor { get; set; }

        public string ConsignorEori { get; set; }

        public string FormattedCarrier { get; set; }     
        
        public string CarrierEori { get; set; }  

        public string FormattedPersonLodging { get; set; }

        public string PersonLodgingEori { get; set; }      

        /// <summary>
        /// Itinerary entries joined with comma and space, for example "GB, FR"; an empty string
        /// when the list is null or empty.
        /// </summary>
        public string RoutingCountries { get; set; }

        public string TransportChargesMethodOfPayment { get; set; }

        public string BorderTransportMode { get; set; }

        public string BorderTransportIdentity { get; set; }

        public string BorderTransportNationality { get; set; }

        public string ConveyanceReferenceNumber { get; set; }

        public string CustomsOfficeOfFirstArrival { get; set; }
        
        /// <summary>
        /// Expected arrival at the first customs office, formatted without any time-zone
        /// conversion; empty when either the office or its date is missing.
        /// </summary>
        public string ArrivalDateTime { get; set; }
        
        public string PlaceOfLoading { get; set; }

        public string PlaceOfUnloading { get; set; }

        public string TotalPackages { get; set; }

        public string SpecificCircumstanceIndicator { get; set; }

        /// <summary>
        /// Seal entries joined the same way as RoutingCountries.
        /// </summary>
        public string Seals { get; set; } 

        /// <summary>
        /// Count of all declaration items as text, taken before the printer may move an item onto
        /// the header page.
        /// </summary>
        public string NumberOfItems { get; set; }

        public string GrossMass { get; set; }

        public string FirstAcceptanceDate { get; set; }

        public string StatusDateTime { get; set; }

        public string UserNameToDisplay { get; set; }

        public string FormattedNotifyParty { get; set; }   
        
        public string FormattedNotifyPartyEori { get; set; }   

        public string OrganisationName { get; set; }  

        /// <summary>
        /// Date part only, in dd/MM/yyyy form, with no time.
        /// </summary>
        public string CreatedOn { get; set; }

        /// <summary>
        /// Builds the whole header in one object initializer. The input's Items must not be null
        /// because its Count is read unconditionally. Party references are read null-safely, so a
        /// missing party gives a null EORI and an empty formatted block. Nullable numbers and dates
        /// become empty strings rather than null. In the custom formats, "/" is replaced by the
        /// current culture's date separator.
        /// </summary>
        public static SafetyAndSecurityDeclarationDataSource GenerateSafetyAndSecurityReportHeaderDataSource(SafetyAndSecurityDeclarationReportData safetyAndSecurityDeclaration)
        {
            var headerDataSource = new SafetyAndSecurityDeclarationDataSource
            {
                LocalReferenceNumber = safetyAndSecurityDeclaration.LocalReferenceNumber,
                DeclarationStatus = safetyAndSecurityDeclaration.Status,
                MovementReferenceNumber = safetyAndSecurityDeclaration.MovementReferenceNumber,
                TraderReference = safetyAndSecurityDeclaration.TraderReference,
                BorderTransportMode = safetyAndSecurityDeclaration.BorderTransportMode == null ? string.Empty : safetyAndSecurityDeclaration.BorderTransportMode.Value.ToString(),
                ArrivalDateTime = SetCustomsOfficeOfFirstArrivalDateAndTime(safetyAndSecurityDeclaration),
                CustomsOfficeOfFirstArrival = safetyAndSecurityDeclaration.CustomsOfficeFirstEntry != null ? safetyAndSecurityDeclaration.CustomsOfficeFirstEntry.ReferenceNumber : string.Empty,
                BorderTransportIdentity = safetyAndSecurityDeclaration.TransportIdentityAtBorder,
                BorderTransportNationality = safetyAndSecurityDeclaration.TransportCountryAtBorder,
                CarrierEori = safetyAndSecurityDeclaration.EntryCarrierTrader?.IdentificationNumber,
                ConsigneeEori = safetyAndSecurityDeclaration.Consignee?.IdentificationNumber,
                ConsignorEori = safetyAndSecurityDeclaration.Consignor?.IdentificationNumber,
                FormattedNotifyPartyEori = safetyAndSecurityDeclaration.NotifyParty?.IdentificationNumber,
                PersonLodgingEori = safetyAndSecurityDeclaration.LodgingSummaryDeclarationPerson?.IdentificationNumber,
                ConveyanceReferenceNumber = safetyAndSecurityDeclaration.ConveyanceReferenceNumber,
                NumberOfItems = safetyAndSecurityDeclaration.Items.Count.ToString(),
                TotalPackages = safetyAndSecurityDeclaration.TotalPackages == null ? string.Empty : safetyAndSecurityDeclaration.TotalPackages.Value.ToString(),
                PlaceOfLoading = safetyAndSecurityDeclaration.PlaceOfLoading,
                PlaceOfUnloading = safetyAndSecurityDeclaration.PlaceOfUnloading,
                GrossMass = safetyAndSecurityDeclaration.TotalGrossMass == null ? string.Empty : safetyAndSecurityDeclaration.TotalGrossMass.ToString(),
                TransportChargesMethodOfPayment = safetyAndSecurityDeclaration.TransportChargesMethodOfPayment,
                SpecificCircumstanceIndicator = safetyAndSecurityDeclaration.SpecificCircumstanceIndicator,
                CreatedOn = string.Format("{0:dd/MM/yyyy}", safetyAndSecurityDeclaration.CreatedOn),
                UserNameToDisplay = safetyAndSecurityDeclaration.CreatedBy,
                OrganisationName = safetyAndSecurityDeclaration.OrganisationName,
                FirstAcceptanceDate = safetyAndSecurityDeclaration.FirstAcceptanceDateTime == null ? string.Empty : string.Format("{0:dd/MM/yyyy HH:mm}", safetyAndSecurityDeclaration.FirstAcceptanceDateTime.Value),
                StatusDateTime = safetyAndSecurityDeclaration.StatusDateTime == null ? string.Empty : string.Format("{0:dd/MM/yyyy HH:mm}", safetyAndSecurityDeclaration.StatusDateTime.Value),
                FormattedConsignor = MapParty(safetyAndSecurityDeclaration.Consignor),
                FormattedCarrier = MapParty(safetyAndSecurityDeclaration.EntryCarrierTrader),
                FormattedConsignee = MapParty(safetyAndSecurityDeclaration.Consignee),
                FormattedNotifyParty = MapParty(safetyAndSecurityDeclaration.NotifyParty),
                FormattedPersonLodging = MapParty(safetyAndSecurityDeclaration.LodgingSummaryDeclarationPerson),
                RoutingCountries = PopulateSimpleLists(safetyAndSecurityDeclaration.Itineraries),
                Seals = PopulateSimpleLists(safetyAndSecurityDeclaration.Seals),
            };

            return headerDataSource;
        }

        /// <summary>
        /// Renders a party as three lines: name, street, then country, postcode and city on one
        /// line. Trim removes the edge space left by a missing first or last part. The final
        /// Replace collapses the double space left by a missing middle part: Country GB, PostCode
        /// null and City Dover give "GB  Dover", then "GB Dover". A null party yields an empty
        /// string, while a null name or street still produces its line break.
        /// </summary>
        private static string MapParty(SafetyAndSecurityPartyReportData partyToMapFrom)
        {
            if (partyToMapFrom == null) return string.Empty;

            StringBuilder formattedResult = new StringBuilder(partyToMapFrom.Name + Environment.NewLine);
            
            formattedResult.Append(partyToMapFrom.Street + Environment.NewLine);
            
            formattedResult.Append(String.Format(
                "{0} {1} {2}",
                partyToMapFrom.Country,
                partyToMapFrom.PostCode,
                partyToMapFrom.City).Trim());
            
            return formattedResult.ToString().Replace("  ", " ");
        }

        /// <summary>
        /// Uses the expected arrival only when both the first-entry office and its date exist. The
        /// UTC value is printed as stored, so 14:30 UTC shows as 14:30.
        /// </summary>
        private static string SetCustomsOfficeOfFirstArrivalDateAndTime(SafetyAndSecurityDeclarationReportData safetyAndSecurityDeclaration)
        {
            return safetyAndSecurityDeclaration.CustomsOfficeFirstEntry != null &&
                safetyAndSecurityDeclaration.CustomsOfficeFirstEntry.ExpectedDateOfArrivalUtc.HasValue
                       ? String.Format(
                           "{0:dd/MM/yyyy HH:mm}",
                           safetyAndSecurityDeclaration.CustomsOfficeFirstEntry.ExpectedDateOfArrivalUtc.Value)
                       : string.Empty;
        }

        /// <summary>
        /// Null or empty lists give an empty string; otherwise the entries are joined with ", ", so
        /// GB, FR, DE becomes "GB, FR, DE". Null entries inside the list are joined as empty text.
        /// </summary>
        private static string PopulateSimpleLists(List<string> listOfStrings)
        {
            if (listOfStrings != null && listOfStrings.Any())
            {
                return string.Join(", ", listOfStrings.Select(x => x).ToList());
            }

            return string.Empty;
        }
    }

    /// <summary>
    /// Row for one item in the first band; the printer identifies the first item by the ItemNumber
    /// of its first band-one row.
    /// </summary>
    public class BandOneDataSource
    {
        public int ItemNumber { get; set; }

        public bool ShowDoNotLoadIndicator { get; set; }

        public string GoodsDescription { get; set; }

        public string FormatedPackages { get; set; }
    }

    /// <summary>
    /// Per-item routing, commodity and mass values, all preformatted as text apart from ItemNumber.
    /// </summary>
    public class BandTwoDataSource
    {
        public int ItemNumber { get; set; }

        public string TraderReference { get; set; }

        public string PlaceOfLoading { get; set; }

        public string PlaceOfUnloading { get; set; }

        public string CommodityCode { get; set; }

        public string GrossMass { get; set; }

        public string UndgCode { get; set; }

        public string TransportChargesMethodOfPayment { get; set; }
    }

    /// <summary>
    /// Per-item produced documents, combined into a single formatted string.
    /// </summary>
    public class BandThreeDataSource
    {
        public int ItemNumber { get; set; }

        public string FormattedProducedDocuments { get; set; }
    }

    /// <summary>
    /// Per-item special mentions and container numbers, each combined into its own formatted
    /// string.
    /// </summary>
    public class BandFourDataSource
    {
        public int ItemNumber { get; set; }

        public string FormattedSpecialMentions { get; set; }
        public string FormattedContainerNumbers { get; set; }
    }

    /// <summary>
    /// Per-item consignor and notify party blocks with their EORI numbers, kept separate from the
    /// header-level parties.
    /// </summary>
    public class BandFiveDataSource
    {
        public int ItemNumber { get; set; }

        public string FormattedConsignor { get; set; }

        public string FormattedConsignorEori { get; set; }

        public string FormattedNotifyParty { get; set; }

        public string FormattedNotifyPartyEori { get; set; }
    }

    /// <summary>
    /// Per-item consignee block and its EORI number.
    /// </summary>
    public class BandSixDataSource
    {
        public int ItemNumber { get; set; }

        public string FormattedConsignee { get; set; }

        public string FormattedConsigneeEori { get; set; }
    }
}
