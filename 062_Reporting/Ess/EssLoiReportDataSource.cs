using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Reporting.Reports.ReportDataConverters;
using FensaFen.Persistence;
using System.Globalization;

namespace CYRETIX.Sequoia.Reporting.Reports.Ess
{
    [Serializable]
    public class EssLoiReportDataSource
    {
        [NonSerialized]
        private SadAcceptanceResponse m_SadAcceptanceResponse;

        /// <summary>
        /// Gets the customs office reference number for the office of export.
        /// </summary>
        /// <value>The customs office of export reference.</value>
        public string CustomsOfficeOfExportReference { get { return "GB000383"; } }

        /// <summary>
        /// Gets the unique consignment reference of the declaration.
        /// </summary>
        /// <value>The unique customs reference.</value>
        public string DeclarationUcr { get; private set; }

        /// <summary>
        /// Gets the MRN the declaration has been acepted under.
        /// </summary>
        /// <value>The Movement Reference Number (MRN).</value>
        public string MovementReferenceNumber { get; private set; }

        /// <summary>
        /// Gets the Entry number.
        /// </summary>
        /// <value>The entry number.</value>
        public string EntryNumber { get; private set; }

        /// <summary>
        /// Gets the item number.
        /// </summary>
        /// <value>The Item Number.</value>
        public string ItemNumber { get; private set; }

        /// <summary>
        /// Gets the packages and marks.
        /// </summary>
        /// <value>The packages and marks.</value>
        public string PackagesAndMarks { get; private set; }

        /// <summary>
        /// Gets the goods description.
        /// </summary>
        /// <value>The goods description.</value>
        public string GoodsDescription { get; private set; }

        /// <summary>
        /// Gets the consignor.
        /// </summary>
        /// <value>The consignor.</value>
        public string Consignor { get; private set; }

        /// <summary>
        /// Gets the consignee.
        /// </summary>
        /// <value>The consignee.</value>
        public string Consignee { get; private set; }

        /// <summary>
        /// Gets the commodity code.
        /// </summary>
        /// <value>The commodity code.</value>
        public string CommodityCode { get; private set; }

        /// <summary>
        /// Gets the previous documents.
        /// </summary>
        /// <value>The previous documents.</value>
        public string PreviousDocuments { get; private set; }

        /// <summary>
        /// Gets the produced documents.
        /// </summary>
        /// <value>The produced documents.</value>
        public string ProducedDocuments { get; private set; }

        /// <summary>
        /// Gets the container numbers.
        /// </summary>
        /// <value>The container numbers.</value>
        public string ContainerNumbers { get; private set; }

        /// <summary>
        /// Gets the special mentions.
        /// </summary>
        /// <value>The special mentions.</value>
        public string SpecialMentions { get; private set; }

        /// <summary>
        /// Gets the CPC code.
        /// </summary>
        /// <value>The CPC code.</value>
        public string CpcCode { get; private set; }

        /// <summary>
        /// Gets the dangerous goods code.
        /// </summary>
        /// <value>The dangerous goods code.</value>
        public string DangerousGoodsCode { get; private set; }

        /// <summary>
        /// Gets the origin country.
        /// </summary>
        /// <value>The origin country.</value>
        public string OriginCountry { get; private set; }

        /// <summary>
        /// Gets the dispatch country.
        /// </summary>
        /// <value>The dispatch country.</value>
        public string DispatchCountry { get; private set; }

        /// <summary>
        /// Gets the destination country.
        /// </summary>
        /// <value>The destination country.</value>
        public string DestinationCountry { get; private set; }

        /// <summary>
        /// Gets the gross mass.
        /// </summary>
        /// <value>The gross mass.</value>
        public string GrossMass { get; private set; }

        /// <summary>
        /// Gets the supplementary units.
        /// </summary>
        /// <value>The supplementary units.</value>
        public string SupplementaryUnits { get; private set; }

        /// <summary>
        /// Gets the statistical value.
        /// </summary>
        /// <value>The statistical value.</value>
        public string StatisticalValue { get; private set; }

        /// <summary>
        /// Gets the net mass.
        /// </summary>
        /// <value>The net mass.</value>
        public string NetMass { get; private set; }

        /// <summary>
        /// Gets the transport charges method of payment.
        /// </summary>
        /// <value>The transport charges method of payment.</value>
        public string TransportChargesMethodOfPayment { get; set; }

        /// <summary>
        /// Gets the form number required by ESS.
        /// </summary>
        /// <value>The form number.</value>
        public string FormNumber { get; private set; }

        private EssLoiReportDataSource()
        {
            
        }

