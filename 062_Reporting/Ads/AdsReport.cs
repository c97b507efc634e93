/*
 * Builds the text content of a consolidation report: a set of header values (master document,
 * print time, company, shipper and consignee addresses, ports, flight, totals, CT status) plus one
 * consignment entry per shipment, each with its own list of declaration rows. SetReportTags is the
 * entry point. It creates the tag object, attaches it to the renderer and then fills it, so the
 * renderer sees every value written afterwards. CT status for the consolidation and for each
 * shipment is fetched through service clients that the factory creates on first use. Declaration
 * rows come from three kinds of declaration on each job header, and only the first row of a
 * shipment carries the CT label and status.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Impl;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using FensaFen.Persistence;
using Newtonsoft.Json.Linq;

namespace CYRETIX.Sequoia.Reporting.Reports.Ads
{
    [Serializable]
    public class AdsReport : XtraTextReportBase<Consolidation>
    {
        /// <summary>
        /// Not serialized, so after deserialization this is null until SetReportTags runs SetupTags
        /// again.
        /// </summary>
        [NonSerialized]
        private AdsHeaderTags m_HeaderTags;
        /// <summary>
        /// Shown in place of a declaration reference when a shipment's CT status is "C"; no
        /// declarations are read for such a shipment.
        /// </summary>
        private const string CStatusGoods = "C STATUS GOODS"; 
        /// <summary>
        /// Assigned only at the end of SetUpHeaderTags, so ReportInformationToPublish is null until
        /// the tags have been built.
        /// </summary>
        private ReportInformation m_ReportInformation;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Created on first use through ConsolidationServiceClient and reused for later calls;
        /// ShipmentServiceClient follows the same pattern.
        /// </summary>
        private IConsolidationServiceClient m_ConsolidationServiceClient;
        private IShipmentServiceClient m_ShipmentServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Only stores the dependencies; no service client is created until a CT status is first
        /// requested.
        /// </summary>
        public AdsReport(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        /// <summary>
        /// Exposes the tag object through its interface; returns null before SetReportTags has run.
        /// </summary>
        public IAdsHeaderTags AdsHeaderTags
        {
            get { return m_HeaderTags; }
        }

        public override bool ShouldRaiseReportReceivedEvent
        {
            get { return true; }
        }

        /// <summary>
        /// Fixed event name, paired with ShouldRaiseReportReceivedEvent returning true and with
        /// ReportInformationToPublish.
        /// </summary>
        public override string EventName
        {
            get { return "transportationReportGenerated"; }
        }

        public override ReportInformation ReportInformationToPublish
        {
            get { return m_ReportInformation; }
        }

        /// <summary>
        /// The null-coalescing assignment creates the client from the factory on the first read and
        /// keeps it for every later read.
        /// </summary>
        private IConsolidationServiceClient ConsolidationServiceClient
        {
            get { return m_ConsolidationServiceClient ?? (m_ConsolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>()); }
        }

        private IShipmentServiceClient ShipmentServiceClient
        {
            get { return m_ShipmentServiceClient ?? (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>()); }
        }

        /// <summary>
        /// Key must be set before SetUpHeaderTags runs because the published ReportInformation
        /// takes its Id from Key, and SetupTags must run first because every later step writes into
        /// m_HeaderTags.
        /// </summary>
        protected override void SetReportTags()
        {
            LinkUri = @"\consolidation\ads";
            Key = ReportBusinessObjectType.ConsolidationID;
            SetupTags();
            SetUpHeaderTags();
        }

        private void SetUpHeaderTags()
        {
            m_HeaderTags.MasterAwb = ReportBusinessObjectType.MasterDocument;
            // The print time appears as two-digit day, abbreviated month name, four-digit year, a
            // dash and 24-hour time. Only the upper-casing is invariant; the month name itself
            // comes from the current culture.
            m_HeaderTags.DatePrinted = DateTime.Now.ToString("dd MMM yyyy - HH:mm").ToUpper(CultureInfo.InvariantCulture);
            m_HeaderTags.Company = GetCompanyName();
            SetShipperTags();
            SetConsigneeTags();
            m_HeaderTags.OriginPort = ReportBusinessObjectType.OriginUnLocation.IataPortCode;
            m_HeaderTags.DestinationPort = ReportBusinessObjectType.DestinationUnLocation.IataPortCode;
            // Carrier code and transport identity are joined with no separator, so "XY" and "123"
            // give "XY123".
            m_HeaderTags.FlightNumber = ReportBusinessObjectType.CarrierCode + ReportBusinessObjectType.TransportIdentity;
            m_HeaderTags.Reference = ReportBusinessObjectType.InternalReference;
            // Left empty when the consolidation has no departure date; otherwise only day and
            // upper-cased month are shown.
            m_HeaderTags.DateDeparted = ReportBusinessObjectType.DepartureDate.HasValue ? ReportBusinessObjectType.DepartureDate.Value.ToString("dd MMM").ToUpper(CultureInfo.InvariantCulture) : string.Empty;
            // Counts shipments (consignments), not pieces; pieces are totalled separately below.
            m_HeaderTags.ConsignmentCount = ReportBusinessObjectType.Shipments.Count.ToString(CultureInfo.InvariantCulture);
            m_HeaderTags.DeclarationCount = GetDeclarationCount();
            // Shipments with no gross weight are skipped rather than counted as zero, so weights
            // 10.5, none and 4 give "14.5". Invariant formatting keeps '.' as the decimal point.
            m_HeaderTags.TotalGrossWeight = ReportBusinessObjectType.Shipments.Select(shipment => new { shipment, grossWeight = shipment.GrossWeight }).Where(e => e.grossWeight.HasValue).Where(e => e.grossWeight.HasValue).Select(e => e.grossWeight.Value).Sum().ToString(CultureInfo.InvariantCulture);
            // Totals packages the same way; shipments with no package count add nothing.
            m_HeaderTags.TotalPackages = ReportBusinessObjectType.Shipments.Select(shipment => new { shipment, packages = shipment.Packages }).Where(e => e.packages.HasValue).Where(e => e.packages.HasValue).Select(e => e.packages.Value).Sum().ToString(CultureInfo.InvariantCulture);
            // Makes one consolidation service call and yields an empty string when the service
            // returns no CT status.
            m_HeaderTags.CtStatus = GetCtStatusForConsolidation();
            // Appends one consignment entry per shipment to m_HeaderTags.Consignment, which makes
            // one shipment service call per shipment for its CT status.
            GetConsignmentTags();
            // The reference-data report name is used as both name and title, and Id is the
            // consolidation ID held in Key.
            m_ReportInformation = new ReportInformation
            {
                Id = Key,
                ReportName = ReferenceData.ReportName,
                ReportTitle = ReferenceData.ReportName
            };
        }

        private void GetConsignmentTags()
        {
            foreach (Shipment shipment in ReportBusinessObjectType.Shipments)
            {
                AddConsignmentDetails(shipment);
            }
        }

        /// <summary>
        /// Each consignment is a string-keyed dictionary whose keys the renderer uses as tag names.
        /// Missing pieces or weight become empty strings, and goods description is upper-cased.
        /// </summary>
        private void AddConsignmentDetails(Shipment shipment)
        {
            IDictionary<string, object> consignmentDetailsTags = new Dictionary<string, object>();
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("HouseNumber", shipment.House));
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("OriginPort", shipment.Origin.IataPortCode));
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("DestinationPort", shipment.Destination.IataPortCode));
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("Shipper", shipment.Consignor.Name));
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("Consignee", shipment.Consignee.Name));
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("Pieces", shipment.Packages.HasValue ? shipment.Packages.Value.ToString(CultureInfo.InvariantCulture) : string.Empty));
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("GoodsDescription", string.IsNullOrEmpty(shipment.GoodsDescription) ? string.Empty : shipment.GoodsDescription.ToUpper(CultureInfo.InvariantCulture)));
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("GrossWeight", shipment.GrossWeight.HasValue ? shipment.GrossWeight.Value.ToString(CultureInfo.InvariantCulture) : string.Empty));

            // The "Declaration" entry is added to this same dictionary before it is appended to
            // the consignment list.
            AddDeclarationDetails(shipment, consignmentDetailsTags);

            m_HeaderTags.Consignment.Add(consignmentDetailsTags);
        }

        /// <summary>
        /// CT status is fetched per shipment. Status "C" produces one placeholder row; any other
        /// value, including empty, lists the shipment's real declarations.
        /// </summary>
        private void AddDeclarationDetails(Shipment shipment, IDictionary<string, object> consignmentDetailsTags)
        {
           string shipmentCtStatus = GetCtStatusForShipment(shipment);

            if (shipmentCtStatus == "C")
            {
                // The placeholder row has the CT label and status but an empty EntryDetails, so it
                // matches the shape of a normal first row.
                IDictionary<string, object> declarationDetails = new Dictionary<string, object>();
                declarationDetails.Add(new KeyValuePair<string, object>("CtLabel", "CT  :"));
                declarationDetails.Add(new KeyValuePair<string, object>("CtStatus", shipmentCtStatus));
                declarationDetails.Add(new KeyValuePair<string, object>("DeclarationUcr", CStatusGoods));
                declarationDetails.Add(new KeyValuePair<string, object>("EntryDetails", string.Empty));

                consignmentDetailsTags.Add("Declaration", new List<IDictionary<string, object>>() { declarationDetails });
            }
            else
            {
                // Collects legacy declarations from every job header, sorted by consignment
                // reference and then part number. For the OLE type both keys come from the offline
                // entry; otherwise they come from the SAD header. The nested anonymous types only
                // carry these sort keys alongside the declaration.
                Declaration[] declarations = (from job in shipment.JobHeaders
                                              from declaration in job.Declarations
                                              select new { job, declaration }
                                               into e
                                               select new
                                               {
                                                   e,
                                                   ducr = e.declaration.DeclarationType == DeclarationTypeDataRow.OLE(PersistenceManager) ? ((OfflineEntryDataRow)e.declaration.OfflineEntry).ConsignmentReference : ((SadHeaderDataRow)e.declaration.SadHeader).DeclarationUcr
                                               }
                                                   into e
                                                   select new
                                                   {
                                                       e,
                                                       ducrPart = e.e.declaration.DeclarationType == DeclarationTypeDataRow.OLE(PersistenceManager) ? ((OfflineEntryDataRow)e.e.declaration.OfflineEntry).PartNumber : ((SadHeaderDataRow)e.e.declaration.SadHeader).DeclartionUcrPartNumber
                                                   }
                                                       into e
                                                       orderby e.e.ducr, e.ducrPart
                                                       select e.e.e.declaration).ToArray();
                // CDS declarations are kept in job-header order and are not sorted.
                CdsDeclaration[] cdsDeclarations = (from job in shipment.JobHeaders
                                                    from CdsDeclaration declaration in job.CdsDeclarations
                                                    select declaration).ToArray();
                // Offline export declarations are likewise kept in job-header order.
                CdsOfflineExportDeclaration[] cdsOfflineExportDeclarations = (from job in shipment.JobHeaders
                                                                              from CdsOfflineExportDeclaration declaration in job.CdsOfflineExportDeclarations
                                                                              select declaration).ToArray();

                PopulateDeclarationDetails(declarations, cdsDeclarations, cdsOfflineExportDeclarations,consignmentDetailsTags, shipmentCtStatus);
            }
        }

        /// <summary>
        /// Rows are added in a fixed order: legacy declarations, then CDS, then offline export.
        /// tagsAdded is passed by reference across the three loops, so only the first row overall
        /// gets the CT label. For example, 0 legacy, 2 CDS and 1 offline declaration put the label
        /// on the first CDS row only. When all three lists are empty, an empty list is still stored
        /// under "Declaration".
        /// </summary>
        private static void PopulateDeclarationDetails(Declaration[] declarations, IList<CdsDeclaration> cdsDeclarations, IList<CdsOfflineExportDeclaration> cdsOfflineExportDeclarations, IDictionary<string, object> consignmentTags, string shipmentCtStatus)
        {
            IList<IDictionary<string, object>> declarationsDetails = new List<IDictionary<string, object>>();
            var tagsAdded = false;
            for (int i = 0; i < declarations.Length; i++)
            {
                IDictionary<string, object> declarationDetails = PopulateDeclarationDetails(declarations, shipmentCtStatus, i, ref tagsAdded);
                declarationsDetails.Add(declarationDetails);
            }

            for (int i = 0; i < cdsDeclarations.Count; i++)
            {
                IDictionary<string, object> cdsDeclarationDetails = PopulateCdsDeclarationDetails(cdsDeclarations, shipmentCtStatus, i, ref tagsAdded);
                declarationsDetails.Add(cdsDeclarationDetails);
            }

            for (int i = 0; i < cdsOfflineExportDeclarations.Count; i++)
            {
                IDictionary<string, object> cdsDeclarationDetails = PopulateCdsOfflineExportDetails(cdsOfflineExportDeclarations, shipmentCtStatus, i, ref tagsAdded);
                declarationsDetails.Add(cdsDeclarationDetails);
            }

            consignmentTags.Add("Declaration", declarationsDetails);
        }

        /// <summary>
        /// Adds the label only on index 0 and only when no earlier list has already added it.
        /// </summary>
        private static IDictionary<string, object> PopulateCdsOfflineExportDetails(IList<CdsOfflineExportDeclaration> cdsOfflineExportDeclarations, string shipmentCtStatus, int i, ref bool tagsAdded)
        {
            IDictionary<string, object> declarationDetails = new Dictionary<string, object>();
            if (i==0 && !tagsAdded)
            {
                declarationDetails.Add("CtLabel", "CT  :");
                declarationDetails.Add("CtStatus", shipmentCtStatus);
                tagsAdded = true;
            }

            declarationDetails.Add(new KeyValuePair<string, object>("DeclarationUcr", GetCdsOfflineExportDeclarationUcr(cdsOfflineExportDeclarations[i])));
            declarationDetails.Add(new KeyValuePair<string, object>("EntryDetails", GetCdsOfflineExportEntryDetails(cdsOfflineExportDeclarations[i])));
            return declarationDetails;
        }

        /// <summary>
        /// Same label rule as the offline export rows: index 0 and only when no legacy row came
        /// first.
        /// </summary>
        private static IDictionary<string, object> PopulateCdsDeclarationDetails(IList<CdsDeclaration> cdsDeclarations, string shipmentCtStatus, int i, ref bool tagsAdded)
        {
            IDictionary<string, object> declarationDetails = new Dictionary<string, object>();
            
            if (i==0 && !tagsAdded)
            {
                declarationDetails.Add("CtLabel", "CT  :");
                declarationDetails.Add("CtStatus", shipmentCtStatus);
                tagsAdded = true;
            }

            declarationDetails.Add(new KeyValuePair<string, object>("DeclarationUcr", GetCdsDeclarationUcr(cdsDeclarations[i])));
            declarationDetails.Add(new KeyValuePair<string, object>("EntryDetails", GetCdsEntryDetails(cdsDeclarations[i])));
            return declarationDetails;
        }

        /// <summary>
        /// Does not check tagsAdded because the legacy list is processed first, so its index 0 is
        /// always the first row overall.
        /// </summary>
        private static IDictionary<string, object> PopulateDeclarationDetails(Declaration[] declarations, string shipmentCtStatus, int i, ref bool tagsAdded)
        {
            IDictionary<string, object> declarationDetails = new Dictionary<string, object>();
            if (i == 0)
            {
                declarationDetails.Add("CtLabel", "CT  :");
                declarationDetails.Add("CtStatus", shipmentCtStatus);
                tagsAdded = true;
            }

            declarationDetails.Add(new KeyValuePair<string, object>("DeclarationUcr", GetDeclarationUcr(declarations[i])));
            declarationDetails.Add(new KeyValuePair<string, object>("EntryDetails", GetEntryDetails(declarations[i])));
            return declarationDetails;
        }

        private static string GetCdsDeclarationUcr(CdsDeclaration cdsDeclaration)
        {
            return cdsDeclaration.DeclarationUcr;
        }

        /// <summary>
        /// Returns an empty string when the job header's CT status is C or when there is no
        /// movement reference number. Otherwise it returns the MRN followed by "-" and the
        /// acceptance date as day/month/year when a date is known. The '/' in that format is the
        /// current culture's date separator.
        /// </summary>
        private static string GetCdsEntryDetails(CdsDeclaration declaration)
        {
            if (declaration.JobHeader.CommunityTransitStatus ==
                CommunityTransitDataRow.C(declaration.PersistenceManager))
            {
                return string.Empty;
            }

            // The date is resolved before the MRN check, so HeaderData may be parsed even when the
            // result ends up empty.
            DateTime? acceptanceDate = GetAcceptanceDate(declaration);

            if (string.IsNullOrEmpty(declaration.MovementReferenceNumber))
            {
                return string.Empty;
            }

            var dateText = acceptanceDate.HasValue ? "-" + string.Format("{0:dd/MM/yyyy}", acceptanceDate.Value) : string.Empty;
            return declaration.MovementReferenceNumber + dateText;
        }

        /// <summary>
        /// Prefers the stored acceptance date. Otherwise it reads "EntryDate" from the HeaderData
        /// JSON and parses it exactly as month/day/year with 24-hour time. It returns null when the
        /// field is absent, empty or in another layout. JObject.Parse throws on text that is not a
        /// JSON object.
        /// </summary>
        private static DateTime? GetAcceptanceDate(CdsDeclaration declaration)
        {
            if (declaration.AcceptanceDate.HasValue)
            {
                return declaration.AcceptanceDate;
            }

            if (string.IsNullOrEmpty(declaration.HeaderData))
            {
                return null;
            }

            string entryDate = (string) JObject.Parse(declaration.HeaderData)["EntryDate"];
            if (string.IsNullOrEmpty(entryDate))
            {
                return null;
            }

            DateTime result;
            if (DateTime.TryParseExact(entryDate, "MM/dd/yyyy HH:mm:ss", null, DateTimeStyles.None, out result))
            {
                return result;
            }

            return null;
        }

        private static string GetCdsOfflineExportEntryDetails(CdsOfflineExportDeclaration declaration)
        {
            return declaration.MovementReferenceNumber;
        }

        private static string GetCdsOfflineExportDeclarationUcr(CdsOfflineExportDeclaration declaration)
        {
            return declaration.UniqueConsignmentReference;
        }

        /// <summary>
        /// For the OLE type the reference and part come from the offline entry; otherwise they come
        /// from the SAD header. A non-empty part is appended after " /", so reference "X1" with
        /// part "2" gives "X1 /2", while no part gives just "X1".
        /// </summary>
        private static string GetDeclarationUcr(Declaration declaration)
        {
            var builder = new StringBuilder();
            if (declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager))
            {
                builder.Append(((OfflineEntryDataRow)declaration.OfflineEntry).ConsignmentReference);
                if (!string.IsNullOrEmpty(((OfflineEntryDataRow)declaration.OfflineEntry).PartNumber))
                {
                    builder.Append(" /");
                    builder.Append(((OfflineEntryDataRow)declaration.OfflineEntry).PartNumber);
                }
            }
            else
            {
                builder.Append(((SadHeaderDataRow) declaration.SadHeader).DeclarationUcr);
                if (!string.IsNullOrEmpty(((SadHeaderDataRow) declaration.SadHeader).DeclartionUcrPartNumber))
                {
                    builder.Append(" /");
                    builder.Append(((SadHeaderDataRow) declaration.SadHeader).DeclartionUcrPartNumber);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Returns an empty string for CT status C or when an offline entry exists. Otherwise it
        /// takes the first formatted entry reference with date from acceptance responses under SAD
        /// responses of the ACC type. DefaultIfEmpty makes the result an empty string rather than
        /// null when there is no such response.
        /// </summary>
        private static string GetEntryDetails(Declaration declaration)
        {
            if (declaration.JobHeader.CommunityTransitStatus == CommunityTransitDataRow.C(declaration.PersistenceManager)
                || !BusinessObjectFunctions.IsBusinessObjectNull(declaration.OfflineEntry))
            {
                return string.Empty;
            }
            
            return (from sadReponse in ((SadHeaderDataRow)declaration.SadHeader).SadResponses
                   where sadReponse.TypeOfResponse == ResponseTypeDataRow.ACC(declaration.PersistenceManager)
                   from acceptanceResponse in sadReponse.SadAcceptanceResponses
                   select acceptanceResponse.GetFormattedEntryReferenceWithDate()).DefaultIfEmpty(string.Empty).FirstOrDefault();
        }

        /// <summary>
        /// The consolidation is identified by ConsolidationID wrapped as an entity identifier; a
        /// null lookup becomes an empty status.
        /// </summary>
        private string GetCtStatusForConsolidation()
        {
            ICommunityTransitLookup communityTransitForConsolidation = ConsolidationServiceClient.GetCtStatus(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(ReportBusinessObjectType.ConsolidationID));
            if (communityTransitForConsolidation == null)
            {
                return string.Empty;
            }

            return communityTransitForConsolidation.Code;
        }

        private string GetCtStatusForShipment(Shipment shipment)
        {
            // The service takes a list of identifiers, so a single-element list is built for this
            // one shipment.
            ICommunityTransitLookup communityTransitForShipment = ShipmentServiceClient.GetCtStatus(new List<IEntityIdentifier>{m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipment.ShipmentID)});
            if (communityTransitForShipment == null)
            {
                return string.Empty;
            }

            return communityTransitForShipment.Code;
        }

        /// <summary>
        /// Counts all three declaration kinds across every job header of every shipment. Shipments
        /// with CT status C are included even though their rows show the placeholder instead.
        /// </summary>
        private string GetDeclarationCount()
        {
            return ReportBusinessObjectType.Shipments.SelectMany(shipment => shipment.JobHeaders)
                .Sum(job => job.Declarations.Count() + job.CdsDeclarations.Cast<CdsDeclaration>().Count() + job.CdsOfflineExportDeclarations.Cast<CdsOfflineExportDeclaration>().Count()).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Fills up to five consignee address fields from the primary address; further lines are
        /// dropped and unfilled fields keep their prior values.
        /// </summary>
        private void SetConsigneeTags()
        {
            m_HeaderTags.ConsigneeName = ReportBusinessObjectType.Consignee.Name;
            // Uses the first address marked primary; with none, FirstOrDefault passes the default
            // value on to GetAddressLines.
            List<string> addressLines = GetAddressLines(ReportBusinessObjectType.Consignee.Addresses.Where(address => address.IsPrimaryAddress).FirstOrDefault());
            if (addressLines.Count == 0)
            {
                return;
            }

            m_HeaderTags.ConsigneeAddress1 = addressLines[0];
            if (addressLines.Count > 1)
            {
                m_HeaderTags.ConsigneeAddress2 = addressLines[1];
            }
            if (addressLines.Count > 2)
            {
                m_HeaderTags.ConsigneeAddress3 = addressLines[2];
            }
            if (addressLines.Count > 3)
            {
                m_HeaderTags.ConsigneeAddress4 = addressLines[3];
            }
            if (addressLines.Count > 4)
            {
                m_HeaderTags.ConsigneeAddress5 = addressLines[4];
            }
        }

        /// <summary>
        /// Mirrors SetConsigneeTags for the consignor, except that the first line is only written
        /// when it is non-empty.
        /// </summary>
        private void SetShipperTags()
        {
            m_HeaderTags.ShipperName = ReportBusinessObjectType.Consignor.Name;
            List<string> addressLines = GetAddressLines(ReportBusinessObjectType.Consignor.Addresses.Where(address => address.IsPrimaryAddress).FirstOrDefault());
            if (addressLines.Count == 0)
            {
                return;
            }

            if (!string.IsNullOrEmpty(addressLines[0]))
            {
                m_HeaderTags.ShipperAddress1 = addressLines[0];
            }
            if (addressLines.Count > 1)
            {
                m_HeaderTags.ShipperAddress2 = addressLines[1];
            }
            if (addressLines.Count > 2)
            {
                m_HeaderTags.ShipperAddress3 = addressLines[2];
            }
            if (addressLines.Count > 3)
            {
                m_HeaderTags.ShipperAddress4 = addressLines[3];
            }
            if (addressLines.Count > 4)
            {
                m_HeaderTags.ShipperAddress5 = addressLines[4];
            }
        }

        /// <summary>
        /// Produces upper-cased lines in the order Street1, Street2, City, state and postcode, then
        /// country ISO code. Empty parts are skipped, so later parts shift up. State and postcode
        /// share one line separated by a space when both exist. For example, Street1 "1 HIGH ST",
        /// no Street2, City "TOWN", no state and postcode "AB1" give "1 HIGH ST", "TOWN", "AB1" and
        /// then the country code. At most five lines result.
        /// </summary>
        private static List<string> GetAddressLines(AccountAddress clientAddress)
        {
            List<string> addressLines = new List<string>();
            if (BusinessObjectFunctions.IsBusinessObjectNull(clientAddress))
            {
                return addressLines;
            }

            if (!string.IsNullOrEmpty(clientAddress.Street1))
            {
                addressLines.Add(clientAddress.Street1.ToUpper(CultureInfo.InvariantCulture));
            }
            
            if (!string.IsNullOrEmpty(clientAddress.Street2))
            {
                addressLines.Add(clientAddress.Street2.ToUpper(CultureInfo.InvariantCulture));
            }

            if (!string.IsNullOrEmpty(clientAddress.City))
            {
                addressLines.Add(clientAddress.City.ToUpper(CultureInfo.InvariantCulture));
            }

            if (!string.IsNullOrEmpty(clientAddress.State) && !string.IsNullOrEmpty(clientAddress.PostCode))
            {
                addressLines.Add(clientAddress.State.ToUpper(CultureInfo.InvariantCulture) + " " + clientAddress.PostCode.ToUpper(CultureInfo.InvariantCulture));
            }
            else if (!string.IsNullOrEmpty(clientAddress.State))
            {
                addressLines.Add(clientAddress.State.ToUpper(CultureInfo.InvariantCulture));
            }
            else if (!string.IsNullOrEmpty(clientAddress.PostCode))
            {
                addressLines.Add(clientAddress.PostCode.ToUpper(CultureInfo.InvariantCulture));
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(clientAddress.Country))
            {
                addressLines.Add(clientAddress.Country.IsoCode.ToUpper(CultureInfo.InvariantCulture));
            }

            return addressLines;
        }

        /// <summary>
        /// Looks up the last modifier, or the creator when ModifiedBy is missing or Guid.Empty. It
        /// returns that user's site name upper-cased, or an empty string when the user or the site
        /// is a null entity.
        /// </summary>
        private string GetCompanyName()
        {
            var modifiedBy = ReportBusinessObjectType.ModifiedBy.HasValue ? ReportBusinessObjectType.ModifiedBy.Value : Guid.Empty;
            if (modifiedBy == Guid.Empty)
            {
                modifiedBy = ReportBusinessObjectType.CreatedBy;
            }
            var user = PersistenceManager.GetEntity<User>(new PrimaryKey(typeof(User), modifiedBy));
            if (user.IsNullEntity || user.Site.IsNullEntity)
            {
                return string.Empty;
            }

            return user.Site.SiteName.ToUpper(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A new tag object is made for every run and the renderer is pointed at it, so values left
        /// over from a previous run are not reused.
        /// </summary>
        private void SetupTags()
        {
            m_HeaderTags = new AdsHeaderTags();
            TextReportRenderer.Tags = m_HeaderTags;
        }
    }
}
