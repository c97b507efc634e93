// Written from its callers: a row of the CDS worksheets selection dialog (AvailableWorksheetsGridBuilder,
// AvailableWorksheetsForItemGridBuilder, UsedOnDeclarationIconDataConverter, CdsWorksheetTransitionalDataController), made
// from the service's CdsWorksheetSummary (ICdsWorksheetServiceClient.GetWorksheetsToImport).
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.WorksheetsSelectionDialog
{
    public class AvailableWorksheetSummaryViewObject : INotifyPropertyChanged
    {
        private bool m_Use;
        private bool m_AutoFinalise;

        public AvailableWorksheetSummaryViewObject(CdsWorksheetSummary summary)
        {
            WorksheetHeaderId = summary.WorksheetHeaderId;
            CreatedOn = summary.CreatedOn;
            WorksheetReference = summary.WorksheetReference;
            Customer = summary.Customer == null ? null : $"{summary.Customer.Name} [{summary.Customer.ShortCode}]";
            InvoiceNumber = summary.InvoiceNumber;
            PurchaseOrderNumber = summary.PurchaseOrderNumber;
            DeliveryTerms = summary.DeliveryTerms;
            DeliveryTermLocation = summary.DeliveryTermsLocation;
            WorksheetType = summary.WorksheetType;
            ShipmentDate = summary.ShipmentDate;
            ShipmentMaster = summary.ShipmentMaster;
            ShipmentHouse = summary.ShipmentHouse;
            TransportIdentifier = summary.TransportIdentifier;
            IsUsed = summary.IsUsed;
        }

        public Guid WorksheetHeaderId { get; private set; }
        public DateTime CreatedOn { get; private set; }
        public string WorksheetReference { get; private set; }
        public string Customer { get; private set; }
        public string InvoiceNumber { get; private set; }
        public string PurchaseOrderNumber { get; private set; }
        public string DeliveryTerms { get; private set; }
        public string DeliveryTermLocation { get; private set; }
        public string WorksheetType { get; private set; }
        public DateTime? ShipmentDate { get; private set; }
        public string ShipmentMaster { get; private set; }
        public string ShipmentHouse { get; private set; }
        public string TransportIdentifier { get; private set; }
        public bool IsUsed { get; private set; }

        public bool Use
        {
            get { return m_Use; }
            set { m_Use = value; OnPropertyChanged("Use"); }
        }

        public bool AutoFinalise
        {
            get { return m_AutoFinalise; }
            set { m_AutoFinalise = value; OnPropertyChanged("AutoFinalise"); }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
