/*
 * Wraps an imported external removal header so it can be bound and edited on screen. Most header
 * fields are read-only pass-throughs to the wrapped entity. The constructor builds a BindingList
 * of row view objects sorted by item number and subscribes to each row's PropertyChanged. Any row
 * change is forwarded to this object's own listeners and marks the whole object dirty. Callers
 * must call TearDown when finished so the row subscriptions are released.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ImportedRemovals
{
    public class ImportedRemovalsViewObject : IHasDirtyData, INotifyPropertyChanged
    {
        private readonly IExternalRemovalHeader m_WrappedEntity;
        private string m_CreatedBy;
        private BindingList<ImportedRemovalRowViewObject> m_RemovalRows;
        private bool m_IsDirty;

        /// <summary>
        /// Returns empty when there is no depositor; otherwise it combines name and short code, so
        /// Depot and D01 become "Depot [D01]".
        /// </summary>
        public string Despositor
        {
            get
            {
                if (m_WrappedEntity.Depositor == null)
                {
                    return string.Empty;
                }

                return string.Format("{0} [{1}]", m_WrappedEntity.Depositor.Name, m_WrappedEntity.Depositor.ShortCode);
            }
        }

        public string WarehouseAuthorisation
        {
            get
            {
                // The null-conditional yields null, not empty, when no authorisation is attached,
                // unlike Despositor.
                return m_WrappedEntity.WarehouseAuthorisation?.WarehouseAuthorisation;
            }
        }

        public string Filename
        {
            get
            {
                return m_WrappedEntity.DataFileName;
            }
        }

        public string Reference
        {
            get
            {
                return m_WrappedEntity.DataFileNumber;
            }
        }

        public string CreatedOn
        {
            get
            {
                return m_WrappedEntity.CreatedOn.ToString("g");
            }
        }

        public string CreatedBy
        {
            get
            {
                return m_CreatedBy;
            }
            set
            {
                // An ordinal match, including both values being null, leaves the field alone and
                // raises no notification.
                if (string.Equals(m_CreatedBy, value, StringComparison.Ordinal))
                {
                    return;
                }

                m_CreatedBy = value;
                RaisePropertyChanged("CreatedBy");
            }
        }

        public BindingList<ImportedRemovalRowViewObject> RemovalRows
        {
            get
            {
                return m_RemovalRows;
            }
            // Only rows added by WrapRemovalRows are subscribed to OnRowPropertyChanged. A list
            // assigned here has none of its rows hooked, so edits to them neither forward nor set
            // IsDirty.
            set
            {
                if (ReferenceEquals(m_RemovalRows, value))
                {
                    return;
                }

                m_RemovalRows = value;
                RaisePropertyChanged("RemovalRows");
            }
        }

        public bool IsDirty
        {
            get
            {
                return m_IsDirty;
            }
            set
            {
                if (m_IsDirty == value)
                {
                    return;
                }

                m_IsDirty = value;
                RaisePropertyChanged("IsDirty");
            }
        }

        public ISequoiaEntity WrappedEntity
        {
            get
            {
                return m_WrappedEntity;
            }
        }

        /// <summary>
        /// RemovalRows must exist before WrapRemovalRows, because that method adds into it.
        /// UpdateAllProperties runs last so notifications cover the fully built state.
        /// </summary>
        public ImportedRemovalsViewObject(IExternalRemovalHeader externalRemovalHeader, ISequoiaEntityLookupService lookupService)
        {
            m_WrappedEntity = externalRemovalHeader;

            RemovalRows = new BindingList<ImportedRemovalRowViewObject>();

            WrapRemovalRows(lookupService);
            UpdateAllProperties();
        }

        /// <summary>
        /// Detaches from the rows currently in RemovalRows, which releases the handlers the wrapped
        /// rows hold on this object.
        /// </summary>
        public void TearDown()
        {
            foreach (ImportedRemovalRowViewObject removalRow in RemovalRows)
            {
                removalRow.PropertyChanged -= OnRowPropertyChanged;
            }
        }

        private void WrapRemovalRows(ISequoiaEntityLookupService lookupService)
        {
            if (!m_WrappedEntity.ExternalRemovalRows.Any())
            {
                return;
            }

            // Sorting by ItemNumber means rows stored as items 3, 1, 2 appear in the list as 1, 2,
            // 3.
            foreach (IExternalRemovalRow eachExtRemValidationRow in m_WrappedEntity.ExternalRemovalRows.OrderBy(x => x.ItemNumber))
            {
                ImportedRemovalRowViewObject eachRow = new ImportedRemovalRowViewObject(eachExtRemValidationRow, lookupService);
                eachRow.PropertyChanged += OnRowPropertyChanged;
                RemovalRows.Add(eachRow);
            }
        }

        /// <summary>
        /// The row, not this object, is passed as sender, so listeners see the row's own property
        /// name. IsDirty raises its notification only on the first change, because its setter
        /// ignores repeated true values.
        /// </summary>
        private void OnRowPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(sender, e);
            }

            IsDirty = true;
        }

        /// <summary>
        /// Raises one notification for each public instance property found by reflection, from
        /// Despositor through WrappedEntity, so a bound view refreshes every field at once.
        /// </summary>
        private void UpdateAllProperties()
        {
            PropertyInfo[] properties = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);

            foreach (PropertyInfo eachProperty in properties)
            {
                RaisePropertyChanged(eachProperty.Name);
            }
        }

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
