/*
 * Adapts a Consolidation for data binding on the finalise-consolidation destination fields. Each
 * property passes straight through to the wrapped object and raises PropertyChanged only when the
 * value actually changes. Every notification also sets HasChanges, so the flag records that at
 * least one edit went through this wrapper. Setting the destination shed is the one path with
 * logic. A shed whose location differs from the current destination location is replaced by a shed
 * of the same code at the current location's IATA port, fetched through the persistence
 * controller; if there is no single match, the lookup dialog service is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Export.FinaliseConsolidation
{
    public class FinaliseConsolidationDestinationViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts false and becomes true on the first raised notification; nothing here resets it.
        /// </summary>
        public Boolean HasChanges { get; private set; }
        /// <summary>
        /// When true, a shed assigned through DeliveryDestinationShed is stored as given, skipping
        /// the port query and the lookup dialog.
        /// </summary>
        public Boolean PreventLookup { get; set; }

        #region Properties

        protected ILookupDialogService LookupDialogService { get; set; }
        protected IPersistenceController PersistenceController { get; set; }
        protected Consolidation WrappedBusinessObject { get; set; }

        #endregion

        #region Public Properties

        public String MasterUcr
        {
            get { return WrappedBusinessObject.MasterUcr; }
            set
            {
                // Returning on equal values keeps unchanged writes from raising PropertyChanged or
                // setting HasChanges; the other pass-through setters follow the same pattern.
                if (WrappedBusinessObject.MasterUcr == value)
                    return;

                WrappedBusinessObject.MasterUcr = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.MasterUcr));
            }
        }
        public String DeliveryTransportIdentity
        {
            get { return WrappedBusinessObject.DeliveryTransportIdentity; }
            set
            {
                if (WrappedBusinessObject.DeliveryTransportIdentity == value)
                    return;

                WrappedBusinessObject.DeliveryTransportIdentity = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryTransportIdentity));
            }
        }
        public Country DeliveryTransportCountry
        {
            get { return WrappedBusinessObject.DeliveryTransportCountry; }
            set
            {
                if (WrappedBusinessObject.DeliveryTransportCountry == value)
                    return;

                WrappedBusinessObject.DeliveryTransportCountry = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryTransportCountry));
            }
        }
        public TransportMode DeliveryTransportMode
        {
            get { return WrappedBusinessObject.DeliveryTransportMode; }
            set
            {
                if (WrappedBusinessObject.DeliveryTransportMode == value)
                    return;

                WrappedBusinessObject.DeliveryTransportMode = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryTransportMode));
            }
        }
        public DateTime? DeliveryDestinationDate
        {
            get { return WrappedBusinessObject.DeliveryDestinationDate; }
            set
            {
                if (WrappedBusinessObject.DeliveryDestinationDate == value)
                    return;

                WrappedBusinessObject.DeliveryDestinationDate = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryDestinationDate));
            }
        }
        public UnLocation DeliveryDestinationUnLocation
        {
            get { return WrappedBusinessObject.DeliveryDestinationUnLocation; }
            set
            {
                if (WrappedBusinessObject.DeliveryDestinationUnLocation == value)
                    return;

                WrappedBusinessObject.DeliveryDestinationUnLocation = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryDestinationUnLocation));
            }
        }
        public Shed DeliveryDestinationShed
        {
            get { return WrappedBusinessObject.DeliveryDestinationShed; }
            // Unlike the other setters, there is no equality check here, so assigning the same
            // shed again still raises a notification and sets HasChanges.
            set { SetDestinationShed(value); }
        }

        #endregion

        #region Construction Functions

        public FinaliseConsolidationDestinationViewObject(Consolidation objectToManage,
                                                          IPersistenceController persistenceController,
                                                          ILookupDialogService lookupDialogService)
        {
            WrappedBusinessObject = objectToManage;
            PersistenceController = persistenceController;
            LookupDialogService = lookupDialogService;
            HasChanges = false;
            PreventLookup = false;
        }

        #endregion

        #region Private Functions

        private void SetDestinationShed(Shed value)
        {
            // A shed is stored as given when lookups are disabled, when it is a null business
            // object (which clears the field), or when it already belongs to the current
            // destination location.
            if (PreventLookup || value.IsBusinessObjectNull() || DeliveryDestinationUnLocation == value.UnLocation)
            {
                WrappedBusinessObject.DeliveryDestinationShed = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryDestinationShed));
            }
            else
            {
                // With no destination location there is no port to search, so the assignment is
                // dropped silently and the property keeps its old shed.
                if (DeliveryDestinationUnLocation.IsNullEntity || DeliveryDestinationUnLocation == value.UnLocation)
                    return;

                // Searches for a shed with the requested code at the current location's IATA port;
                // for example, a shed with code "A" from another location becomes a search for
                // code "A" at the current port.
                var queriedShed = PersistenceController.FetchEntities<Shed>(ShedQueries.GetShedByCodeAndIataPort(value.Code,
                                                                                                                 DeliveryDestinationUnLocation
                                                                                                                     .
                                                                                                                     IataPortCode));
                // Falls back to the dialog when the search does not yield a single usable shed.
                if (!SetShedsFromFetchedEntityList(queriedShed))
                    LookupAndSetShedByPort(DeliveryDestinationUnLocation.IataPortCode);
            }
        }

        private bool SetShedsFromFetchedEntityList(IList<Shed> retrievedSheds)
        {
            // Zero or several matches are treated as no match rather than picking one.
            if (retrievedSheds.Count != 1)
                return false;

            // A shed at the same IATA port but under a different UnLocation is rejected, since
            // using it would move the destination location.
            if (retrievedSheds[0].UnLocation != DeliveryDestinationUnLocation)
                return false;

            SetShed(retrievedSheds[0]);
            return true;
        }

        /// <summary>
        /// Receives an IATA port code and offers every shed at that port, filterable by code and
        /// name.
        /// </summary>
        private void LookupAndSetShedByPort(string shedCode)
        {
            var args = new Dictionary<string, object>
                       {
                           { "LookupText", null },
                           {
                               "Title", Resources.FinalisationDestinationShedLookupTitle
                           },
                           {
                               "Description",
                               Resources.FinalisationDestinationShedLookupDescription
                           },
                           { "PersistenceController", PersistenceController },
                           { "RdbQuery", ShedQueries.GetShedsByIataPort(shedCode) },
                           { "AutoFetchRecords", true },
                           {
                               "FilterColumns",
                               new[]
                               {
                                   EntityPropertyDescriptors.Shed.Code.Name,
                                   EntityPropertyDescriptors.Shed.Name_.Name
                               }
                               }
                       };
            // The cast gives null for any result that is not a Shed, which is then handled as
            // nothing picked.
            var picked = LookupDialogService.Lookup(null, args) as Shed;
            // Cancelling or picking nothing throws InvalidPropertyValueException, so the
            // DeliveryDestinationShed setter that started the lookup fails instead of keeping the
            // entered value.
            if (!picked.IsBusinessObjectNull())
                SetShed(picked);
            else
                throw new InvalidPropertyValueException(Resources.FinalisationDestinationViewObjectUnknownShedErrorMessage);
        }

        /// <summary>
        /// Public entry that stores a shed together with its location; a null business object is
        /// ignored without any notification.
        /// </summary>
        public void SetShed(Shed shedToSet)
        {
            if (shedToSet.IsBusinessObjectNull())
                return;

            // Writes to the business object directly, bypassing the DeliveryDestinationUnLocation
            // setter, so the location and shed are both in place before either notification is
            // raised.
            if (DeliveryDestinationUnLocation != shedToSet.UnLocation)
                WrappedBusinessObject.DeliveryDestinationUnLocation = shedToSet.UnLocation;

            WrappedBusinessObject.DeliveryDestinationShed = shedToSet;
            // Both notifications are raised even when the location did not change, so bound views
            // re-read both fields.
            RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryDestinationUnLocation));
            RaisePropertyChangedNotification(this.GetMemberName(x => x.DeliveryDestinationShed));
        }


        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// HasChanges is set even when no handler is attached to PropertyChanged.
        /// </summary>
        private void RaisePropertyChangedNotification(String propName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
            HasChanges = true;
        }
        #endregion
    }
}