        /// <summary>
        /// Creates one or more instances of the Ess LOI report data source from the specified declaration.
        /// </summary>
        /// <param name="declarationToCreateFrom">The declaration to create from.</param>
        /// <returns>An instance of the Ess Loi data source.</returns>
        public static IEnumerable<EssLoiReportDataSource> CreateFromDeclaration(Declaration declarationToCreateFrom)
        {
            var declarationItems = declarationToCreateFrom.SadHeader.DeclarationItems.Where(declarationItem => declarationItem.TaricCommodityCode != @"DEL").OrderBy(declarationItem => declarationItem.ItemNumber).ToArray();

            if (declarationItems.Count() < 2)
            {
                //ESS Reports need at least two declaration items to print anything'
                //Unlike standard NCTS there is no such thing as an empty export report
                return null;
            }

            var reportDataSource = new EssLoiReportDataSource[declarationItems.Count()];
            for (var i = 0; i < declarationItems.Count(); i++)
            {
                var essDataSource = new EssLoiReportDataSource();
                essDataSource.PopulateFromDeclarationItem(declarationItems[i]);
                reportDataSource[i] = essDataSource;
                essDataSource.FormNumber = (((i + 2)/3) + 1).ToString(CultureInfo.InvariantCulture).PadLeft(3, '0');
            }

            return reportDataSource;
        }

        /// <summary>
        /// Creates one or more instances of the Ess LOI report data source from the specified declaration items.
        /// </summary>
        /// <returns>
        /// An instance of the Ess Loi data source.
        /// </returns>
        public static IEnumerable<EssLoiReportDataSource> CreateFromDeclarationItems(IEnumerable<DeclarationItem> declarationItems)
        {
            var validDeclarationItems =
                declarationItems.Where(x =>
                                       string.IsNullOrEmpty(x.TaricCommodityCode) ||
                                       !x.TaricCommodityCode.Equals(@"DEL", StringComparison.CurrentCulture))
                    .ToArray();

            if (!validDeclarationItems.Any())
            {
                return new List<EssLoiReportDataSource>();
            }

            var reportDataSource = new EssLoiReportDataSource[validDeclarationItems.Count()];
            for (var i = 0; i < validDeclarationItems.Count(); i++)
            {
                var essDataSource = new EssLoiReportDataSource();
                essDataSource.PopulateFromDeclarationItem(validDeclarationItems[i]);
                reportDataSource[i] = essDataSource;
                essDataSource.FormNumber = (((i + 2) / 3) + 1).ToString(CultureInfo.InvariantCulture).PadLeft(3, '0');
            }

            return reportDataSource;
        }

        /// <summary>
        /// Populates the loi report data source from declaration item.
        /// </summary>
        /// <param name="declarationItem">The declaration item.</param>
        private void PopulateFromDeclarationItem(DeclarationItem declarationItem)
        {
            PopulateHeaderInformation(declarationItem);
            ItemNumber = declarationItem.ItemNumber.ToString(CultureInfo.InvariantCulture);
            PackagesAndMarks = GetPackagesAndmarks(declarationItem);
            GoodsDescription = GetGoodsDescription(declarationItem);
            Consignee = ExportReportPartyAddress.BuildWithTin(declarationItem.ConsigneeParty).Replace(Environment.NewLine, " ");
            Consignor = ExportReportPartyAddress.BuildWithTin(declarationItem.ConsignorParty).Replace(Environment.NewLine, " ");
            CommodityCode = GetCommodityCode(declarationItem);
            PreviousDocuments = GetPreviousDocuments(declarationItem);
            ProducedDocuments = GetItemDocuments(declarationItem);
            ContainerNumbers = GetContainerNumbers(declarationItem);
            SpecialMentions = BuildSpecialMentions(  declarationItem);
            CpcCode = GetCpcCode(declarationItem);
            DangerousGoodsCode = declarationItem.UNDangerousGoods;
            OriginCountry = declarationItem.OriginCountry.IsoCode;
            DispatchCountry = declarationItem.DispatchCountry.IsoCode;
            DestinationCountry = declarationItem.DestinationCountry.IsoCode;
            
            if (declarationItem.GrossMass.HasValue)
            {
                GrossMass = declarationItem.GrossMass.Value.ToString(@"F3", CultureInfo.InvariantCulture);
            }

            if (declarationItem.StatisticalValue.HasValue)
            {
                StatisticalValue = declarationItem.StatisticalValue.Value.ToString(@"F2", CultureInfo.InvariantCulture);
            }

            if (declarationItem.NetMass.HasValue)
            {
                NetMass = declarationItem.NetMass.Value.ToString(@"F3", CultureInfo.InvariantCulture);
            }
            
             if (declarationItem.SupplementaryUnits.HasValue)
             {
                 SupplementaryUnits = declarationItem.SupplementaryUnits.Value.ToString(@"F3", CultureInfo.InvariantCulture);
             }

            TransportChargesMethodOfPayment = !string.IsNullOrEmpty(declarationItem.MethodOfPayment.Code)
                                                    ? declarationItem.MethodOfPayment.Code
                                                    : @"---";
        }

