/*
 * Converts a safety and security declaration into flat report data. The public entry method copies
 * scalar fields directly and passes each nested party, customs office, item and child list to a
 * private helper. It fills the status text through the injected lookup service and the creator
 * from the message summaries. The list helpers return an empty list for null or empty input, while
 * the party and customs office helpers return null for null input. The lookup service is the only
 * instance state, and only the status lookup uses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Reports.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;

namespace CYRETIX.Sequoia.CdsDeclarationService.ReportDataMapper
{
    public class SafetyAndSecurityDeclarationReportDataMapper
    {
        #region Fields

        /// <summary>
        /// One static logger is shared by every instance; GetCurrentMethod().DeclaringType inside a
        /// static field initializer resolves to this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Used only by GetStatusDescription, to turn numeric status codes into description text.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        #endregion

        #region Constructor

        /// <summary>
        /// The service is stored without a check, so a null service only throws when a declaration
        /// that has a status code is mapped.
        /// </summary>
        public SafetyAndSecurityDeclarationReportDataMapper(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }
        #endregion

        #region SafetyAndSecurityDeclaration

        /// <summary>
        /// Returns null for a null declaration. Otherwise it builds a new report object on every
        /// call and shares no state between calls.
        /// </summary>
        public SafetyAndSecurityDeclarationReportData MapToSequoiaSafetyAndSecurityDeclarationReportData(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration)
        {
            if (safetyAndSecurityDeclaration == null)
            {
                return null;
            }

            // Items stays null when the source list is null, because of the ?. operator, whereas
            // Itineraries and Seals become empty lists. AcceptanceDate feeds both
            // FirstAcceptanceDateTime and AcceptanceDate, so the two always match.
            var standardSafetyAndSecurityDeclarationReportData = new SafetyAndSecurityDeclarationReportData()
            {
                LocalReferenceNumber = safetyAndSecurityDeclaration.LocalReferenceNumber,
                BorderTransportMode = safetyAndSecurityDeclaration.BorderTransportMode,
                CommercialReferenceNumber = safetyAndSecurityDeclaration.CommercialReferenceNumber,
                Consignee = MapPartyReportData(safetyAndSecurityDeclaration.Consignee),
                Consignor = MapPartyReportData(safetyAndSecurityDeclaration.Consignor),
                ConveyanceReferenceNumber = safetyAndSecurityDeclaration.ConveyanceReferenceNumber,
                CustomsOfficeFirstEntry = MapCustomsOfficeReportData(safetyAndSecurityDeclaration.CustomsOfficeFirstEntry),
                DeclarantEori = safetyAndSecurityDeclaration.DeclarantEori,
                FirstAcceptanceDateTime = safetyAndSecurityDeclaration.AcceptanceDate,
                Items = safetyAndSecurityDeclaration.Items?.Select(MapItem).ToList(),
                EntryCarrierTrader = MapPartyReportData(safetyAndSecurityDeclaration.EntryCarrierTrader),
                Itineraries = MapItinerariesReportData(safetyAndSecurityDeclaration.Itineraries),
                LodgingSummaryDeclarationPerson = MapPartyReportData(safetyAndSecurityDeclaration.LodgingSummaryDeclarationPerson),
                NotifyParty = MapPartyReportData(safetyAndSecurityDeclaration.NotifyParty),
                PlaceOfLoading = safetyAndSecurityDeclaration.PlaceOfLoading,
                PlaceOfUnloading = safetyAndSecurityDeclaration.PlaceOfUnloading,
                Seals = MapSealsReportData(safetyAndSecurityDeclaration.Seals),
                SpecificCircumstanceIndicator = safetyAndSecurityDeclaration.SpecificCircumstanceIndicator,
                Status = GetStatusDescription(safetyAndSecurityDeclaration.StatusCode),
                StatusDateTime = safetyAndSecurityDeclaration.StatusDateTime,
                MovementReferenceNumber = safetyAndSecurityDeclaration.MovementReferenceNumber,
                TotalGrossMass = safetyAndSecurityDeclaration.TotalGrossMass,
                TotalPackages = safetyAndSecurityDeclaration.TotalPackages,
                TraderReference = safetyAndSecurityDeclaration.TraderReference,
                TransportChargesMethodOfPayment = safetyAndSecurityDeclaration.TransportChargesMethodOfPayment,
                TransportCountryAtBorder = safetyAndSecurityDeclaration.TransportCountryAtBorder,
                TransportIdentityAtBorder = safetyAndSecurityDeclaration.TransportIdentityAtBorder,
                CreatedBy = GetCreatedByUserFromMessageSummary(safetyAndSecurityDeclaration.MessageSummary),
                AcceptanceDate = safetyAndSecurityDeclaration.AcceptanceDate
            };

            return standardSafetyAndSecurityDeclarationReportData;
        }

        /// <summary>
        /// A null code returns null without calling the service. Any other code is passed as the
        /// parameter of the "Code = {0}" filter, so a code of 5 asks for the single status lookup
        /// whose Code is 5.
        /// </summary>
        private string GetStatusDescription(int? statusCode)
        {
            if (statusCode == null)
            {
                return null;
            }

            var safetyAndSecurityDeclarationLookup = m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>("Code = {0}", statusCode);
            // When no lookup row matches, GetSingleLookup's result is null and the description is
            // null rather than an exception.
            return safetyAndSecurityDeclarationLookup?.Description;
        }

        /// <summary>
        /// Precondition: messageSummary must not be null, because Where is called on it directly.
        /// The method returns who submitted the newest outgoing message, or null if no message has
        /// Direction "OUT". For example, with OUT at 10:00 by A, IN at 11:00 by B and OUT at 12:00
        /// by C, the result is C.
        /// </summary>
        public string GetCreatedByUserFromMessageSummary(List<ISafetyAndSecurityMessageSummary> messageSummary)
        {
            // The "OUT" comparison is ordinal and case-sensitive. OrderByDescending is stable, so
            // among messages with equal timestamps the earliest one in list order wins.
            var user = messageSummary.Where(message => message.Direction == "OUT")
                .OrderByDescending(x => x.MessageStatusDateTime)
                .FirstOrDefault();

            string submittedBy = user?.SubmittedBy;
            return submittedBy;
        }
        #endregion

        #region SafetyAndSecurityDeclarationItem

        /// <summary>
        /// Called through Select for each declaration item, so a null element in the item list
        /// would throw here. List properties always come back non-null, but party properties can be
        /// null.
        /// </summary>
        private SafetyAndSecurityDeclarationItemReportData MapItem(ISafetyAndSecurityDeclarationItem from)
        {
            var to = new SafetyAndSecurityDeclarationItemReportData();

            to.ItemNumber = from.ItemNumber;
            to.GoodsDescription = from.GoodsDescription;
            // When the source mass is null, the target keeps whatever value the new report
            // object's GrossMass starts with.
            if (from.GrossMass != null)
            {
                to.GrossMass = from.GrossMass;
            }
            to.TransportChargesMethodOfPayment = from.TransportChargesMethodOfPayment;
            to.CommercialReferenceNumber = from.CommercialReferenceNumber;
            to.DangerousGoodsCode = from.DangerousGoodsCode;
            to.PlaceOfUnloading = from.PlaceOfUnloading;
            to.PlaceOfLoading = from.PlaceOfLoading;
            to.ProducedDocuments = MapItemDocumentReportData(from.ProducedDocuments);
            to.SpecialMentions = MapItemSpecialMentionsReportData(from.SpecialMentions);
            to.Consignor = MapPartyReportData(from.Consignor);
            to.CommodityCode = from.CommodityCode;
            to.Consignee = MapPartyReportData(from.Consignee);
            to.Containers = MapItemContainerReportData(from.Containers);
            to.Packages = MapItemPackageReportData(from.Packages);
            to.NotifyParty = MapPartyReportData(from.NotifyParty);

            return to;
        }

        /// <summary>
        /// Produces one report entry per package, in source order. Null or empty input yields an
        /// empty list, so callers never receive null.
        /// </summary>
        private List<SafetyAndSecurityPackageReportData> MapItemPackageReportData(List<ISafetyAndSecurityPackage> from)
        {
            var to = new List<SafetyAndSecurityPackageReportData>();

            if (from == null || !from.Any())
            {
                return to;
            }

            to.AddRange(from.Select(package => new SafetyAndSecurityPackageReportData
            {
                Marks = package.Marks,
                NumberOfPackages = package.NumberOfPackages,
                NumberOfPieces = package.NumberOfPieces,
                Type = package.Type
            }));

            return to;
        }

        #endregion

        /// <summary>
        /// A null party maps to null, so the report can tell a missing party apart from one whose
        /// fields are all empty.
        /// </summary>
        private SafetyAndSecurityPartyReportData MapPartyReportData(ISafetyAndSecurityParty from)
        {
            if (from == null)
            {
                return null;
            }

            return new SafetyAndSecurityPartyReportData
            {
                IdentificationNumber = from?.IdentificationNumber,
                Name = from?.Name,
                Street = from?.Street,
                City = from?.City,
                PostCode = from?.PostCode,
                Country = from?.Country
            };
        }

        /// <summary>
        /// A null office maps to null. Otherwise only the expected arrival time and the reference
        /// number are carried over.
        /// </summary>
        private SafetyAndSecurityCustomsOfficeReportData MapCustomsOfficeReportData(ISafetyAndSecurityCustomsOffice from)
        {
            if (from == null)
            {
                return null;
            }

            return new SafetyAndSecurityCustomsOfficeReportData
            {
                ExpectedDateOfArrivalUtc = from?.ExpectedDateOfArrivalUtc,
                ReferenceNumber = from?.ReferenceNumber
            };
        }

        /// <summary>
        /// Each document becomes a reference and type pair, in source order. Null or empty input
        /// yields an empty list.
        /// </summary>
        private List<SafetyAndSecurityDocumentReportData> MapItemDocumentReportData(List<ISafetyAndSecurityDocument> from)
        {
            var to = new List<SafetyAndSecurityDocumentReportData>();

            if (from == null || !from.Any())
            {
                return to;
            }

            to.AddRange(from.Select(document => new SafetyAndSecurityDocumentReportData
            {
                Reference = document.Reference,
                Type = document.Type
            }));

            return to;
        }

        /// <summary>
        /// Flattens containers to their numbers, one string per container in source order. A
        /// container with a null number adds a null entry rather than being skipped.
        /// </summary>
        private List<string> MapItemContainerReportData(List<ISafetyAndSecurityContainer> from)
        {
            var to = new List<string>();

            if (from == null || !from.Any())
            {
                return to;
            }

            to.AddRange(from.Select(container => container.Number));

            return to;
        }

        /// <summary>
        /// Reduces routing entries to their country values in source order, so two countries give a
        /// two-element list. Null or empty input yields an empty list.
        /// </summary>
        private List<string> MapItinerariesReportData(List<ISafetyAndSecurityRoutingCountry> from)
        {
            var to = new List<string>();

            if (from == null || !from.Any())
            {
                return to;
            }

            to.AddRange(from.Select(routingCountry => routingCountry.Country));

            return to;
        }

        /// <summary>
        /// Keeps only the coded additional information of each special mention, one entry per
        /// mention. Null or empty input yields an empty list.
        /// </summary>
        private List<string> MapItemSpecialMentionsReportData(List<ISafetyAndSecuritySpecialMention> from)
        {
            var to = new List<string>();

            if (from == null || !from.Any())
            {
                return to;
            }

            to.AddRange(from.Select(specialMention => specialMention.AdditionalInformationCoded));

            return to;
        }

        /// <summary>
        /// Reduces seals to their identification numbers in source order, keeping duplicates. Null
        /// or empty input yields an empty list, which the declaration's Seals property receives.
        /// </summary>
        private List<string> MapSealsReportData(List<ISafetyAndSecuritySeal> from)
        {
            var to = new List<string>();

            if (from == null || !from.Any())
            {
                return to;
            }

            to.AddRange(from.Select(seal => seal.IdentificationNumber));

            return to;
        }
    }
}
