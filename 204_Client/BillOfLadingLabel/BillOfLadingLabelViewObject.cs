/*
 * A house bill of lading label entity is wrapped in a bindable view object. WrapEntity copies the
 * entity's values into properties that raise PropertyChanged, then raises a change for every
 * public property. It then subscribes the object to its own PropertyChanged event, so later edits
 * to the copy count, label count and start position are written back to the entity. The other
 * properties are only copies for display and are never pushed back. Unbind removes the
 * subscription.
 */
using System.ComponentModel;
using System.Drawing;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Controls.WinForms.Enumerations;

namespace CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabel
{
    public class BillOfLadingLabelViewObject : INotifyPropertyChanged
    {
        #region "Private Variables"

        private string m_Master;
        private string m_DestinationLocation;
        private int m_NumberOfLabelsToPrint;
        private ReportPositionEnum m_ReportStartPosition;
        private int m_NumberOfCopies;
        private byte[] m_Image;
        private int? m_TotalNumberOfHousePieces;
        /// <summary>
        /// Stored with the label interface type, although the WrappedEntity property exposes it as
        /// ISequoiaEntity.
        /// </summary>
        private IHouseBillOfLadingLabel m_WrappedEntity;
        private string m_House;
        private string m_OriginLocation;
        private decimal? m_TotalWeight;
        private string m_Consignee;

        private bool m_PrintToThermalPrinter;

        #endregion

        #region "Public Members"
        public int NumberOfCopies
        {
            get { return m_NumberOfCopies; }
            set
            {
                // Values below 1 are raised to 1, so 0 or -3 both become 1. The event is raised
                // even when the value is unchanged.
                m_NumberOfCopies = value < 1 ? 1 : value;
                RaisePropertyChanged(this.GetMemberName(x => x.NumberOfCopies));
            }
        }
        public ReportPositionEnum ReportStartPosition
        {
            get { return m_ReportStartPosition; }
            set
            {
                m_ReportStartPosition = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ReportStartPosition));
            }
        }
        public int NumberOfLabelsToPrint
        {
            get { return m_NumberOfLabelsToPrint; }
            set
            {
                // Uses the same clamp as NumberOfCopies: any value below 1 is stored as 1.
                m_NumberOfLabelsToPrint = value < 1 ? 1 : value;
                RaisePropertyChanged(this.GetMemberName(x => x.NumberOfLabelsToPrint));
            }
        }
        public int? TotalNumberOfHousePieces
        {
            get { return m_TotalNumberOfHousePieces; }
            set
            {
                m_TotalNumberOfHousePieces = value;
                RaisePropertyChanged(this.GetMemberName(x => x.TotalNumberOfHousePieces));
            }
        }
        public decimal? TotalWeight
        {
            get { return m_TotalWeight; }
            set
            {
                m_TotalWeight = value;
                RaisePropertyChanged(this.GetMemberName(x => x.TotalWeight));
            }
        }
        public string DestinationLocation
        {
            get { return m_DestinationLocation; }
            set
            {
                m_DestinationLocation = value;
                RaisePropertyChanged(this.GetMemberName(x => x.DestinationLocation));
            }
        }
        public string House
        {
            get { return m_House; }
            set
            {
                m_House = value;
                RaisePropertyChanged(this.GetMemberName(x => x.House));
            }
        }
        public string Master
        {
            get { return m_Master; }
            set
            {
                m_Master = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Master));
            }
        }
        /// <summary>
        /// Assigning through this property does not copy the entity's fields and does not raise
        /// PropertyChanged; only WrapEntity does both.
        /// </summary>
        public ISequoiaEntity WrappedEntity
        {
            get { return m_WrappedEntity; }
            // A non-null value that does not implement IHouseBillOfLadingLabel makes the cast
            // throw InvalidCastException.
            set { m_WrappedEntity = (IHouseBillOfLadingLabel)value; }
        }
        public byte[] Image
        {
            get { return m_Image; }
            set
            {
                m_Image = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Image));
            }
        }
        public string OriginLocation
        {
            get { return m_OriginLocation; }
            set
            {
                m_OriginLocation = value;
                RaisePropertyChanged(this.GetMemberName(x => x.OriginLocation));
            }
        }
        public string Consignee
        {
            get { return m_Consignee; }
            set
            {
                m_Consignee = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Consignee));
            }
        }

        public bool PrintToThermalPrinter
        {
            get
            {
                return m_PrintToThermalPrinter;
            }
            set
            {
                m_PrintToThermalPrinter = value;
                RaisePropertyChanged(this.GetMemberName(x => x.PrintToThermalPrinter));
            }
        }

        /// <summary>
        /// label must not be null, because LabelImage is read from it straight away. Each call adds
        /// one more subscription of the write-back handler, and Unbind removes one.
        /// </summary>
        public void WrapEntity(IHouseBillOfLadingLabel label)
        {
            m_WrappedEntity = label;

            Image = label.LabelImage;
            Master = m_WrappedEntity.MasterBillOfLadingNumber;
            House = m_WrappedEntity.HouseBillOfLadingNumber;
            DestinationLocation = m_WrappedEntity.Destination;
            OriginLocation = m_WrappedEntity.Origin;
            TotalNumberOfHousePieces = m_WrappedEntity.TotalNumberOfPieces;
            TotalWeight = m_WrappedEntity.TotalWeight;
            Consignee = m_WrappedEntity.Consignee;

            // The entity's integer is cast to the enum with no range check, so an undefined number
            // is kept as it is.
            ReportStartPosition = (ReportPositionEnum) m_WrappedEntity.StartPosition;
            // The setter's clamp applies here. An entity value of 0 shows as 1, but the entity
            // keeps 0 until the property is set again after the handler is attached.
            NumberOfCopies = m_WrappedEntity.NumberOfCopies;
            NumberOfLabelsToPrint = m_WrappedEntity.NumberOfLabels;
            // Raises a change for every public property, including WrappedEntity, whose own setter
            // never raises one.
            UpdateAllProperties();

            // The handler is attached only after the loading assignments. Otherwise each of them
            // would be written straight back into the entity.
            PropertyChanged +=
                OnBillOfLadingLabelViewObjectPropertyChanged;
        }

        public void Unbind()
        {
             PropertyChanged -=
                OnBillOfLadingLabelViewObjectPropertyChanged;
        }

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Matches the changed property's name against three properties and copies that value into
        /// the wrapped entity. Changes to any other property are ignored here.
        /// </summary>
        private void OnBillOfLadingLabelViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == this.GetMemberName(x => NumberOfCopies))
                m_WrappedEntity.NumberOfCopies = NumberOfCopies;
            else if (e.PropertyName == this.GetMemberName(x => NumberOfLabelsToPrint))
                m_WrappedEntity.NumberOfLabels = NumberOfLabelsToPrint;
            else if (e.PropertyName == this.GetMemberName(x => ReportStartPosition))
                m_WrappedEntity.StartPosition = (int) ReportStartPosition;
        }

        #endregion

        #region "INotifyPropertyChanged Members"

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            // Nothing is raised while no handler is attached. This is the state before the first
            // WrapEntity call unless outside code has subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private void UpdateAllProperties()
        {
            // GetProperties without binding flags returns the public properties, so one event is
            // raised per public property.
            foreach (var prop in this.GetType().GetProperties())
            {
                RaisePropertyChanged(prop.Name);
            }
        }

        #endregion

    }
}