        /// <summary>
        /// Gets the goods description.
        /// </summary>
        /// <param name="declarationItem">The declaration item.</param>
        /// <returns></returns>
        private static string GetGoodsDescription(DeclarationItem declarationItem)
        {
            return declarationItem.GoodsDescription.Replace("\r\n", " ");
        }

        /// <summary>
        /// Gets the packages and marks.
        /// </summary>
        /// <param name="declarationItem">The declaration item.</param>
        /// <returns></returns>
        private static string GetPackagesAndmarks(DeclarationItem declarationItem)
        {
            //if theres no packages just return
            if (declarationItem.Packages.Count == 0)
            {
                return string.Empty;
            }

            var marksAndPackages = new StringBuilder();
            foreach (var package in declarationItem.Packages)
            {
                marksAndPackages.Append(package.NumberOfPackages);
                marksAndPackages.AppendFormat(" [{0}] ", package.PackageKind.Code);
                marksAndPackages.Append(package.Marks);
                marksAndPackages.Append("; ");
            }
            return marksAndPackages.ToString().Substring(0, marksAndPackages.ToString().Length - 2);
        }

        /// <summary>
        /// Gets the CPC code.
        /// </summary>
        /// <param name="declarationItem">The declaration item.</param>
        /// <returns></returns>
        private static string GetCpcCode(DeclarationItem declarationItem)
        {
            if (String.IsNullOrEmpty(declarationItem.CustomsProcedureCode) || declarationItem.CustomsProcedureCode.Length != 7)
            {
                return string.Empty;
            }

            return String.Format(CultureInfo.InvariantCulture, "{0} {1}", declarationItem.CustomsProcedureCode.Substring(0, 4), declarationItem.CustomsProcedureCode.Substring(4));
        }

        /// <summary>
        /// Builds the special mentions.
        /// </summary>
        /// <param name="declarationItem">The declaration item.</param>
        /// <returns></returns>
        private static string BuildSpecialMentions(DeclarationItem declarationItem)
        {
            var specialMentions = new StringBuilder();
            foreach (var specialMentionsAi in declarationItem.AIStatements)
            {
                if(specialMentions.Length > 0)
                {
                    specialMentions.Append(" ");
                }

                specialMentions.AppendFormat("[{0}]", specialMentionsAi.AIStatementCode.Code);
                if (!string.IsNullOrEmpty(specialMentionsAi.Text))
                {
                    specialMentions.AppendFormat(" {0}", specialMentionsAi.Text);
                }
            }

            BuildBox44SupervisingOffice(declarationItem, specialMentions);
            BuildBox44ThirdQuantity(declarationItem, specialMentions);
            
            return specialMentions.ToString();
        }

        /// <summary>
        /// Builds the required third quantity details for inclusion in box 44
        /// </summary>
        /// <param name="item"></param>
        /// <param name="box44"></param>
        private static void BuildBox44ThirdQuantity(DeclarationItem item, StringBuilder box44)
        {
            if (!item.ThirdQuantity.HasValue)
            {
                return;
            }

            if (box44.Length > 0)
            {
                box44.Append(" ");
            }

            box44.AppendFormat("[THIRDQ] {0}", item.ThirdQuantity.Value);
        }

        /// <summary>
        /// Builds the required Supervising Office details for inclusion in box 44
        /// </summary>
        private static void BuildBox44SupervisingOffice(DeclarationItem declarationItem, StringBuilder box44)
        {
            if (declarationItem.QuasalixSupervisingOffice.IsNullEntity || declarationItem.QuasalixSupervisingOffice.IsEmpty())
            {
                return;
            }

            if (box44.Length > 0)
            {
                box44.Append(" ");
            }

            box44.AppendFormat(CultureInfo.InvariantCulture, "[SPOFF] {0}, {1}, {2}, {3}",
                                declarationItem.QuasalixSupervisingOffice.Name,
                                declarationItem.QuasalixSupervisingOffice.Street,
                                declarationItem.QuasalixSupervisingOffice.City,
                                declarationItem.QuasalixSupervisingOffice.PostCode);
        }

        /// <summary>
        /// Gets the container numbers.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        private static string GetContainerNumbers(DeclarationItem item)
        {
            if(item.Containers.Count == 0)
            {
                return string.Empty;
            }

            var containerNumbers = new StringBuilder();
            if(item.Containers.Count > 0)
            {
                if(containerNumbers.Length > 0)
                {
                    containerNumbers.Append(Environment.NewLine);
                }

                containerNumbers.Append("Cntrs:");
                foreach (var container in item.Containers)
                {
                    containerNumbers.AppendFormat(@" [{0}]", container.Number);
                }
            }

            return containerNumbers.ToString();
        }

