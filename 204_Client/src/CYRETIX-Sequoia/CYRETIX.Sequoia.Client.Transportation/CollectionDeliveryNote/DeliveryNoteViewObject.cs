/*
 * Holds the editable header of a collection or delivery note for client binding: pick-up and
 * delivery addresses, contact, scheduling and receipt data, and the detail lines, with a wrapped
 * domain entity supplying the row guid. Change notifications go through OnPropertyChanged. It
 * first resets the barcode to the default and rebuilds the Id from SystemId and HeaderFileId. It
 * then marks the object dirty and only after that raises PropertyChanged, so listeners see
 * recalculated values. Touch lets callers force a refresh of every bound property, and
 * OnConfirmationChanged locks the object when its status is Confirmed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Transportation.CollectionDeliveryNote;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Enumerations;
using CYRETIX.Sequoia.Common.Extensions;
using BarcodeLib;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    [ImplementPropertyChanged]
    public partial class DeliveryNoteViewObject : ICollectionDeliveryNoteViewObject, ISequoiaEntityWrapper, INotifyPropertyChanged, IHasDirtyData
    {
        private static readonly Barcode128Encoder Barcode128Encoder = new Barcode128Encoder();
        /// <summary>
        /// New notes start as drafts with a placeholder barcode. The placeholder does not survive
        /// the first OnPropertyChanged call, because that call always reassigns Barcode from
        /// GetDefaultBarcode.
        /// </summary>
        public DeliveryNoteViewObject()
        {
            Barcode = "000000001";
            Status = EnumDeliveryNoteStatus.Draft;
        }
        
        public int? SystemId { get; set; }

        public double? SalesOrderSearchCriteria { get; set; }

        public string Barcode
        {
            get; set;
        }

        public EnumDeliveryNoteSource Source
        {
            get; set;
        }

        public string CreditAccount { get; set; }

        public string CreditMethod { get; set; }

        public EnumDeliveryNoteStatus Status { get; set; }


        public int? ProofOfPaymentBasisId { get; set; }

        public double? SalesOrderId { get; set; }
        public string AccountingDerivedCustomerCode { get; set; }

        public string CollectFromLocationCode { get; set; }

        public string CollectFromLocationName { get; set; }

        public string ShippingLocation { get; set; }

        public string ShippingLocationName { get; set; }

        public string CollectFromCity { get; set; }

        public string CollectFromState { get; set; }

        public string CollectFromPostCode { get; set; }

        public string CollectFromCountryCode { get; set; }

        public string CollectFromCountryName { get; set; }

        public string DeliverToCode { get; set; }

        public string DeliverToName { get; set; }

        public string DeliverToStreet1 { get; set; }

        public string DeliverToStreet2 { get; set; }

        public string DeliverToCity { get; set; }

        public string DeliverToState { get; set; }

        public string DeliverToPostCode { get; set; }

        public string DeliverToCountryCode { get; set; }

        public string DeliverToCountryName { get; set; }

        public DateTime? ScheduledCollectionPickUpDateTime { get; set; }

        /// <summary>
        /// Read-only text derived from ScheduledCollectionPickUpDateTime. It is an empty string
        /// when no time is scheduled, otherwise the short time in the current culture's format, for
        /// example "2:30 PM" under en-US.
        /// </summary>
        public string ScheduledCollectionPickUpTime
        {
            get
            {
                return this.ScheduledCollectionPickUpDateTime == null
                    ? string.Empty
                    : this.ScheduledCollectionPickUpDateTime.Value.ToShortTimeString();
            }
        }

        /// <summary>
        /// Follows the same null rule as the time text, returning the current culture's short date
        /// string instead.
        /// </summary>
        public string ScheduledCollectionPickUpDate
        {
            get
            {
                return this.ScheduledCollectionPickUpDateTime == null
                    ? string.Empty
                    : this.ScheduledCollectionPickUpDateTime.Value.ToShortDateString();
            }
        }

        public DateTime? ScheduledDespatchedDateTime { get; set; }

        public DateTime? ScheduledDliveryDateTime { get; set; }

        public string SpecialInstructions { get; set; }

        public string Comments { get; set; }

        public string EnteredBy { get; set; }

        public string MaintainedBy { get; set; }

        public string AdditionalField1 { get; set; }

        public string AdditionalField2 { get; set; }

        public string ContactName { get; set; }

        public string ContactPhoneNumber { get; set; }

        public string ContactEmail { get; set; }

        public string UsiNumber { get; set; }

        public string ReceivedByName { get; set; }

        public double? ReceivedByUserSystemId { get; set; }

        public string ReceivedByUserCode { get; set; }

        public string ReceivedByUserAbbreviation { get; set; }

        public string ReceivedByDesignation { get; set; }

        public DateTime? ReceivedAtDateTime { get; set; }

        public DateTime? EnteredAt { get; set; }
        public DateTime? CreatedAt { get; set; }
        public DateTime? CreatedBy { get; set; }
        public DateTime? MaintainedAt { get; set; }

        public IEnumerable<ICollectionDeliveryNoteDetailViewObject> Details { get; set; }


        /// <summary>
        /// Rebuilds Id from SystemId and HeaderFileId, with the last two parts left null. Because
        /// it runs on every change notification, Id keeps up with changes to either key.
        /// </summary>
        private void UpdateId()
        {
            this.Id = new IdDefinition(
                this.SystemId, this.HeaderFileId,
                null, null);
        }

        /// <summary>
        /// Overwrites whatever Barcode holds, including the constructor's placeholder and any value
        /// assigned directly.
        /// </summary>
        private void UpdateToDefaultBarcode()
        {
            Barcode = GetDefaultBarcode();
        }



        [SequoiaWrapperEntity(ValidationRulesetName = "CollectionDeliveryNote")]
        public IWrappedColDelItem SequoiaEntity { get; set; }

        #region Sequoia Rowguid
        /// <summary>
        /// Passes straight through to the wrapped entity, so SequoiaEntity must be assigned before
        /// this is read or written, otherwise a NullReferenceException is thrown.
        /// </summary>
        public Guid RowGuid
        {
            get
            {
                return this.SequoiaEntity.RowGuid;
            }
            set
            {
                this.SequoiaEntity.RowGuid = value;
            }
        }
        #endregion

        #region Has Dirty Data
        /// <summary>
        /// Exposes IsDirty for the IHasDirtyData contract.
        /// </summary>
        public bool HasDirtyData
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.IsDirty; }
        }

        /// <summary>
        /// A Confirmed status makes the note read-only, and every other status, Draft included,
        /// unlocks it again.
        /// </summary>
        internal void OnConfirmationChanged()
        {
            if (this.Status == EnumDeliveryNoteStatus.Confirmed)
            {
                this.IsReadOnly = true;
                return;
            }

            this.IsReadOnly = false;
        }
        #endregion

        #region IDirtyAware Members

        private bool isDirty;
        /// <summary>
        /// The setter discards its value, so assigning through this property has no effect. The
        /// flag is raised only by OnPropertyChanged, and nothing in this class clears it.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return isDirty;
            }
            set { }
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event to notify an object that listen to property changed.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Both branches raise PropertyChanged with an empty name, which INotifyPropertyChanged
        /// listeners such as WPF bindings treat as "all properties changed". Derived text like the
        /// pick-up date and time is therefore re-read. As a side effect, the note is also marked
        /// dirty and its barcode and Id are reset.
        /// </summary>
        public void Touch(ControlInLineRefreshType type)
        {
            switch (type)
            {
                case ControlInLineRefreshType.QuantityUom:
                    this.OnPropertyChanged(string.Empty);
                    break;
                default:
                    this.OnPropertyChanged(string.Empty);
                    break;
            }
        }

        /// <summary>
        ///  Method to set is dirty property and raise the property changed event.
        /// </summary>
        /// <param name="propertyName">name of the property in interest.</param>
        /// <remarks>the value for property parameter will be "" if cannot find any properties.</remarks>
        private void OnPropertyChanged(string propertyName)
        {
            // Barcode and Id are refreshed before the event fires so that handlers read current
            // values.
            this.UpdateToDefaultBarcode();

            this.UpdateId();

            // Every notification marks the note dirty, even a plain refresh requested through
            // Touch.
            this.isDirty = true;
            // make sure PropertyChanged is not null before you raise the event
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
