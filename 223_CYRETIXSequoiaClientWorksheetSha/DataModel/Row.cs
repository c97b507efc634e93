/*
 * Wraps a worksheet row entity. The class-level NotifyPropertyChanged and DirtyDataSyncronize
 * aspects apply to every partial part of Row, and WrappedEntity holds the IWorksheetRow being
 * wrapped. The IWorksheetRow members are auto-properties marked DelegateToDevforceEntity. The
 * editable ones also carry ThrowsWhenSettingCommittedModelOnNoOpChange, while the ids and
 * LineNumber do not. Parent links the row to its Header, and IsDirty plus the validation
 * properties keep state beside the entity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.AopPatterns.Persistence;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    [NotifyPropertyChanged, DirtyDataSyncronize]
    public partial class Row: IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged, ILookupUnboundEntity
    {
        /// <summary>
        /// Backing store for WrappedEntity; it stays null until a worksheet row is assigned.
        /// </summary>
        private IWorksheetRow m_WorksheetRow = null;

        public Header Parent { get; set; }


        #region ISequoiaEntityWrapper members

        /// <summary>
        /// Typed as ISequoiaEntity to satisfy ISequoiaEntityWrapper. The getter returns the
        /// IWorksheetRow field, which converts implicitly.
        /// </summary>
        public ISequoiaEntity WrappedEntity
        {
            get
            {
                return m_WorksheetRow;
            }

            set
            {
                // The as cast turns null, or any entity that is not an IWorksheetRow, into null.
                // Assigning a different entity type therefore clears the wrapped row instead of
                // throwing.
                m_WorksheetRow = value as IWorksheetRow;
            }
        }

        #endregion


        #region IHasDirtyData Members

        public bool IsDirty { get; set; }

        #endregion


        #region  IValidatable Members

        /// <summary>
        /// Nullable, so a row can be marked neither valid nor invalid; IsValidated is tracked
        /// separately from it.
        /// </summary>
        public System.Nullable<bool> IsValid { get; set; }

        public bool IsValidated { get; set; }

        public IList<IValidationError> ValidationErrors { get; set; }

        #endregion


        #region IWorksheetRow Members

        /// <summary>
        /// WorksheetRowId, WorksheetHeaderId and LineNumber carry only DelegateToDevforceEntity,
        /// not the throwing attribute that the fields below have.
        /// </summary>
        [DelegateToDevforceEntity]
        public Guid WorksheetRowId
        {
            get;
            set;
        }

        [DelegateToDevforceEntity]
        public Guid WorksheetHeaderId
        {
            get;
            set;
        }

        [DelegateToDevforceEntity]
        public int LineNumber
        {
            get;
            set;
        }

        /// <summary>
        /// From here on, each member also carries ThrowsWhenSettingCommittedModelOnNoOpChange
        /// alongside DelegateToDevforceEntity.
        /// </summary>
        [DelegateToDevforceEntity, ThrowsWhenSettingCommittedModelOnNoOpChange]
        public string OrderNumber
        {
            get;
            set;
        }

        [DelegateToDevforceEntity, ThrowsWhenSettingCommittedModelOnNoOpChange]
        public string ProductCode
        {
            get;
            set;
        }

        [DelegateToDevforceEntity, ThrowsWhenSettingCommittedModelOnNoOpChange]
        public string Sku
        {
            get;
            set;
        }

        [DelegateToDevforceEntity, ThrowsWhenSettingCommittedModelOnNoOpChange]
        public string DestinationCountry
        {
            get;
            set;
        }

        [DelegateToDevforceEntity, ThrowsWhenSettingCommittedModelOnNoOpChange]
        public string DispatchCountry
        {
            get;
            set;
        }

        [DelegateToDevforceEntity, ThrowsWhenSettingCommittedModelOnNoOpChange]
        public string OriginCountry
        {
            get;
            set;
        }

        [DelegateToDevforceEntity, ThrowsWhenSettingCommittedModelOnNoOpChange]
        public string GoodsDescription
        {
            get;
            set;
        }

        [DelegateToDevforceEntity, ThrowsWhenSettingCommittedModelOnNoOpChange]
        public string CommodityCode
        {
            get;
            set;
        }

        [DelegateToDevforceEntity, ThrowsWhenSettingCommittedModelOnNoOpChange]
        public decimal? ItemGrossMass
        {
            get;
            set;
        }

        [DelegateToDevforceEntity, ThrowsWhenSettingCommittedModelOnNoOpChange]
        public string PreferenceCode
        {
            get;
            set;
        }

        [DelegateToDevforceEntity, ThrowsWhenSettingCommittedModelOnNoOpChange]
        public string CustomsProcedureCode
        {
            get;
            set;
        }
        #endregion
    }
}
