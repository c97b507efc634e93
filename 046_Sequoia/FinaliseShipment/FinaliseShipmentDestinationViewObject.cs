using System;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Core.FinaliseShipment
{
    /// <summary>
    /// This class serves as a view object for the FinalisationDestinationView.
    /// </summary>
    public class FinaliseShipmentDestinationViewObject : INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the object has any changes
        /// </summary>
        public bool HasChanges { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether to prevent the lookup of a Shed
        /// </summary>
        public bool PreventLookup { get; set; }

        /// <summary>
        /// Gets or sets the lookup service
        /// </summary>
        protected ILookupDialogService LookupDialogService { get; set; }

        /// <summary>
        /// Gets or sets the persistence controller service that allows for accessing the persistence container
        /// </summary>
        protected IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Gets or sets the shipment associated with the view object
        /// </summary>
        protected Shipment WrappedBusinessObject { get; set; }

        /// <summary>
        /// Gets or sets the Master UCR
        /// </summary>
        public string MasterUcr
        {
            get { return WrappedBusinessObject.MasterUcr; }
            set
            {
                if (WrappedBusinessObject.MasterUcr == value)
                {
                    return;
                }

                WrappedBusinessObject.MasterUcr = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.MasterUcr));
            }
        }

        /// <summary>
        /// Gets or sets the Delivery Transport Identity
        /// </summary>
        public string DeliveryTransportIdentity
        {
            get { return WrappedBusinessObject.DeliveryTransportIdentity; }
            set
            {
                if (WrappedBusinessObject.DeliveryTransportIdentity == value)
                {
                    return;
                }

                WrappedBusinessObject.DeliveryTransportIdentity = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryTransportIdentity));
            }
        }

        /// <summary>
        /// Gets or sets the Delivery Transport Country
        /// </summary>
        public Country DeliveryTransportCountry
        {
            get { return WrappedBusinessObject.DeliveryTransportCountry; }
            set
            {
                if (WrappedBusinessObject.DeliveryTransportCountry == value)
                {
                    return;
                }

                WrappedBusinessObject.DeliveryTransportCountry = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryTransportCountry));
            }
        }

        /// <summary>
        /// Gets or sets the Delivery Transport Mode
        /// </summary>
        public TransportMode DeliveryTransportMode
        {
            get { return WrappedBusinessObject.DeliveryTransportMode; }
            set
            {
                if (WrappedBusinessObject.DeliveryTransportMode == value)
                {
                    return;
                }

                WrappedBusinessObject.DeliveryTransportMode = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryTransportMode));
            }
        }

        /// <summary> 
        /// Gets or sets the delivery due date.
        /// </summary>
        public DateTime? DeliveryDestinationDate
        {
            get { return WrappedBusinessObject.DeliveryDestinationDate; }
            set
            {
                if (WrappedBusinessObject.DeliveryDestinationDate == value)
                {
                    return;
                }

                WrappedBusinessObject.DeliveryDestinationDate = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryDestinationDate));
            }
        }

        /// <summary>
        /// Gets or sets the delivery destination (UnLocation) the shipment is to be delivered to.
        /// </summary>
        public UnLocation DeliveryDestinationUnLocation
        {
            get { return WrappedBusinessObject.DeliveryDestinationUnLocation; }
            set
            {
                if (WrappedBusinessObject.DeliveryDestinationUnLocation == value)
                {
                    return;
                }

                WrappedBusinessObject.DeliveryDestinationUnLocation = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryDestinationUnLocation));
            }
        }

        /// <summary>
        /// Gets or sets the delivery destination <see cref="Shed"/> the shipment is to be delivered to.
        /// </summary>
        public Shed DeliveryDestinationShed
        {
            get { return WrappedBusinessObject.DeliveryDestinationShed; }
            set { SetDestinationShed(value); }
        }
        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the FinaliseShipmentDestinationViewObject class
        /// </summary>
        /// <param name="objectToManage">This is the real Shipment that the view object will model</param>
        /// <param name="persistenceController">This is the persistence manager object that is used to update the real object.</param>
        /// <param name="lookupDialogService">This service is used to lookup a new shed against the selected air port.</param>
        public FinaliseShipmentDestinationViewObject(Shipment objectToManage, IPersistenceController persistenceController, ILookupDialogService lookupDialogService)
        {
            WrappedBusinessObject = objectToManage;
            PersistenceController = persistenceController;
            LookupDialogService = lookupDialogService;
            HasChanges = false;
            PreventLookup = false;
        }
        #endregion Constructor

        #region Functions

        /// <summary>
        /// Sets the shed for the shipment.
        /// If the shed belongs to another air port, sheds with the same code at the destination air port are fetched; if exactly one matches it is set, otherwise the lookup lets the user select.
        /// If the air port is not changed just set the shed.
        /// </summary>
        /// <param name="value">This is the shed that will be set.</param>
        private void SetDestinationShed(Shed value)
        {
            if (this.PreventLookup || value.IsBusinessObjectNull() || DeliveryDestinationUnLocation == value.UnLocation)
            {
                WrappedBusinessObject.DeliveryDestinationShed = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryDestinationShed));
                return;
            }

            if (DeliveryDestinationUnLocation.IsNullEntity || DeliveryDestinationUnLocation == value.UnLocation)
            {
                SetShed(value);
                return;
            }

            var retrievedSheds = PersistenceController.FetchEntities<Shed>(ShedQueries.GetShedByCodeAndIataPort(value.Code, DeliveryDestinationUnLocation.IataPortCode));
            if (SetShedsFromFetchedEntityList(retrievedSheds))
            {
                return;
            }

            LookupAndSetShedByPort(DeliveryDestinationUnLocation.IataPortCode);
        }

        /// <summary>
        /// Sets the shipment shed and other data that can be determined from the fetched shed.
        /// </summary>
        /// <param name="retrievedSheds">The list of Shed entities retrieved from the data storage.</param>
        /// <returns>True if the shed has been set, otherwise false.</returns>
        private bool SetShedsFromFetchedEntityList(System.Collections.Generic.IList<Shed> retrievedSheds)
        {
            if (retrievedSheds.Count != 1)
            {
                return false;
            }

            if (retrievedSheds[0].UnLocation != DeliveryDestinationUnLocation)
            {
                return false;
            }

            SetShed(retrievedSheds[0]);
            return true;
        }

        /// <summary>
        /// Constructs and displays the lookup window to allow for the selection of a Shed and then sets the shipment data including the destination shed.
        /// </summary>
        /// <param name="shedCode">The IATA port code whose sheds are offered in the lookup.</param>
        private void LookupAndSetShedByPort(string shedCode)
        {
            var lookupParameters = new System.Collections.Generic.Dictionary<string, object>
                                       {
                                           { "LookupText", null },
                                           { "Title", Resources.FinalisationDestinationShedLookupTitle },
                                           { "Description", Resources.FinalisationDestinationShedLookupDescription },
                                           { "PersistenceController", PersistenceController },
                                           { "RdbQuery", ShedQueries.GetShedsByIataPort(shedCode) },
                                           { "AutoFetchRecords", true },
                                           { "FilterColumns", new[] { EntityPropertyDescriptors.Shed.Code.Name, EntityPropertyDescriptors.Shed.Name_.Name } }
                                       };

            var lookupResult = LookupDialogService.Lookup(null, lookupParameters);

            var fetchedShed = lookupResult as Shed;
            if (fetchedShed.IsBusinessObjectNull())
            {
                throw new InvalidPropertyValueException(Resources.FinalisationDestinationViewObjectUnknownShedErrorMessage);
            }

            SetShed(fetchedShed);
        }

        /// <summary>
        /// Sets the Shipment shed and other data that can be determined from the fetched shed.
        /// </summary>
        /// <param name="shedToSet">The shed that will be set.</param>
        public void SetShed(Shed shedToSet)
        {
            if (shedToSet.IsBusinessObjectNull())
            {
                return;
            }

            if (DeliveryDestinationUnLocation != shedToSet.UnLocation)
            {
                WrappedBusinessObject.DeliveryDestinationUnLocation = shedToSet.UnLocation;
            }

            WrappedBusinessObject.DeliveryDestinationShed = shedToSet;
            RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryDestinationUnLocation));
            RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryDestinationShed));
        }

        /// <summary>
        /// Calls the RaisePropertyChanged method for properties that have been updated to notify the fact that they have been updated.
        ///  </summary>
        /// <param name="propName">The property name to raise the notification for.</param>
        private void RaisePropertyChangedNotification(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
            HasChanges = true;
        }

        /// <summary>
        /// Event to notify the view of changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion functions
    }
}
