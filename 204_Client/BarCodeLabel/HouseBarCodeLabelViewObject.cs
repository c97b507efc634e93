using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Controls.WinForms.Enumerations;


namespace CYRETIX.Sequoia.Client.Transportation.BarCodeLabel
{
    public class HouseBarCodeLabelViewObject : INotifyPropertyChanged
    {
        #region Private fields
        private string m_AirLine;
        private string m_Mawp;
        private string m_Mawn;
        private string m_DestinationLocation;
        private int? m_TotalNumberOfMasterPieces;
        private string m_Status;
        private int m_NumberOfLabelsToPrint;
        private ReportPositionEnum m_ReportStartPosition;
        private int m_NumberOfCopies;
        private byte[] m_Image;
        private int? m_TotalNumberOfHousePieces;
        private IBarcodeLabel m_WrappedEntity;
        private string m_Hawb;
        private string m_OriginLocation;
        private decimal? m_HouseWeight;
        private string m_Consignee;
        private BarcodeLabelType m_BarcodeLabelType;
        private bool m_PrintToThermalPrinter;
        #endregion

        #region Public properties

        /// <summary>
        /// Receive Number of copies
        /// </summary>
        public int NumberOfCopies
        {
            get { return m_NumberOfCopies; }
            set
            {
                m_NumberOfCopies = value < 1 ? 1 : value;
                RaisePropertyChanged("NumberOfCopies");
            }
        }

        /// <summary>
        /// Receive Start Position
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
        /// Gets or Sets the NumberOfLabelsToPrint
        /// </summary>
        public int NumberOfLabelsToPrint
        {
            get { return m_NumberOfLabelsToPrint; }
            set
            {
                m_NumberOfLabelsToPrint = value < 1 ? 1 : value;
                RaisePropertyChanged("NumberOfLabelsToPrint");
            }
        }

        /// <summary>
        /// Gets or sets Status
        /// </summary>
        public string Status
        {
            get { return m_Status; }
            set { 
                m_Status = value;
                RaisePropertyChanged("Status");
            }
        }


        /// <summary>
        /// Gets or sets total number of master pieces
        /// </summary>
        public int? TotalNumberOfMasterPieces
        {
            get { return m_TotalNumberOfMasterPieces; }
            set { m_TotalNumberOfMasterPieces= value;
                RaisePropertyChanged("TotalNumberOfMasterPieces");
            }
        }

        /// <summary>
        /// Gets or sets total number of House pieces
        /// </summary>
        public int? TotalNumberOfHousePieces
        {
            get { return m_TotalNumberOfHousePieces; }
            set { m_TotalNumberOfHousePieces= value;
                RaisePropertyChanged("TotalNumberOfHousePieces");
            }
        }

        /// <summary>
        /// Gets or sets total House weight 
        /// </summary>
        public decimal? HouseWeight
        {
            get { return m_HouseWeight; }
            set { m_HouseWeight= value; 
                RaisePropertyChanged("HouseWeight");
            }
        }
        
        /// <summary>
        /// Gets or sets the item destination location
        /// </summary>
        public string DestinationLocation
        {
            get { return m_DestinationLocation; }
            set { m_DestinationLocation = value;
                RaisePropertyChanged("DestinationLocation");}
        }

        /// <summary>
        /// Gets or sets Transportation manlfest master waybill number (Sub Prefix + System No)
        /// </summary>
        public string Mawn
        {
            get { return m_Mawn; }
            set { m_Mawn= value;
            RaisePropertyChanged("Mawn");}
        }

        /// <summary>
        /// Gets or sets House(Child) waybill number (Sub prefix + HAWB number)
        /// </summary>
        public string Hawb
        {
            get { return m_Hawb; }
            set { m_Hawb= value;
                RaisePropertyChanged("Hawb");}
        }

        /// <summary>
        /// Gets or sets master waybill prefix
        /// </summary>
        public string Mawp
        {
            get { return m_Mawp; }
            set { m_Mawp= value;
                RaisePropertyChanged("Mawp");}
        }

        /// <summary>
        /// Gets or sets the AirLine
        /// </summary>
        public string AirLine
        {
            get { return m_AirLine; }
            set { m_AirLine= value;
                RaisePropertyChanged("AirLine");}
        }

