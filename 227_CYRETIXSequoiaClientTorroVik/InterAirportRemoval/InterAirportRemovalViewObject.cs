using System.ComponentModel;
using System.Collections.Generic;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.TorroVik.InterAirportRemoval
{
    /// <summary>
    /// View object for creating and editing Removals.
    /// Only the Inter-Airport functionality exists in this version.
    /// </summary>
    public class InterAirportRemovalViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// The DevForce Removal entity being managed by this view object.
        /// </summary>
        public Removal WrappedBusinessObject { get; private set; }
        
        /// <summary>
        /// A DevForce PersistenceController for managing lookups and data fetches.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }

        /// <summary>
        /// A service that can be used for DevForce lookups.
        /// </summary>
        protected ILookupDialogService LookupDialogService { get; private set; }

        /// <summary>
        /// The Removal's onward airwaybill prefix.
        /// </summary>
        public string OnwardAirwaybillPrefix
        {
            get { return WrappedBusinessObject.OnwardAirWaybillPrefix; }
            set
            {
                if (WrappedBusinessObject.OnwardAirWaybillPrefix == value)
                {
                    return;
                }
                WrappedBusinessObject.OnwardAirWaybillPrefix = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.OnwardAirwaybillPrefix));
            }
        }

        /// <summary>
        /// The Removal's onward airwaybill master.
        /// </summary>
        public string OnwardAirwaybillMaster
        {
            get { return WrappedBusinessObject.OnwardAirWaybillMaster; }
            set
            {
                if (WrappedBusinessObject.OnwardAirWaybillMaster == value)
                {
                    return;
                }
                WrappedBusinessObject.OnwardAirWaybillMaster = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.OnwardAirwaybillMaster));
            }
        }

        /// <summary>
        /// The Removal's agents reference.
        /// </summary>
        public string AgentsReference
        {
            get { return WrappedBusinessObject.AgentsReference; }
            set
            {
                if (WrappedBusinessObject.AgentsReference == value)
                {
                    return;
                }
                WrappedBusinessObject.AgentsReference = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.AgentsReference));
            }
        }

        /// <summary>
        /// Is there a restriction on the Removal.
        /// </summary>
        public bool? LicenceRestriction
        {
            get { return WrappedBusinessObject.LicenceRestriction; }
            set
            {
                if (WrappedBusinessObject.LicenceRestriction == value)
                {
                    return;
                }
                WrappedBusinessObject.LicenceRestriction = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.LicenceRestriction));
            }
        }

        /// <summary>
        /// The Removal's onward/receiving carrier.
        /// </summary>
        public AirCarrier OnwardCarrier
        {
            get { return WrappedBusinessObject.OnwardCarrier; }
            set
            {
                if (WrappedBusinessObject.OnwardCarrier == value)
                {
                    return;
                }
                WrappedBusinessObject.OnwardCarrier = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.OnwardCarrier));
            }
        }
        
        /// <summary>
        /// The Removal's inter-airport destination shed.
        /// </summary>
        public Shed InterAirportDestinationShed
        {
            get { return WrappedBusinessObject.InterAirportDestinationShed; }
            set { SetInterAirportShed(value); }
        }

        /// <summary>
        /// The Removal's destination UN Location.
        /// </summary>
        public UnLocation DestinationLocation
        {
            get { return WrappedBusinessObject.DestinationLocation; }
            set
            {
                if (WrappedBusinessObject.DestinationLocation == value)
                {
                    return;
                }
                WrappedBusinessObject.DestinationLocation = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.DestinationLocation));
            }
        }
        
        /// <summary>
        /// Does the view object have changes?  This only gets reset through
        /// construction of a new instance of the view object.
        /// </summary>
        public bool HasChanges { get; private set; }

        /// <summary>
        /// If true, no lookups will be initiated.  This is useful to the view,
        /// especially the obstacle list, to determine behavior for the 'Edit' and 'View' 
        /// modes of the Removal View.
        /// </summary>
        public bool PreventLookup { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="objectToManage">The BO that will be managed by this instance.</param>
        /// <param name="persistenceController">A DevForce PersistenceController.</param>
        /// <param name="lookupDialogService">A provider of DevForce lookups.</param>
        public InterAirportRemovalViewObject(
            Removal objectToManage,
            IPersistenceController persistenceController,
            ILookupDialogService lookupDialogService)
        {
            WrappedBusinessObject = objectToManage;
            PersistenceController = persistenceController;
            LookupDialogService = lookupDialogService;

            HasChanges = false;
            PreventLookup = false;
        }

        private void RaisePropertyChangedNotification(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
            HasChanges = true;
        }

        private void SetInterAirportShed(Shed value)
        {
            if (PreventLookup || value.IsBusinessObjectNull() || DestinationLocation == value.UnLocation)
            {
                WrappedBusinessObject.InterAirportDestinationShed = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.InterAirportDestinationShed));
            }
            else
            {
                if (!DestinationLocation.IsNullEntity && DestinationLocation != value.UnLocation)
                {
                    IList<Shed> sheds = PersistenceController.FetchEntities<Shed>(
                        ShedQueries.GetInterAirportRemovalShedsByCodeAndIataPort(
                        value.Code, DestinationLocation.IataPortCode));
                    if (SetShedsFromFetchedEntityList(sheds))
                    {
                        return;
                    }
                }
                
                IList<Shed> retrievedSheds = PersistenceController.FetchEntities<Shed>(
                    ShedQueries.GetInterAirportRemovalShedsByShedCode(value.Code));

                if (SetShedsFromFetchedEntityList(retrievedSheds))
                {
                    return;
                }

                LookupAndSetShedByCode(value.Code);
            }
        }

        private bool SetShedsFromFetchedEntityList(IList<Shed> retrievedSheds)
        {
            if (retrievedSheds.Count == 1)
            {
                SetShed(retrievedSheds[0]);
                return true;
            }
		    return false;
        }

        private void LookupAndSetShedByCode(string shedCode)
        {
            Dictionary<string, object> lookupParameters = new Dictionary<string, object>
                {
                    { "LookupText", shedCode },
                    { "Title", Properties.Resources.ShedLookupCaption },
                    { "Description", Properties.Resources.ShedLookupDescription },
                    { "PersistenceController", PersistenceController },
                    { "RdbQuery", ShedQueries.GetAllInterAirportRemovalSheds() },
                    { "FilterColumns", new string[] 
                        { 
                            EntityPropertyDescriptors.Shed.Code.Name, 
                            EntityPropertyDescriptors.Shed.Name_.Name 
                        } }
                };

            Shed lookupShed = LookupDialogService.Lookup(null, lookupParameters) as Shed;

            if (lookupShed.IsBusinessObjectNull())
            {
                throw new InvalidPropertyValueException(Properties.Resources.InterAirportRemovalViewObjectUnknownShedErrorMessage);
            }

            SetShed(lookupShed);
        }

        /// <summary>
        /// Assigns a DevForce shed to the relevant Removal properties, including
        /// shed destination location.
        /// </summary>
        /// <param name="shedToSet">The shed to assign.</param>
        public void SetShed(Shed shedToSet)
        {
            if (shedToSet.IsBusinessObjectNull())
            {
                return;
            }

            if (DestinationLocation != shedToSet.UnLocation)
            {
                WrappedBusinessObject.DestinationLocation = shedToSet.UnLocation;
            }
            WrappedBusinessObject.InterAirportDestinationShed = shedToSet;

            RaisePropertyChangedNotification(this.GetMemberName(x => x.DestinationLocation));
            RaisePropertyChangedNotification(this.GetMemberName(x => x.InterAirportDestinationShed));
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// An event to listen for changes in object properties.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