        /// <summary>
        /// Gets the item documents.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        private static string GetItemDocuments(DeclarationItem item)
        {
            if(item.Documents.Count == 0)
            {
                return string.Empty;
            }

            var documentsProduced = new StringBuilder();
            foreach (var producedDocument in item.Documents)
            {
                if(documentsProduced.Length > 0)
                {
                    documentsProduced.Append(" ");
                }
                
                documentsProduced.AppendFormat("[{0}]", producedDocument.DocumentCode.Code);
                if (!String.IsNullOrEmpty(producedDocument.Reference))
                {
                    documentsProduced.AppendFormat(" {0}",producedDocument.Reference);                
                }

                if (!producedDocument.DocumentStatus.IsBusinessObjectNull())
                {
                    documentsProduced.AppendFormat(" /{0}", producedDocument.DocumentStatus.Code);                                    
                }

                if (!String.IsNullOrEmpty(producedDocument.Part))
                {
                    documentsProduced.AppendFormat(" /P={0}", producedDocument.Part);            
                }

                if(producedDocument.Quantity.HasValue)
                {
                    documentsProduced.AppendFormat(" /Q={0}", producedDocument.Quantity.Value);
                }
            }
            return documentsProduced.ToString();
        }

        /// <summary>
        /// Gets the previous documents.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        private static string GetPreviousDocuments(DeclarationItem item)
        {
            if (item.PreviousDocuments.Count == 0)
            {
                return string.Empty;
            }

            var previousDocuments = new StringBuilder();
            foreach (var previousDocument in item.PreviousDocuments)
            {
                if (previousDocuments.Length > 0)
                {
                    previousDocuments.Append(" ");
                }

                previousDocuments.Append(@"[");
                previousDocuments.Append(previousDocument.PreviousDocumentClass.Code);
                previousDocuments.Append("-");
                previousDocuments.Append(previousDocument.PreviousDocumentType.Code);
                previousDocuments.Append("-");
                previousDocuments.Append(previousDocument.Reference);
                previousDocuments.Append(@"]");
            }
            return previousDocuments.ToString();
        }

        /// <summary>
        /// Gets the commodity code.
        /// </summary>
        /// <param name="declarationItem">The declaration item.</param>
        /// <returns></returns>
        private static string GetCommodityCode(DeclarationItem declarationItem)
        {
            if (string.IsNullOrEmpty(declarationItem.TaricCommodityCode) || declarationItem.TaricCommodityCode.Length < 8)
            {
                return string.Empty;
            }
            
            var commodityCode = declarationItem.TaricCommodityCode.Substring(0, 8);
            if (!String.IsNullOrEmpty(declarationItem.FirstAdditionalCode))
            {
                commodityCode = commodityCode + " " + declarationItem.FirstAdditionalCode;
            }
            return commodityCode;
        }
        
        /// <summary>
        /// Populates the header information.
        /// </summary>
        /// <param name="declarationItem">The declaration item.</param>
        private void PopulateHeaderInformation(DeclarationItem declarationItem)
        {
            DeclarationUcr = declarationItem.SadHeader.DeclarationUcr;
            MovementReferenceNumber = GetMrn(declarationItem);
            EntryNumber = GetEntryNumber(declarationItem);
        }

        private string GetEntryNumber(DeclarationItem declarationItem)
        {
            var sadAcceptanceResponse = GetSadAcceptanceResponse(declarationItem.SadHeader.Declaration);
            if (!sadAcceptanceResponse.IsBusinessObjectNull())
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}-{1}-{2}", 
                    sadAcceptanceResponse.EntryEpuNumber, 
                    sadAcceptanceResponse.EntryNumber, 
                    sadAcceptanceResponse.DateOfEntry);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the MRN.
        /// </summary>
        /// <param name="declarationItem">The declaration item.</param>
        /// <returns></returns>
        private string GetMrn(DeclarationItem declarationItem)
        {
            var sadAcceptanceResponse = GetSadAcceptanceResponse(declarationItem.SadHeader.Declaration);
            if (!sadAcceptanceResponse.IsBusinessObjectNull())
            {
                return sadAcceptanceResponse.Mrn;
            }

            return string.Empty;
        }

        private SadAcceptanceResponse GetSadAcceptanceResponse(Declaration declaration)
        {
            if (m_SadAcceptanceResponse.IsBusinessObjectNull())
            {
                m_SadAcceptanceResponse = declaration.SadHeader.SadResponses.Where(sadResponse => sadResponse.TypeOfResponse == ResponseTypeDataRow.ACC(declaration.PersistenceManager)).Select(sadResponse => sadResponse.SadAcceptanceResponses[0]).DefaultIfEmpty().FirstOrDefault();
            }

            return m_SadAcceptanceResponse;
        }
    }
}