        /// <summary>
        /// Print on Label printer
        /// </summary>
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
        /// Gets or sets a value indicating whether this instance is dirty.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is dirty; otherwise, <c>false</c>.
        /// </value>
        public bool IsDirty { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public bool? IsValid { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance has already been validated.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is validated; otherwise, <c>false</c>.
        /// </value>
        public bool IsValidated { get; set; }
        /// <summary>
        /// Gets or sets the validation errors.
        /// </summary>
        /// <value>
        /// The validation errors.
        /// </value>
        public IList<IValidationError> ValidationErrors { get; set; }

        /// <summary>
        /// Gets or sets the wrapped entity.
        /// </summary>
        /// <value>
        /// The wrapped entity.
        /// </value>
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity WrappedEntity 
        {
            get { return m_WrappedEntity; } 
            set { m_WrappedEntity = (IBarcodeLabel) value; }
        }

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        /// <value>
        /// The image.
        /// </value>
        public byte[] Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        /// <summary>
        /// Gets or sets the Origin location 
        /// </summary>
        public string OriginLocation
        {
            get { return m_OriginLocation; }
            set { m_OriginLocation = value;
                RaisePropertyChanged("OriginLocation");}
        }

        /// <summary>
        /// Gets or sets the Consignee name
        /// </summary>
        public string Consignee
        {
            get { return m_Consignee; }
            set { m_Consignee = value;
                RaisePropertyChanged("Consignee");}
        }

        public BarcodeLabelType BarcodeLabelType
        {
            get { return m_BarcodeLabelType; }
            set { m_BarcodeLabelType = value;
                RaisePropertyChanged("BarcodeLabelType");}
        }


        #endregion
        #region public methods

        /// <summary>
        /// Wrap the data from the entity and load them in the UI
        /// </summary>
        public void WrapEntity(IBarcodeLabel barcodeLabel, byte[] image)
        {
            m_WrappedEntity = barcodeLabel;
            Image = image;
            Mawp = m_WrappedEntity.WayBillPrefix;
            Mawn = m_WrappedEntity.WayBillMaster;
            TotalNumberOfMasterPieces = m_WrappedEntity.NumberOfMasterPieces;
            Hawb = m_WrappedEntity.WayBillHouse;
            TotalNumberOfHousePieces = m_WrappedEntity.NumberOfHousePieces;
            HouseWeight = m_WrappedEntity.HouseWeight;
            DestinationLocation = m_WrappedEntity.Destination;
            OriginLocation = m_WrappedEntity.Origin;
            AirLine = m_WrappedEntity.CarrierName;
            Consignee = m_WrappedEntity.Consignee;
            Status = m_WrappedEntity.Status == null ? String.Empty : m_WrappedEntity.Status.Status;
            ReportStartPosition = (ReportPositionEnum)m_WrappedEntity.StartPosition;
            m_WrappedEntity.NumberOfCopies = m_WrappedEntity.NumberOfCopies == 0 ? 1 : m_WrappedEntity.NumberOfCopies;
            NumberOfCopies = m_WrappedEntity.NumberOfCopies;
            if (m_WrappedEntity.NumberOfLabels == 0) m_WrappedEntity.NumberOfLabels = m_WrappedEntity.NumberOfHousePieces ?? 1;
            NumberOfLabelsToPrint = m_WrappedEntity.NumberOfLabels;
            BarcodeLabelType = m_WrappedEntity.LabelType;
            PropertyChanged += OnBarCodeLabelViewObjectPropertyChanged;
        }

        /// <summary>
        /// Validates the specified validation context.
        /// </summary>
        /// <param name="context">The validation context.</param>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();

                if (PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                    
                }
            }

            return ValidationErrors;
        }

        public void Unbind()
        {
            PropertyChanged -= OnBarCodeLabelViewObjectPropertyChanged;
        }

        private void OnBarCodeLabelViewObjectPropertyChanged(object sender,  PropertyChangedEventArgs e)
        {
            if (e.PropertyName == this.GetMemberName(x => x.BarcodeLabelType))
            {
                m_WrappedEntity.LabelType = BarcodeLabelType;
            }
            else if (e.PropertyName == this.GetMemberName(x => x.NumberOfCopies))
            {
                m_WrappedEntity.NumberOfCopies =  NumberOfCopies;
            }
            else if (e.PropertyName == this.GetMemberName(x => x.NumberOfLabelsToPrint))
            {
               m_WrappedEntity.NumberOfLabels = NumberOfLabelsToPrint;
            }
            else if (e.PropertyName == this.GetMemberName(x => x.ReportStartPosition))
            {
                m_WrappedEntity.StartPosition = (int)ReportStartPosition;
                
            }

            IsDirty = true;
            
        }
        #endregion

        #region private methods
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Implmentation of INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
