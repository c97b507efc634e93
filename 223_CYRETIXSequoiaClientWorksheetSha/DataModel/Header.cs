/*
 * Wraps a worksheet header entity for editing in a bound UI. It holds editable header fields, a
 * supplier whose short code is written through to the wrapped entity, and a BindingList of Row
 * wrappers that mirrors the entity's own row collection. RefreshModelFromWorksheet rebuilds the
 * row wrappers from the entity, and AddRow and RemoveRow keep both collections in step while
 * attaching or detaching the caller's change handler. Validation is delegated to the wrapped
 * entity, and its result is kept until IsValidated is set. GetPropertyError passes the first
 * matching error to the DevExpress error provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using DevExpress.XtraEditors.DXErrorProvider;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    public class Header : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged, IDXDataErrorInfo
    {
        private IWorksheetHeader m_RealHeader;
        /// <summary>
        /// Created once in the constructor and only cleared and refilled afterwards, so anything
        /// bound to WorksheetRows keeps the same list instance.
        /// </summary>
        private readonly BindingList<Row> m_WorksheetRows;
        private Supplier m_Supplier;

        public bool? IsValid { get; set; }
        public bool IsValidated { get; set; }

        public ISequoiaEntity WrappedEntity
        {
            get { return m_RealHeader; }
            // Assigning an entity that is not an IWorksheetHeader leaves the wrapped header null,
            // because of the `as` cast.
            set { m_RealHeader = value as IWorksheetHeader; }
        }

        public IList<IValidationError> ValidationErrors { get; set; }

        public bool IsDirty { get; set; }

        public Guid WorksheetHeaderId { get; set; }
        public Guid? WorksheetTranslatorId { get; set; }
        public string WorksheetType { get; set; }
        public string WorksheetReference { get; set; }
        public int WorksheetStatus { get; set; }

        public string InvoiceNumber { get; set; }
        public string PurchaseOrderNumber { get; set; }

        public DateTime? ShipmentDate { get; set; }
        public string ShipmentMaster { get; set; }
        public string ShipmentHouse { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? Finalised { get; set; }

        public string TransportIdentifier { get; set; }
        public string SourceDataLocation { get; set; }
        public string IncoTerm { get; set; }
        public string IncoTermLocation { get; set; }

        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        ////  -- Concurrency
        public int RowVersion { get; set; }

        /// <summary>
        /// Exposes the wrapper itself as a property.
        /// </summary>
        public Header Self
        {
            get { return this; }
        }

        public string CustomerShortCode { get; set; }
        public string CustomerName { get; set; }
        public string WarehouseIdentity { get; set; }
        public string WarehouseSite { get; set; }
        public bool IgnoreProductCatalogue { get; set; }
        public bool AutoPopulateDeclarationTaxlines { get; set; }
        public bool ApportionNetMassByValue { get; set; }

        public decimal? NetMass { get; set; }

        /// <summary>
        /// Gets or sets the Supplier for this instance
        /// </summary>
        public Supplier Supplier
        {
            get { return m_Supplier; }
            set
            {
                // Every assignment marks the wrapper dirty, including the one made by the
                // constructor, so a new Header starts with IsDirty true.
                m_Supplier = value;
                IsDirty = true;
                // A null supplier writes a null short code into the wrapped entity.
                m_RealHeader.SupplierShortCode = (value != null) ? value.ShortCode : null;
                RaisePropertyChanged(this.GetMemberName(x => x.Supplier));
            }
        }

        public IEnumerable<Row> WorksheetRows
        {
            get { return m_WorksheetRows; }
        }

        public IWorksheetHeader WorksheetHeader
        {
            get { return m_RealHeader; }
        }

        public Header(IWorksheetHeader realHeader)
        {
            m_RealHeader = realHeader;

            var shortCode = m_RealHeader.SupplierShortCode;

            // The supplier is rebuilt from the stored short code alone; no other supplier fields
            // are filled.
            Supplier = new Supplier { ShortCode = shortCode };

            m_WorksheetRows = new BindingList<Row>();
        }

        public void RefreshModelFromWorksheet(PropertyChangedEventHandler callback)
        {
            //--Copy our values to the database entity.
            new ValueInjecter().Inject(m_RealHeader, this);

            // Sets the short code on the existing Supplier object instead of going through the
            // property setter, so IsDirty is not touched and no PropertyChanged is raised.
            Supplier.ShortCode = m_RealHeader.SupplierShortCode;

            m_WorksheetRows.Clear();

            // Every entity row gets a fresh Row wrapper with the caller's handler attached.
            foreach (IWorksheetRow row in m_RealHeader.WorksheetRows)
            {
                m_WorksheetRows.Add(MakeRow(row, callback));
            }
        }

        private Row MakeRow(IWorksheetRow row, PropertyChangedEventHandler callback)
        {
            var newRow = new Row(row);
            newRow.Parent = this;

            // Removing before adding means the handler is attached at most once per call on the
            // same row.
            newRow.PropertyChanged -= callback;
            newRow.PropertyChanged += callback;
            return newRow;
        }

        /// <summary>
        /// Accepts only a Row that wraps an IWorksheetRow. It adds the row to whichever of the two
        /// lists lacks it, so a repeated call adds no duplicates. This overload attaches no change
        /// handler.
        /// </summary>
        public Row AddRow(Row rowToAdd)
        {
            if (rowToAdd == null)
                throw new InvalidOperationException("Cannot add a null row to the list");

            var wsRow = rowToAdd.WrappedEntity as IWorksheetRow;

            if (wsRow == null)
                throw new InvalidOperationException("Cannot add an empty row to the wrapper");

            if (!m_WorksheetRows.Contains(rowToAdd))
                m_WorksheetRows.Add(rowToAdd);

            if (!m_RealHeader.WorksheetRows.Contains(wsRow))
                m_RealHeader.WorksheetRows.Add(wsRow);

            return rowToAdd;
        }

        /// <summary>
        /// Wraps the entity row, sets its Parent, subscribes the callback, then adds it to both
        /// lists through the other overload.
        /// </summary>
        public Row AddRow(IWorksheetRow rowToAdd, PropertyChangedEventHandler callback)
        {
            if (rowToAdd == null)
                throw new InvalidOperationException("Cannot add a null row to the list");

            var wsRow = MakeRow(rowToAdd, callback);
            return AddRow(wsRow);
        }

        /// <summary>
        /// A null row, or one that wraps no IWorksheetRow, is ignored silently.
        /// </summary>
        public void RemoveRow(Row rowToRemove, PropertyChangedEventHandler callback)
        {
            if (rowToRemove == null)
                return;

            var wsRow = rowToRemove.WrappedEntity as IWorksheetRow;

            if (wsRow == null)
                return;

            RemoveRow(wsRow, callback);
        }

        public void RemoveRow(IWorksheetRow rowToRemove, PropertyChangedEventHandler callback)
        {
            if (rowToRemove == null)
                return;

            // Finds the wrapper by comparing its wrapped entity with the given row.
            var existing = m_WorksheetRows.FirstOrDefault(x => x.WrappedEntity == rowToRemove);

            if (existing != null)
            {
                existing.PropertyChanged -= callback;
                m_WorksheetRows.Remove(existing);
            }

            // Runs even when no wrapper matched, so an entity row that has no wrapper is still
            // removed from the header.
            m_RealHeader.WorksheetRows.Remove(rowToRemove);
        }

        /// <summary>
        /// While IsValidated is false, the errors are recomputed from the wrapped entity on every
        /// call and IsValid is true only for an empty list. Once IsValidated is true, the stored
        /// list is returned unchanged.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, System.ComponentModel.ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();
            }
            return ValidationErrors;
        }

        public void GetPropertyError(string propertyName, ErrorInfo info)
        {

            // Commit validation, run up to warning level, so both warnings and errors can be
            // returned.
            var valcontext = new ValidationContext { ValidationType = ValidationType.Commit, ValidationLevel = ValidationLevel.Warn, ValidationMode = ValidationMode.UpToSpecifiedLevel };
            // Keeps only the errors that name this property and orders them by ErrorType, so the
            // lowest-valued level is reported first.
            var errors = Validate(valcontext, null)
                .Where(x => x.ApplicablePropertyNames.Contains(propertyName))
                .OrderBy(x => x.ErrorType).ToList();

            if (errors.Any())
            {
                var firstError = errors.First();
                // A Warn level is shown as a warning; any other level is shown as critical.
                info.ErrorType = firstError.ErrorType == ValidationLevel.Warn ? ErrorType.Warning : ErrorType.Critical;
                info.ErrorText = firstError.ErrorMessage;
            }

        }

        public void GetError(ErrorInfo info)
        {

        }

        private void RaisePropertyChanged(string propertyName)
        {
            // Raises the event only when a handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
