/*
 * Holds the editable fields of a barcode label for binding, and every property setter raises
 * PropertyChanged. WrapEntity copies values from an IBarcodeLabel and fills zero copy and label
 * counts with defaults. Only after that copy does it subscribe a handler that writes later edits
 * of four properties back to the entity and sets IsDirty. Setting Mawp or Mawn rebuilds the
 * barcode text and formatted number once both are non-empty. Validate asks the wrapped entity for
 * errors only while IsValidated is false, and Unbind removes the write-back handler.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Controls.WinForms.Enumerations;

namespace CYRETIX.Sequoia.Client.Transportation.BarCodeLabel
{
    public class BarCodeLabelViewObject : INotifyPropertyChanged
    {
        private string m_AirLine;
        private string m_Mawp;
        private string m_Mawn;
        private string m_DestinationLocation;
        private int m_TotalNumberofPieces;
        private string m_AdditionalInformation;
        private string m_Status;
        private int m_NumberOfLabelsToPrint;
        private ReportPositionEnum m_ReportStartPosition;
        private int m_NumberOfCopies;
        private string m_BarcodeText;
        private string m_FormattedAirWaybillNumber;
        private bool m_PrintToThermalPrinter;
        private IBarcodeLabel m_WrappedEntity;

        /// <summary>
        /// Determine the number of copies required
        /// </summary>
        public int NumberOfCopies
        {
            get { return m_NumberOfCopies; }
            set 
            { 
                // Values below 1, including zero and negatives, are stored as 1, so setting -3
                // reads back as 1 and the event reports that clamped value.
                m_NumberOfCopies = value < 1 ? 1 : value;
                RaisePropertyChanged("NumberOfCopies");
            }
        }

        /// <summary>
        /// The start position for the barcode label
        /// </summary>
        public ReportPositionEnum ReportStartPosition
        {
            get { return m_ReportStartPosition; }
            set 
            { 
                m_ReportStartPosition = value;
                RaisePropertyChanged("ReportStartPosition");
            }
        }

        /// <summary>
        /// The number of barcode labels to print
        /// </summary>
        public int NumberOfLabelsToPrint
        {
            get { return m_NumberOfLabelsToPrint; }
            set
            {
                // Same clamp as NumberOfCopies: anything below 1 becomes 1.
                m_NumberOfLabelsToPrint = value < 1 ? 1 : value;
                RaisePropertyChanged("NumberOfLabelsToPrint");
            }
        }

        /// <summary>
        /// The status of the barcode labels
        /// </summary>
        public string Status
        {
            get { return m_Status; }
            set 
            { 
                m_Status = value;
                RaisePropertyChanged("Status");
            }
        }

        /// <summary>
        /// Additional information about the barcode label
        /// </summary>
        public string AdditionalInformation
        {
            get { return m_AdditionalInformation ; }
            set
            {
                m_AdditionalInformation = value;
                RaisePropertyChanged("AdditionalInformation");
            }
        }

        /// <summary>
        /// The total number of pieces.
        /// </summary>
        public int TotalNumberofPieces
        {
            get { return m_TotalNumberofPieces; }
            set 
            { 
                m_TotalNumberofPieces = value;
                RaisePropertyChanged("TotalNumberofPieces");
            }
        }

        /// <summary>
        /// The destination of the barcode label
        /// </summary>
        public string DestinationLocation
        {
            get { return m_DestinationLocation; }
            set 
            { 
                m_DestinationLocation = value;
                RaisePropertyChanged("DestinationLocation");
            }
        }

        /// <summary>
        /// The AWB formatted with - and spaces
        /// </summary>
        public string FormattedAirWaybillNumber 
        {
            get { return m_FormattedAirWaybillNumber; }
            set
            {
                m_FormattedAirWaybillNumber = value;
                RaisePropertyChanged("FormattedAirWaybillNumber");
            }
        }

        /// <summary>
        /// The MAWN
        /// </summary>
        public string Mawn
        {
            get { return m_Mawn; }
            set 
            {
                m_Mawn = value;
                RaisePropertyChanged("Mawn");
                // Both Mawn and Mawp rebuild the barcode text, so it follows whichever part is set
                // last; while either part is empty the previous text is kept.
                UpdateBarCodeText();
            }
        }

        /// <summary>
        /// The MAWP
        /// </summary>
        public string Mawp
        {
            get { return m_Mawp; }
            set 
            { 
                m_Mawp = value;
                RaisePropertyChanged("Mawp");
                UpdateBarCodeText();
            }
        }

        public string AirLine
        {
            get { return m_AirLine; }
            set 
            { 
                m_AirLine = value;
                RaisePropertyChanged("AirLine");
            }
        }

        /// <summary>
        /// Only UpdateBarCodeText sets this, from Mawp and Mawn.
        /// </summary>
        public string BarcodeText
        {
            get { return m_BarcodeText; }
            private set 
            { 
                m_BarcodeText = value;
                RaisePropertyChanged("BarcodeText");
            }
        }

        public bool PrintToThermalPrinter 
        { 
            get { return m_PrintToThermalPrinter; }
            set
            {
                m_PrintToThermalPrinter = value;
                RaisePropertyChanged("PrintToThermalPrinter");
            }
        }
        
        /// <summary>
        /// Set by OnBarCodeLabelViewObjectPropertyChanged after any property change; nothing in
        /// this class clears it.
        /// </summary>
        public bool IsDirty{ get; set; }
        /// <summary>
        /// Null until Validate has run, then true when the entity returned no errors.
        /// </summary>
        public bool? IsValid {get;set;}
        public bool IsValidated { get; set; }
        public IList<IValidationError> ValidationErrors { get; set; }


        /// <summary>
        /// The setter casts to IBarcodeLabel, so an entity of another type throws
        /// InvalidCastException; unlike WrapEntity, assigning here copies nothing into the view
        /// properties.
        /// </summary>
        public ISequoiaEntity WrappedEntity 
        {
            get { return m_WrappedEntity; }
            set { m_WrappedEntity = (IBarcodeLabel) value; }
        }

        /// <summary>
        /// The properties are assigned before the handler is subscribed at the end, so this initial
        /// copy neither writes back into the entity nor marks the object dirty. Mawp is set before
        /// Mawn, so the barcode text is built when Mawn arrives.
        /// </summary>
        public void WrapEntity(IBarcodeLabel barcodeLabel)
        {
            m_WrappedEntity = barcodeLabel;

            AdditionalInformation = m_WrappedEntity.AdditionalInformation;
            AirLine = m_WrappedEntity.CarrierName;
            DestinationLocation = m_WrappedEntity.Destination;
            Mawp = m_WrappedEntity.WayBillPrefix;
            Mawn = m_WrappedEntity.WayBillMaster;
            
            // A stored zero is replaced with 1 in the entity itself, not only in the view.
            if(m_WrappedEntity.NumberOfCopies == 0)
            {
                m_WrappedEntity.NumberOfCopies = 1;    
            }
            
            NumberOfCopies = m_WrappedEntity.NumberOfCopies;
            
            // Zero labels default to the master piece count, so 6 master pieces give 6 labels.
            if(m_WrappedEntity.NumberOfLabels == 0)
            {
                m_WrappedEntity.NumberOfLabels = m_WrappedEntity.NumberOfMasterPieces.Value; //default to number of masters
            }

            NumberOfLabelsToPrint = m_WrappedEntity.NumberOfLabels;
            ReportStartPosition = (ReportPositionEnum) m_WrappedEntity.StartPosition;
            // A label with no status shows an empty string.
            Status = m_WrappedEntity.Status == null ? string.Empty : m_WrappedEntity.Status.Status;
            TotalNumberofPieces = m_WrappedEntity.NumberOfMasterPieces.Value;

            PropertyChanged += OnBarCodeLabelViewObjectPropertyChanged; 
        }

        /// <summary>
        /// Runs the entity's own validation once and caches the errors. While IsValidated stays
        /// true, later calls return the cached list without validating again.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();
                
                // IsValid is raised here rather than through RaisePropertyChanged so that, when a
                // UI context is given, the event reaches listeners through SafeInvokeAsync on that
                // context.
                if (PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        uiContext.SafeInvokeAsync(x => PropertyChanged.Invoke(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                }
            }

            return ValidationErrors;
        }

        public void Unbind()
        {
            PropertyChanged -= OnBarCodeLabelViewObjectPropertyChanged; 
        }

        /// <summary>
        /// Only additional information, copies, label count and start position are written back to
        /// the entity. Any other change, such as Status or AirLine, still sets IsDirty without
        /// touching the entity.
        /// </summary>
        private void OnBarCodeLabelViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == this.GetMemberName(x => AdditionalInformation))
            {
                m_WrappedEntity.AdditionalInformation = AdditionalInformation;
            }
            else if (e.PropertyName == this.GetMemberName(x => NumberOfCopies))
            {
                m_WrappedEntity.NumberOfCopies = NumberOfCopies;
            }
            else if (e.PropertyName == this.GetMemberName(x => NumberOfLabelsToPrint))
            {
                m_WrappedEntity.NumberOfLabels = NumberOfLabelsToPrint;
            }
            else if (e.PropertyName == this.GetMemberName(x => ReportStartPosition))
            {
                m_WrappedEntity.StartPosition = (int) ReportStartPosition;
            }

            IsDirty = true;
        }

        private void UpdateBarCodeText()
        {
            // If either part is null or empty, BarcodeText and FormattedAirWaybillNumber keep
            // their previous values.
            if (string.IsNullOrEmpty(m_Mawn) || string.IsNullOrEmpty(m_Mawp))
            {
                return;
            }

            // Example: prefix 123 and number 45678901 give the barcode 1234567890100000 and the
            // formatted 123 - 4567 8901. A number shorter than four characters, such as 12, gives
            // 123 - 12.
            BarcodeText = string.Format("{0}{1}00000", m_Mawp, m_Mawn);
            FormattedAirWaybillNumber = m_Mawn.Length < 4
                ? string.Format("{0} - {1}", m_Mawp, m_Mawn)
                : string.Format("{0} - {1} {2}", m_Mawp, m_Mawn.Substring(0, 4), m_Mawn.Substring(4));
        }

        /// <summary>
        /// Every setter goes through here; nothing is raised when no handler is attached.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
