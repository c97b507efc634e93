/*
 * Wraps an IIataOtherChargeCodeMaintenance entity for a maintenance form, passing each property
 * read and write straight through to it and raising PropertyChanged so that bound controls
 * refresh. Most setters also set IsDirty, which code outside the class can read and reset. IsNew
 * is fixed once in the constructor. Two separate lists of Agent and Carrier choices back the
 * master and house due fields.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance {
    public class IataOtherChargeCodeMaintenanceViewObject : INotifyPropertyChanged {
        /// <summary>
        /// Creates a new IataOtherChargeCodeMaintenanceViewObject instance
        /// </summary>
        /// <param name="iataOtherChargeCodeMaintenance">The IataOtherChargeCodeMaintenance instance to initialize from (null for a new object)</param>
        public IataOtherChargeCodeMaintenanceViewObject(IIataOtherChargeCodeMaintenance iataOtherChargeCodeMaintenance) {
            IataOtherChargeCodeMaintenance = iataOtherChargeCodeMaintenance;

            // An entity whose Id is Guid.Empty counts as new, just as a null one does. IsNew is
            // set nowhere else and otherwise stays false.
            if (iataOtherChargeCodeMaintenance == null || iataOtherChargeCodeMaintenance.Id == System.Guid.Empty) {
                IsNew = true;
            }

            // Each call builds a new list, so the master and house lists are separate instances
            // and changing one does not touch the other.
            MasterAirWaybillDueList = GetAirWaybillDues();
            HouseAirWaybillDueList = GetAirWaybillDues();
        }

        /// <summary>
        /// DueType holds the same char? values that MasterDue and HouseDue store, so an entity
        /// value of 'C' matches the Carrier entry and 'A' matches Agent.
        /// </summary>
        private List<AirWaybillDue> GetAirWaybillDues() {
            return new List<AirWaybillDue>
            {
                new AirWaybillDue {DueType = 'A', DisplayName = "Agent"},
                new AirWaybillDue {DueType = 'C', DisplayName = "Carrier"},
            };
        }

        public IIataOtherChargeCodeMaintenance IataOtherChargeCodeMaintenance { get; set; }

        public bool IsNew { get; private set; }
        /// <summary>
        /// The setter is public so code outside can clear the flag; nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool IsDirty { get; set; }

        public string IataOtherChargeCodeDescription {
            get { return IataOtherChargeCodeMaintenance.IataOtherChargeCodeDescription; }
            set { IataOtherChargeCodeMaintenance.IataOtherChargeCodeDescription = value; OnPropertyChanged("IataOtherChargeCodeDescription"); }
        }

        public string Code {
            get { return IataOtherChargeCodeMaintenance.Code; }
            set { IataOtherChargeCodeMaintenance.Code = value; IsDirty = true; OnPropertyChanged("Code"); }
        }

        public string Description {
            get { return IataOtherChargeCodeMaintenance.Description; }
            set { IataOtherChargeCodeMaintenance.Description = value; IsDirty = true; OnPropertyChanged("Description"); }
        }

        public char? MasterDue {
            get { return IataOtherChargeCodeMaintenance.MasterDue; }
            set { IataOtherChargeCodeMaintenance.MasterDue = value; IsDirty = true; OnPropertyChanged("MasterDue"); }
        }

        public char? HouseDue {
            get { return IataOtherChargeCodeMaintenance.HouseDue; }
            set { IataOtherChargeCodeMaintenance.HouseDue = value; IsDirty = true; OnPropertyChanged("HouseDue"); }
        }

        public bool DefaultOnMaster {
            get { return IataOtherChargeCodeMaintenance.DefaultOnMaster; }
            set { IataOtherChargeCodeMaintenance.DefaultOnMaster = value; IsDirty = true; OnPropertyChanged("DefaultOnMaster"); }
        }
        public bool DefaultOnHouse
        {
            get { return IataOtherChargeCodeMaintenance.DefaultOnHouse; }
            set { IataOtherChargeCodeMaintenance.DefaultOnHouse = value; IsDirty = true; OnPropertyChanged("DefaultOnHouse"); }
        }

        public IList<AirWaybillDue> MasterAirWaybillDueList { get; private set; }
        public IList<AirWaybillDue> HouseAirWaybillDueList { get; private set; }

        protected virtual void OnPropertyChanged(string propertyName) {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            var changedEvent = PropertyChanged;
            if (changedEvent != null) {
                changedEvent(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class AirWaybillDue
    {
        public char? DueType { get; set; }
        public string DisplayName { get; set; }
    }
}
