namespace CYRETIX.Sequoia.Reporting.Reports.Ead
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Reporting.Reports.Properties;
    using CYRETIX.Sequoia.Reporting.Reports.ReportDataConverters;

    /// <summary>
    /// The E-ad report item object.
    /// </summary>
    [Serializable]
    public class EadReportItemObject
    {
        #region Fields

        /// <summary>
        /// The m_ report type.
        /// </summary>
        private EadReportType m_ReportType;

        /// <summary>
        /// The m_ number of items.
        /// </summary>
        private int m_NumberOfItems;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EadReportItemObject"/> class.
        /// </summary>
        /// <param name="eadReportType">
        /// The ead Report Type.
        /// </param>
        /// <param name="movementReferenceNumber">
        /// The movement Reference Number.
        /// </param>
        /// <param name="numberOfItems">
        /// The number Of Items.
        /// </param>
        public EadReportItemObject(EadReportType eadReportType, string movementReferenceNumber, int numberOfItems)
        {
            this.m_ReportType = eadReportType;
            this.MovementReferenceNumber = movementReferenceNumber;
            this.m_NumberOfItems = numberOfItems;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the movement reference number.
        /// </summary>
        public string MovementReferenceNumber { get; private set; }

        /// <summary>
        /// Gets or sets the item number.
        /// </summary>
        public string ItemNumber { get; set; }

        /// <summary>
        /// Gets or sets the item packages and marks.
        /// </summary>
        public string PackagesAndMarks { get; set; }

        /// <summary>
        /// Gets or sets the item description of goods.
        /// </summary>
        public string DescriptionOfGoods { get; set; }

        /// <summary>
        /// Gets or sets the item consignor.
        /// </summary>
        public string ItemConsignor { get; set; }

        /// <summary>
        /// Gets or sets the item consignee.
        /// </summary>
        public string ItemConsignee { get; set; }

        /// <summary>
        /// Gets or sets the item country of export.
        /// </summary>
        public string CountryOfExport { get; set; }

        /// <summary>
        /// Gets or sets the item country of destination.
        /// </summary>
        public string CountryOfDestination { get; set; }

        /// <summary>
        /// Gets or sets the item  commodity code.
        /// </summary>
        public string CommodityCode { get; set; }

        /// <summary>
        /// Gets or sets the item gross mass.
        /// </summary>
        public string GrossMass { get; set; }

        /// <summary>
        /// Gets or sets the item Cpc.
        /// </summary>
        public string Cpc { get; set; }

        /// <summary>
        /// Gets or sets the item net mass.
        /// </summary>
        public string NetMass { get; set; }

        /// <summary>
        /// Gets or sets the item dangerous goods code.
        /// </summary>
        public string DangerousGoodsCode { get; set; }

        /// <summary>
        /// Gets or sets the item statistical value.
        /// </summary>
        public string StatisticalValue { get; set; }

        /// <summary>
        /// Gets or sets the item containers.
        /// </summary>
        public string Containers { get; set; }

        /// <summary>
        /// Gets or sets the item previous documents.
        /// </summary>
        public string PreviousDocuments { get; set; }

        /// <summary>
        /// Gets or sets the item documents.
        /// </summary>
        public string Documents { get; set; }

        /// <summary>
        /// Gets or sets the item special mentions.
        /// </summary>
        public string SpecialMentions { get; set; }

        /// <summary>
        /// Gets or sets the item transport charges method of payment.
        /// </summary>
        public string TransportChargesMethodOfPayment { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Populate a <see cref="EadReportItemObject"/> with a Sad <see cref="DeclarationItem"/> object data.
        /// </summary>
        /// <param name="reportType">
        /// Type of the report.
        /// </param>
        /// <param name="movementReferenceNumber">
        /// Movement Reference Number
        /// </param>
        /// <param name="declarationItem">
        /// The Sad DeclarationItem object
        /// </param>
        public static EadReportItemObject PopulateItemObject(EadReportType reportType, string movementReferenceNumber, DeclarationItem declarationItem)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(declarationItem))
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "declarationItem");
            }

            int numberOfItems =
                declarationItem.SadHeader.DeclarationItems.Where(item => item.TaricCommodityCode != "DEL").Count();
            
            if (declarationItem.TaricCommodityCode == "DEL")
            {
                return null;
            }

            var eadReportItemObject = new EadReportItemObject(reportType, movementReferenceNumber, numberOfItems);

            if (numberOfItems > 1 && reportType == EadReportType.EadApReport)
            {
                SetItemContentToEmpty(eadReportItemObject, declarationItem);
                return eadReportItemObject;
            }

            eadReportItemObject.ItemNumber = declarationItem.ItemNumber.ToString("000", CultureInfo.InvariantCulture);
            eadReportItemObject.PackagesAndMarks = GetPackagesAndMarks(declarationItem);
            eadReportItemObject.DescriptionOfGoods = GetGoodsDescription(declarationItem);
            GetParties(eadReportItemObject, declarationItem);
            eadReportItemObject.CountryOfExport = declarationItem.DispatchCountry.IsoCode;
            eadReportItemObject.CountryOfDestination = declarationItem.DestinationCountry.IsoCode;
            eadReportItemObject.CommodityCode = (declarationItem.TaricCommodityCode.Substring(0, 8) + "   " + declarationItem.FirstAdditionalCode).Trim();
            eadReportItemObject.GrossMass = declarationItem.GrossMass.HasValue ? declarationItem.GrossMass.Value.ToString("F2", CultureInfo.InvariantCulture) : "---";

            eadReportItemObject.Cpc = GetCpcCode(declarationItem);
            eadReportItemObject.NetMass = declarationItem.NetMass.HasValue ? declarationItem.NetMass.Value.ToString("F2", CultureInfo.InvariantCulture) : string.Empty;
            eadReportItemObject.DangerousGoodsCode = declarationItem.UNDangerousGoods;
            eadReportItemObject.StatisticalValue = declarationItem.StatisticalValue.HasValue ? declarationItem.StatisticalValue.Value.ToString("F2", CultureInfo.InvariantCulture) : string.Empty;
            eadReportItemObject.Containers = GetContainersFromItem(declarationItem);
            eadReportItemObject.PreviousDocuments = GetPreviousDocuments(declarationItem);
            eadReportItemObject.Documents = eadReportItemObject.GetDocuments(declarationItem);
            eadReportItemObject.SpecialMentions = eadReportItemObject.GetSpecialMentions(declarationItem);
            eadReportItemObject.TransportChargesMethodOfPayment = string.IsNullOrEmpty(declarationItem.MethodOfPayment.Code)
                                                                      ? "---"
                                                                      : declarationItem.MethodOfPayment.Code;

            return eadReportItemObject;
        }

        private static string GetGoodsDescription(DeclarationItem declarationItem)
        {
            return declarationItem.GoodsDescription.Replace("\r\n", " ");
        }

        private static void SetItemContentToEmpty(EadReportItemObject eadReportItemObject, DeclarationItem declarationItem)
        {
            eadReportItemObject.ItemNumber = string.Empty;
            eadReportItemObject.Documents = GetDocuments(declarationItem.SadHeader);
            eadReportItemObject.SpecialMentions = GetSpecialMentions(declarationItem.SadHeader);
        }

        private string GetSpecialMentions(DeclarationItem declarationItem)
        {
            var mentions = new StringBuilder();
            if (m_ReportType == EadReportType.EadApReport)
            {
                mentions.Append(GetSpecialMentions(declarationItem.SadHeader));
            }

            if (m_NumberOfItems == 1 || m_ReportType == EadReportType.EadLoiReport)
            {
                foreach (AIStatement statement in declarationItem.AIStatements)
                {
                    mentions.Append(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "[{0}] {1} ",
                            statement.AIStatementCode.Code,
                            string.IsNullOrEmpty(statement.Text) ? string.Empty : statement.Text));
                }
            }

            return mentions.ToString();
        }

        private static string GetSpecialMentions(SadHeader sadHeader)
        {
            var mentions = new StringBuilder();
            foreach (
                AIStatement statement in
                    sadHeader.AIStatements.Where(
                        s => !BusinessObjectFunctions.IsBusinessObjectNull(s.AIStatementCode) && (!string.IsNullOrEmpty(s.AIStatementCode.Code))))
            {
                mentions.Append(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "[{0}] {1} ",
                        statement.AIStatementCode.Code,
                        string.IsNullOrEmpty(statement.Text) ? string.Empty : statement.Text));
            }

            return mentions.ToString();
        }

        private string GetDocuments(DeclarationItem declarationItem)
        {
            var documentList = new StringBuilder();
            if (m_ReportType == EadReportType.EadApReport)
            {
                documentList.Append(GetDocuments(declarationItem.SadHeader));
            }
            
            if (m_NumberOfItems == 1 || m_ReportType == EadReportType.EadLoiReport)
            {
                foreach (Document document in declarationItem.Documents)
                {

                    documentList.Append(
                        string.Format(CultureInfo.InvariantCulture, "[{0}] {1} ", document.DocumentCode.Code, document.Reference));
                }
            }

            return documentList.ToString();
        }

        private static string GetDocuments(SadHeader sadHeader)
        {
            var documentList = new StringBuilder();
            foreach (Document document in sadHeader.Documents)
            {

                documentList.Append(
                    string.Format(CultureInfo.InvariantCulture, "[{0}] {1} ", document.DocumentCode.Code, document.Reference));
            }

            return documentList.ToString();
        }

        private static string GetPreviousDocuments(DeclarationItem declarationItem)
        {
            var pDocuments = new StringBuilder();
            foreach (PreviousDocument pDocument in declarationItem.PreviousDocuments)
            {
                pDocuments.Append(
                    string.Format(CultureInfo.InvariantCulture, "[{0}-{1}-{2}] ", pDocument.PreviousDocumentClass.Code, pDocument.PreviousDocumentType.Code, pDocument.Reference));
            }

            return pDocuments.ToString().TrimEnd();
        }

        private static string GetContainersFromItem(DeclarationItem declarationItem)
        {
            var containers = new StringBuilder();
            foreach (Container container in declarationItem.Containers)
            {
                containers.Append(
                    string.Format(CultureInfo.InvariantCulture, "[{0}] ", container.Number));
            }

            return containers.ToString().TrimEnd();
        }

        private static string GetCpcCode(DeclarationItem declarationItem)
        {
            if (string.IsNullOrEmpty(declarationItem.CustomsProcedureCode))
            {
                return "---";
            }

            return string.Format(CultureInfo.InvariantCulture, "{0} {1}", declarationItem.CustomsProcedureCode.Substring(0, 4), declarationItem.CustomsProcedureCode.Substring(4, 3));
        }

        private static void GetParties(EadReportItemObject eadReportItemObject, DeclarationItem declarationItem)
        {
            eadReportItemObject.ItemConsignor = ExportReportPartyAddress.BuildWithTin(declarationItem.ConsignorParty);
            eadReportItemObject.ItemConsignee = ExportReportPartyAddress.BuildWithTin(declarationItem.ConsigneeParty);
        }

        private static string GetPackagesAndMarks(DeclarationItem declarationItem)
        {
            var packagesAndMarksBuilder = new StringBuilder();
            for (int packageCount = 0; packageCount < declarationItem.Packages.Count; packageCount++)
            {
                packagesAndMarksBuilder.Append(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "{0} [{1}] {2}",
                        declarationItem.Packages[packageCount].NumberOfPackages,
                        declarationItem.Packages[packageCount].PackageKind.Code,
                        declarationItem.Packages[packageCount].Marks));

                if (packageCount != declarationItem.Packages.Count - 1)
                {
                    packagesAndMarksBuilder.Append("; ");
                }
            }

            return packagesAndMarksBuilder.ToString();
        }

        #endregion
    }
}
