/*
 * Builds a text report for one shipment by filling a header-tags object that is handed to the
 * report's text renderer. SetReportTags drives the work: it sets the link and key, creates the
 * tags object, then fills it with shipper and consignee address lines, ports, flight, counts,
 * weights and a CT status fetched through the shipment service client. The header holds a single
 * consignment entry whose "Declaration" list merges rows from three declaration sources. Each row
 * carries its reference and entry text, and only the first row carries the CT label. The
 * ReportInformation to publish is built as the last step of filling the consignment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.Shipment;
using FensaFen.Persistence;
using Newtonsoft.Json.Linq;

namespace CYRETIX.Sequoia.Reporting.Reports.Ads
{
    [Serializable]
    public class AdsReportForShipment : XtraTextReportBase<Shipment>
    {
        #region Public Properties

        /// <summary>
        /// Put in the DeclarationUcr slot of the only declaration row written when the CT status is
        /// "C".
        /// </summary>
        private const string CStatusGoods = "C STATUS GOODS";

        /// <summary>
        /// Not serialized, and null until SetupTags runs, so AdsHeaderTags returns null before
        /// SetReportTags has been called.
        /// </summary>
        [NonSerialized] private AdsHeaderTags m_HeaderTags;

        public IAdsHeaderTags AdsHeaderTags
        {
            get { return m_HeaderTags; }
        }

        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        public override bool ShouldRaiseReportReceivedEvent
        {
            get { return true; }
        }

        /// <summary>
        /// Stays null until AddConsignmentDetails has run, so ReportInformationToPublish is null
        /// before then.
        /// </summary>
        private ReportInformation m_ReportInformation;

        public override string EventName
        {
            get { return "transportationReportGenerated"; }
        }

        public override ReportInformation ReportInformationToPublish
        {
            get { return m_ReportInformation; }
        }

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private IShipmentServiceClient m_ShipmentServiceClient;

        /// <summary>
        /// Created from the factory on first use and reused afterwards; GetCtStatus is its only
        /// caller here.
        /// </summary>
        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                if (m_ShipmentServiceClient == null)
                {
                    m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
                }

                return m_ShipmentServiceClient;
            }
        }
        #endregion

        /// <summary>
        /// Only stores the dependencies; no service client is created until the CT status is first
        /// needed.
        /// </summary>
        public AdsReportForShipment(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Order matters: Key must be set before AddConsignmentDetails copies it into
        /// ReportInformation.Id, and SetupTags must create m_HeaderTags before SetUpHeaderTags
        /// writes into it, or every write would hit a null reference.
        /// </summary>
        protected override void SetReportTags()
        {
            LinkUri = @"\shipment\ads";
            Key = ReportBusinessObjectType.ShipmentID;
            SetupTags();
            SetUpHeaderTags();
        }

        /// <summary>
        /// CtStatus must be assigned before AddConsignmentDetails, because the declaration rows
        /// read m_HeaderTags.CtStatus both to pick the "C" path and to fill their CtStatus entry.
        /// </summary>
        private void SetUpHeaderTags()
        {
            m_HeaderTags.MasterAwb = ReportBusinessObjectType.Master;
            // The month name comes from the current culture and is then upper-cased, giving text
            // like "05 MAR 2024 - 14:30" in an English culture.
            m_HeaderTags.DatePrinted = DateTime.Now.ToString("dd MMM yyyy - HH:mm").ToUpper(CultureInfo.InvariantCulture);
            m_HeaderTags.Company = GetCompanyName();
            SetShipperTags();
            SetConsigneeTags();
            m_HeaderTags.OriginPort = ReportBusinessObjectType.Origin.IataPortCode;
            m_HeaderTags.DestinationPort = ReportBusinessObjectType.Destination.IataPortCode;
            // Joined with no separator: carrier code "XY" and flight number "123" give "XY123".
            m_HeaderTags.FlightNumber = ReportBusinessObjectType.AirCarrier.Code + ReportBusinessObjectType.FlightNumber;
            m_HeaderTags.Reference = ReportBusinessObjectType.ShipmentReference;
            m_HeaderTags.DateDeparted = ReportBusinessObjectType.ShipmentDate.HasValue ? ReportBusinessObjectType.ShipmentDate.Value.ToString("dd MMM").ToUpper(CultureInfo.InvariantCulture) : string.Empty;
            m_HeaderTags.ConsignmentCount = "0";
            // Counts only the jobs' Declarations; CDS and offline export declarations are left out
            // of this count.
            m_HeaderTags.DeclarationCount = GetDeclarationCount();
            // A null weight or package count becomes an empty string rather than "0".
            m_HeaderTags.TotalGrossWeight = ReportBusinessObjectType.GrossWeight.HasValue ? ReportBusinessObjectType.GrossWeight.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
            m_HeaderTags.TotalPackages = ReportBusinessObjectType.Packages.HasValue ? ReportBusinessObjectType.Packages.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
            m_HeaderTags.CtStatus = GetCtStatus();
            AddConsignmentDetails();
        }

        /// <summary>
        /// Builds the single consignment entry, a dictionary of tag name to value. Its
        /// "Declaration" list is added before the entry is appended to m_HeaderTags.Consignment,
        /// and the ReportInformation is created only once that has succeeded.
        /// </summary>
        private void AddConsignmentDetails()
        {
            IDictionary<string, object> consignmentDetailsTags = new Dictionary<string, object>();
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("HouseNumber", ReportBusinessObjectType.House));
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("OriginPort", ReportBusinessObjectType.Origin.IataPortCode));
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("DestinationPort", ReportBusinessObjectType.Destination.IataPortCode));
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("Shipper", ReportBusinessObjectType.Consignor.Name));
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("Consignee", ReportBusinessObjectType.Consignee.Name));
            // Pieces uses the same shipment package count as TotalPackages in the header.
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("Pieces", ReportBusinessObjectType.Packages.HasValue ? ReportBusinessObjectType.Packages.Value.ToString(CultureInfo.InvariantCulture) : string.Empty));
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("GoodsDescription", string.IsNullOrEmpty(ReportBusinessObjectType.GoodsDescription) ? string.Empty : ReportBusinessObjectType.GoodsDescription.ToUpper(CultureInfo.InvariantCulture)));
            consignmentDetailsTags.Add(new KeyValuePair<string, object>("GrossWeight", ReportBusinessObjectType.GrossWeight.HasValue ? ReportBusinessObjectType.GrossWeight.Value.ToString(CultureInfo.InvariantCulture) : string.Empty));
            
            AddDeclarationDetails(consignmentDetailsTags);

            m_HeaderTags.Consignment.Add(consignmentDetailsTags);
            m_ReportInformation = new ReportInformation
                                                {
                                                    Id = Key, 
                                                    ReportName = ReferenceData.ReportName,
                                                    ReportTitle = ReferenceData.ReportName
                                                };
        }

        /// <summary>
        /// When the CT status is "C", one fixed row showing CStatusGoods with empty entry details
        /// stands in for all declarations, and the jobs' declarations are not read. Otherwise it
        /// gathers the three declaration kinds from every job header and passes them on.
        /// </summary>
        private void AddDeclarationDetails(IDictionary<string, object> consignmentDetailsTags)
        {
            if (m_HeaderTags.CtStatus == "C")
            {
                IDictionary<string, object> declarationDetailsTags = new Dictionary<string, object>();
                declarationDetailsTags.Add(new KeyValuePair<string, object>("CtLabel", "CT  :"));
                declarationDetailsTags.Add(new KeyValuePair<string, object>("CtStatus", m_HeaderTags.CtStatus));
                declarationDetailsTags.Add(new KeyValuePair<string, object>("DeclarationUcr", CStatusGoods));
                declarationDetailsTags.Add(new KeyValuePair<string, object>("EntryDetails", string.Empty));

                consignmentDetailsTags.Add("Declaration", new List<IDictionary<string, object>> { declarationDetailsTags });
                return;
            }

            // For OLE-type declarations the sort keys come from the offline entry, which is cast
            // to OfflineEntryDataRow; for all other types they come from the SAD header. Rows sort
            // by reference, then by part number. Both are strings, so part "10" sorts before part
            // "2".
            Declaration[] declarations = (from job in ReportBusinessObjectType.JobHeaders 
                                          from declaration in job.Declarations 
                                          select new
                                                     {
                                                         job,
                                                         declaration,
                                                         ducr = declaration.DeclarationType == DeclarationTypeDataRow.OLE(PersistenceManager) ? ((OfflineEntryDataRow)declaration.OfflineEntry).ConsignmentReference : declaration.SadHeader.DeclarationUcr,
                                                         ducrPart = declaration.DeclarationType == DeclarationTypeDataRow.OLE(PersistenceManager) ? ((OfflineEntryDataRow)declaration.OfflineEntry).PartNumber : declaration.SadHeader.DeclartionUcrPartNumber
                                                     }).OrderBy(e => e.ducr).ThenBy(e => e.ducrPart).Select(e => e.declaration).ToArray();

            // CDS and offline export declarations are not sorted and keep their job and collection
            // order.
            CdsDeclaration[] cdsDeclarations = (from job in ReportBusinessObjectType.JobHeaders
                                       from declaration in job.CdsDeclarations
                                       select declaration).ToArray();

            CdsOfflineExportDeclaration[] cdsOfflineExportDeclarations = (from job in ReportBusinessObjectType.JobHeaders
                                                from declaration in job.CdsOfflineExportDeclarations
                                                select declaration).ToArray();
            PopulateDeclarationDetails(declarations, cdsDeclarations, cdsOfflineExportDeclarations, consignmentDetailsTags);
        }

        /// <summary>
        /// Rows are appended in a fixed order: all Chief declarations, then CDS, then offline
        /// export. The shared tagsAdded flag makes the CT label and status appear only on the first
        /// row overall. With no Chief rows and two CDS rows, the first CDS row gets the label. With
        /// no declarations at all, an empty list is still stored under "Declaration".
        /// </summary>
        private void PopulateDeclarationDetails(Declaration[] declarations, IList<CdsDeclaration> cdsDeclarations, IList<CdsOfflineExportDeclaration> cdsOfflineExportDeclarations, IDictionary<string, object> consignmentTags)
        {
            IList<IDictionary<string, object>> declarationDetailsTags = new List<IDictionary<string, object>>();
            bool tagsAdded = false;
            for (int i = 0; i < declarations.Length; i++)
            {
                IDictionary<string, object> declarationDetails = PopulateChiefDeclarationDetails(declarations, i, ref tagsAdded);
                declarationDetailsTags.Add(declarationDetails);
            }
             
            for (int i = 0; i < cdsDeclarations.Count; i++)
            {
                IDictionary<string, object> declarationDetails = PopulateCdsDeclarationDetails(cdsDeclarations, i, ref tagsAdded);
                declarationDetailsTags.Add(declarationDetails);
            }

            for (int i = 0; i < cdsOfflineExportDeclarations.Count; i++)
            {
                IDictionary<string, object> declarationDetails = PopulateCdsOfflineExportDetails(cdsOfflineExportDeclarations, i, ref tagsAdded);
                declarationDetailsTags.Add(declarationDetails);
            }
            // Dictionary.Add throws on a duplicate key, so this may run only once per consignment
            // dictionary, just as the "C" path adds its own "Declaration" entry and returns early.
            consignmentTags.Add("Declaration", declarationDetailsTags);
        }

        /// <summary>
        /// Carries the label only when it is the first offline export row and no Chief or CDS row
        /// has already taken it.
        /// </summary>
        private IDictionary<string, object> PopulateCdsOfflineExportDetails(IList<CdsOfflineExportDeclaration> cdsOfflineExportDeclarations, int i, ref bool tagsAdded)
        {
            IDictionary<string, object> declarationDetailsTags = new Dictionary<string, object>();

            if (i == 0 && !tagsAdded)
            {
                declarationDetailsTags.Add("CtLabel", "CT  :");
                declarationDetailsTags.Add("CtStatus", m_HeaderTags.CtStatus);
                tagsAdded = true;
            }

            declarationDetailsTags.Add(new KeyValuePair<string, object>("DeclarationUcr", GetCdsOfflineExportDeclarationUcr(cdsOfflineExportDeclarations[i])));
            declarationDetailsTags.Add(new KeyValuePair<string, object>("EntryDetails", GetCdsOfflineExportEntryDetails(cdsOfflineExportDeclarations[i])));

            return declarationDetailsTags;
        }

        /// <summary>
        /// Carries the label only when it is the first CDS row and no Chief row came before it.
        /// </summary>
        private IDictionary<string, object> PopulateCdsDeclarationDetails(IList<CdsDeclaration> cdsDeclarations, int i, ref bool tagsAdded)
        {
            IDictionary<string, object> declarationDetailsTags = new Dictionary<string, object>();
            if (i == 0 && !tagsAdded)
            {
                declarationDetailsTags.Add("CtLabel", "CT  :");
                declarationDetailsTags.Add("CtStatus", m_HeaderTags.CtStatus);
                tagsAdded = true;
            }
            declarationDetailsTags.Add(new KeyValuePair<string, object>("DeclarationUcr", GetCdsDeclarationUcr(cdsDeclarations[i])));
            declarationDetailsTags.Add(new KeyValuePair<string, object>("EntryDetails", GetCdsEntryDetails(cdsDeclarations[i])));

            return declarationDetailsTags;
        }

        /// <summary>
        /// Chief rows are written first, so index 0 alone decides the label; setting tagsAdded
        /// keeps later CDS and offline export rows from repeating it.
        /// </summary>
        private IDictionary<string, object> PopulateChiefDeclarationDetails(Declaration[] declarations, int i, ref bool tagsAdded)
        {
            IDictionary<string, object> declarationDetailsTags = new Dictionary<string, object>();
            if (i == 0)
            {
                declarationDetailsTags.Add("CtLabel", "CT  :");
                declarationDetailsTags.Add("CtStatus", m_HeaderTags.CtStatus);
                tagsAdded = true;
            }
            declarationDetailsTags.Add(new KeyValuePair<string, object>("DeclarationUcr", GetDeclarationUcr(declarations[i])));
            declarationDetailsTags.Add(new KeyValuePair<string, object>("EntryDetails", GetEntryDetails(declarations[i])));

            return declarationDetailsTags;
        }

        private static string GetCdsDeclarationUcr(CdsDeclaration cdsDeclaration)
        {
            return cdsDeclaration.DeclarationUcr;
        }

        /// <summary>
        /// Returns empty when the job's CT status is C or there is no movement reference number.
        /// Otherwise it returns the MRN, plus "-" and the acceptance date when one is known, for
        /// example "MRN1-31/01/2024". The format has no provider, so the current culture's date
        /// separator replaces '/'. The acceptance date is looked up before the MRN check, so
        /// HeaderData that is not valid JSON makes JObject.Parse throw even when the MRN is empty.
        /// </summary>
        private static string GetCdsEntryDetails(CdsDeclaration declaration)
        {
           if (declaration.JobHeader.CommunityTransitStatus == CommunityTransitDataRow.C(declaration.PersistenceManager))
           {
               return string.Empty;
           }
           DateTime? acceptanceDate = GetAcceptanceDate(declaration);
           if (string.IsNullOrEmpty(declaration.MovementReferenceNumber))
           {
               return string.Empty;
           }
           var date = acceptanceDate.HasValue ? "-" + string.Format("{0:dd/MM/yyyy}", acceptanceDate.Value) : string.Empty;
           return declaration.MovementReferenceNumber + date;
        }

        /// <summary>
        /// A stored AcceptanceDate wins. Otherwise the "EntryDate" string is read from the
        /// HeaderData JSON and parsed month-first as "MM/dd/yyyy HH:mm:ss" with the current
        /// culture. Empty HeaderData, a missing EntryDate or text in any other layout yields null.
        /// </summary>
        private static DateTime? GetAcceptanceDate(CdsDeclaration declaration)
        {
            if (declaration.AcceptanceDate != null)
            {
                return declaration.AcceptanceDate;
            }

            if (string.IsNullOrEmpty(declaration.HeaderData))
            {
                return null;
            }
            var jsonDocument = JObject.Parse(declaration.HeaderData);
            // If the key is absent, the indexer gives null and the cast yields a null string,
            // which the next check turns into a null result.
            var entryDate = (string) jsonDocument["EntryDate"];

            if (string.IsNullOrEmpty(entryDate))
            {
                return null;
            }

            DateTime declarationEntryTime;
            if (DateTime.TryParseExact(entryDate, "MM/dd/yyyy HH:mm:ss", null, DateTimeStyles.None, out declarationEntryTime))
            {
                return declarationEntryTime;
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
        /// Joins the reference and part number with " /": reference "REF1" with part "2" gives
        /// "REF1 /2", and an empty part gives just "REF1". OLE-type declarations read the offline
        /// entry; all others read the SAD header.
        /// </summary>
        private static string GetDeclarationUcr(Declaration declaration)
        {
            StringBuilder declarationUcr = new StringBuilder();
            if (declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager))
            {
                declarationUcr.Append(declaration.OfflineEntry.ConsignmentReference);
                if (!string.IsNullOrEmpty(declaration.OfflineEntry.PartNumber))
                {
                    declarationUcr.Append(" /");
                    declarationUcr.Append(declaration.OfflineEntry.PartNumber);
                }
            }
            else
            {
                declarationUcr.Append(declaration.SadHeader.DeclarationUcr);
                if (!string.IsNullOrEmpty(declaration.SadHeader.DeclartionUcrPartNumber))
                {
                    declarationUcr.Append(" /");
                    declarationUcr.Append(declaration.SadHeader.DeclartionUcrPartNumber);
                }
            }

            return declarationUcr.ToString();
        }

        /// <summary>
        /// Empty when the job's CT status is C or the declaration has an offline entry. Otherwise
        /// it gives the formatted entry reference of the first acceptance response found under
        /// ACC-type SAD responses, or null when none exists.
        /// </summary>
        private static string GetEntryDetails(Declaration declaration)
        {
            return declaration.JobHeader.CommunityTransitStatus == CommunityTransitDataRow.C(declaration.PersistenceManager) ||
                   !BusinessObjectFunctions.IsBusinessObjectNull(declaration.OfflineEntry) ? 
                string.Empty : (from sadReponse in declaration.SadHeader.SadResponses
                                                        where sadReponse.TypeOfResponse == ResponseTypeDataRow.ACC(declaration.PersistenceManager)
                                                        from acceptanceResponse in sadReponse.SadAcceptanceResponses
                                                        select acceptanceResponse.GetFormattedEntryReferenceWithDate()).FirstOrDefault();
        }

        /// <summary>
        /// Sends a one-element identifier list for this shipment; a null lookup becomes an empty
        /// status, which never matches "C".
        /// </summary>
        private string GetCtStatus()
        {
            ICommunityTransitLookup ctStatus = ShipmentServiceClient.GetCtStatus(new List<IEntityIdentifier>{m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(ReportBusinessObjectType.ShipmentID)});
            return ctStatus == null ? string.Empty : ctStatus.Code;
        }

        private string GetDeclarationCount()
        {
            var declarationCount =
                from job in ReportBusinessObjectType.JobHeaders
                    from declaration in job.Declarations
                        select declaration;

            return declarationCount.Count().ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses the consignee's first primary address. Lines fill slots 1 to 5 in order, and slots
        /// beyond the number of lines returned keep their previous values.
        /// </summary>
        private void SetConsigneeTags()
        {
            m_HeaderTags.ConsigneeName = ReportBusinessObjectType.Consignee.Name;
            var addressLines =
                GetAddressLines(
                    ReportBusinessObjectType.Consignee.Addresses.Where(address => address.IsPrimaryAddress).FirstOrDefault()
                    );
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
        /// Same as the consignee case, except the first slot is written only when its line is
        /// non-empty.
        /// </summary>
        private void SetShipperTags()
        {
            m_HeaderTags.ShipperName = ReportBusinessObjectType.Consignor.Name;
            var addressLines =
                GetAddressLines(
                    ReportBusinessObjectType.Consignor.Addresses.Where(address => address.IsPrimaryAddress).FirstOrDefault()
                    );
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
        /// Produces upper-cased lines in this order: street 1, street 2, city, a state/postcode
        /// line, country ISO code. Empty parts are skipped, so at most five lines come back, which
        /// fits the five address slots. State "CA" with postcode "90210" gives "CA 90210", and
        /// either one alone gives a line with just that value. When IsBusinessObjectNull reports no
        /// address, an empty list is returned.
        /// </summary>
        private static List<string> GetAddressLines(AccountAddress clientAddress)
        {
            var addressLines = new List<string>();
            if (clientAddress.IsBusinessObjectNull())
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

            if (!clientAddress.Country.IsBusinessObjectNull())
            {
                addressLines.Add(clientAddress.Country.IsoCode.ToUpper(CultureInfo.InvariantCulture));
            }
            return addressLines;
        }

        /// <summary>
        /// Looks up the user from ModifiedBy, falling back to CreatedBy when ModifiedBy is
        /// Guid.Empty. Returns that user's upper-cased site name, or empty when the user or their
        /// site is a null entity.
        /// </summary>
        private string GetCompanyName()
        {
            var userId = ReportBusinessObjectType.ModifiedBy;
            if (userId == Guid.Empty)
            {
                userId = ReportBusinessObjectType.CreatedBy;
            }

            var user = PersistenceManager.GetEntity<User>(new PrimaryKey(typeof (User), userId));
            return user.IsNullEntity || user.Site.IsNullEntity ? string.Empty : user.Site.SiteName.ToUpper(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each call makes a fresh tags object and gives the same instance to the renderer, so
        /// values written into m_HeaderTags afterwards are the ones the renderer sees.
        /// </summary>
        private void SetupTags()
        {
            m_HeaderTags = new AdsHeaderTags();
            TextReportRenderer.Tags = m_HeaderTags;
        }
    }
}
