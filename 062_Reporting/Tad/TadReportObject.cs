/*
 * Builds the header object of the transit accompanying document in one of two ways. From an NCTS
 * declaration, it formats the references, offices and acceptance date itself and maps every
 * declaration item. From phase 5 report data, it keeps only the reference numbers and delegates
 * the header to the unloading permission object. Either result can then be marked for a fallback
 * print by one of the two fallback methods, which must run after construction because the setters
 * are private.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.Tad
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Reports.CtcTad;
    using CYRETIX.Sequoia.Reporting.Reports.Ncts5UnloadingPermissionReport;

    /// <summary>
    /// The header of the transit accompanying document (TAD), as TadReportPrinter fills it: from an NCTS declaration
    /// (references, offices, acceptance date and the items of the list of items), or from phase 5 (CTC) report data,
    /// whose header fields are those that UnloadingPermissionReportObject.GetTadHeaderInformation maps.
    /// </summary>
    [Serializable]
    public class TadReportObject
    {
        public TadReportType ReportType { get; private set; }
        public string ReferenceNumber { get; private set; }
        public string MovementReferenceNumber { get; private set; }
        /// <summary>
        /// Both builders turn a null movement reference into an empty string, so this is false
        /// exactly when no reference was given.
        /// </summary>
        public bool ShouldPrintMovementReferenceNumber { get { return !string.IsNullOrEmpty(MovementReferenceNumber); } }
        public string LocalReferenceNumber { get; private set; }
        public string OfficeOfDeparture { get; private set; }
        public string OfficeOfDestination { get; private set; }
        public string AcceptanceDate { get; private set; }
        public string NumberOfItems { get; private set; }
        public UnloadingPermissionReportObject Header { get; private set; }
        public IList<TadReportItemObject> Items { get; private set; }
        public bool IsFallback { get; private set; }
        public string SerialNumber { get; private set; }
        public string BusinessContinuityAuthorisationNumber { get; private set; }
        public string AccountName { get; private set; }
        public string GuaranteeNumber { get; private set; }
        public string GuaranteeType { get; private set; }
        public string InitiationDetail { get; private set; }

        public static TadReportObject GetTadHeaderInformation(NctsDeclaration ncts, TadReportType reportType, string referenceNumber)
        {
            var header = ncts.NctsDeclarationHeader;
            // Formatted with the current culture's short date pattern; stays null when the
            // declaration has no acceptance date.
            var acceptanceDate = header.AcceptanceDate.HasValue ? header.AcceptanceDate.Value.ToShortDateString() : null;
            var reportObject = new TadReportObject
            {
                ReportType = reportType,
                ReferenceNumber = referenceNumber,
                MovementReferenceNumber = ncts.MovementReference ?? string.Empty,
                LocalReferenceNumber = ncts.LocalReference,
                OfficeOfDeparture = FormatOffice(header.DepartureEuCustomsOffice.CustomsOfficeReference, header.DepartureEuCustomsOffice.Name),
                OfficeOfDestination = FormatOffice(header.DestinationEuCustomsOffice.CustomsOfficeReference, header.DestinationEuCustomsOffice.Name),
                AcceptanceDate = acceptanceDate,
                NumberOfItems = header.NctsDeclarationItems.Count.ToString(CultureInfo.InvariantCulture)
            };

            // Mapped after the initializer because the lambda reads reportObject, which is not yet
            // assigned inside its own initializer; every item is built as a list-of-items entry
            // whatever reportType was passed in.
            reportObject.Items = header.NctsDeclarationItems
                .Select(item => TadReportItemObject.PopulateItemObject(TadReportType.TadLoiReport, reportObject.MovementReferenceNumber, item, null, reportObject.OfficeOfDeparture, acceptanceDate))
                .ToList();
            return reportObject;
        }

        /// <summary>
        /// Leaves the reference number, offices, acceptance date and item count null; the phase 5
        /// header fields live in Header instead, and Items is an empty list, not null.
        /// </summary>
        public static TadReportObject GetTadHeaderInformation(CtcDeclarationReportData reportData)
        {
            return new TadReportObject
            {
                ReportType = TadReportType.TadReport,
                MovementReferenceNumber = reportData.MovementReferenceNumber ?? string.Empty,
                LocalReferenceNumber = reportData.LocalReferenceNumber,
                Header = UnloadingPermissionReportObject.GetTadHeaderInformation(reportData),
                Items = new List<TadReportItemObject>()
            };
        }

        public void SetFallbackInformation(INctsProfileFallback nctsFallback, string serialNumber)
        {
            IsFallback = true;
            SerialNumber = serialNumber;
            BusinessContinuityAuthorisationNumber = nctsFallback.BusinessContinuityAuthorisationNumber;
            AccountName = nctsFallback.AuthorisedConsignor;
            // The "g" format uses the current culture's short date and short time pattern, taken
            // at the moment this method runs.
            InitiationDetail = string.Format("INITIATED ON {0:g}", DateTime.Now);
            GuaranteeNumber = nctsFallback.GuaranteeReference;
            GuaranteeType = nctsFallback.GuaranteeType.NctsGuaranteeTypeCode;
        }

        public void SetPhase5FallbackInformation(CtcDeclarationReportData reportData)
        {
            // Copies the procedure's own flag, so this can leave IsFallback false while still
            // stamping InitiationDetail; the serial, authorisation and guarantee fields stay
            // unset.
            IsFallback = reportData.IsFallbackProcedure;
            InitiationDetail = string.Format("INITIATED ON {0:g}", DateTime.Now);
        }

        private static string FormatOffice(string reference, string name)
        {
            name = name ?? string.Empty;
            // A null name becomes empty and a longer one is cut to its first 30 characters, so
            // reference REF with a 45-character name gives "REF - " followed by 30 characters; the
            // reference itself is never shortened.
            return string.Format(CultureInfo.InvariantCulture, "{0} - {1}", reference, name.Length > 30 ? name.Substring(0, 30) : name);
        }
    }
}
