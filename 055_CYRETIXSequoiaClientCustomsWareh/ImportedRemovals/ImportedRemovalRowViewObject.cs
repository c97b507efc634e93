/*
 * Wraps one imported removal row so it can be shown, edited and checked in the user interface. The
 * row's editable fields are checked against mandatory rules and against records from the lookup
 * service. The result, held in IsValid, picks the row's error icon and can move its state between
 * Created and CreatedWithErrors, writing the new state id back to the wrapped entity. Each state
 * id is mapped to display text, an editable flag and an icon, and every change is announced
 * through PropertyChanged. The constructor validates once right away; after that, Validate runs
 * the checks again only while IsValidated and SuspendValidation are both false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ImportedRemovals
{
    /// <summary>
    /// Only StateId, ItemNumber, IsOnHold and ProcessingErrorText read and write through the
    /// wrapped IExternalRemovalRow. The fields from StockRemovalReference to SaleInWarehouseValue
    /// live only in this object's own fields and start as null.
    /// </summary>
    public class ImportedRemovalRowViewObject : IHasDirtyData, ISequoiaEntityWrapper, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The state ids are compared against StateId after Guid.Parse at each use. The state names
        /// used in the comments below come from these constant names.
        /// </summary>
        private const string CreatedStateId = "27DBF2EF-5C8C-4760-A41D-483E11A7D0F9";
        private const string CreatedWithErrorsStateId = "54389F2E-7215-4A66-A3AC-EFA6215EC26C";
        private const string ProcessedStateId = "2FD5A1A3-5AFE-4088-B33C-959F283E98E3";
        private const string ProcessedWithErrorsStateId = "256F4718-488E-437E-A80F-C0D2CF02384D";
        private const string ProcessingStateId = "9EA69E48-325F-4736-9EC7-207A72474FA5";
        private const string DeletedStateId = "9720DC36-C269-440A-B088-123ACAF6A857";

        private readonly IExternalRemovalRow m_WrappedEntity;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private string m_StateDisplayValue;
        private System.Drawing.Image m_HoldStateImage;
        private System.Drawing.Image m_StateImage;
        /// <summary>
        /// Null until the first DoValidation run. The constructor always runs that, so this holds
        /// true or false once construction ends. UpdateStateImage and UpdateStatus treat null the
        /// same as false.
        /// </summary>
        private bool? m_IsValid;

        #region Implementation of ISequoiaEntityWrapper

        public ISequoiaEntity WrappedEntity { get { return m_WrappedEntity; } }

        #endregion

        #region Implementation of INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Implementation of IHasDirtyData

        private bool isDirty;

        public bool IsDirty
        {
            get { return isDirty; }
            set
            {
                // Skipping an unchanged value keeps listeners from getting notices for writes that
                // change nothing.
                if (isDirty == value) return;
                isDirty = value;
                RaisePropertyChanged("IsDirty");
            }
        }

        #endregion

        #region Validation

        public bool? IsValid
        {
            get { return m_IsValid; }
            set
            {
                if (IsValid == value)
                {
                    return;
                }

                // The order matters here. The icon is refreshed first, then UpdateStatus may
                // rewrite StateId, which raises StateId and IsEditable, and only then is IsValid
                // itself announced. So a listener that reacts to IsValid already sees the final
                // state.
                m_IsValid = value;
                UpdateStateImage();
                UpdateStatus();
                RaisePropertyChanged("IsValid");
            }
        }

        private bool isValidated;

        public bool IsValidated
        {
            get { return isValidated; }
            set
            {
                if (isValidated == value)
                {
                    return;
                }

                isValidated = value;
                RaisePropertyChanged("IsValidated");
            }
        }

        private IList<IValidationError> validationErrors;

        public IList<IValidationError> ValidationErrors
        {
            get { return validationErrors; }
            set
            {
                // This is a reference check, so assigning a different list with the same errors
                // still raises a notice.
                if (ReferenceEquals(validationErrors, value))
                {
                    return;
                }

                validationErrors = value;
                RaisePropertyChanged("ValidationErrors");
            }
        }

        /// <summary>
        /// Returns the current error list. The rules run again only when IsValidated is false and
        /// SuspendValidation is false; otherwise the list from the last DoValidation run comes back
        /// unchanged.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, System.ComponentModel.ISynchronizeInvoke uiContext)
        {
            if (!IsValidated && !SuspendValidation)
            {
                DoValidation();
                // The IsValid notice is raised here even if the IsValid setter already raised it,
                // so listeners hear about every run. When a uiContext is given, the event is
                // passed to it through SafeInvokeAsync instead of being raised on the calling
                // thread.
                if (PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("IsValid")));
                    }
                    else
                    {
                        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("IsValid"));
                    }
                }
            }

            return ValidationErrors;
        }

        private void DoValidation()
        {
            // Rows in the Deleted or Processed state skip every rule and get an empty list, so
            // they count as valid. Every other state, including ProcessedWithErrors and
            // Processing, runs the full rule set. ToList drains the lazy iterator once, so each
            // lookup runs once per call.
            ValidationErrors = new[] { Guid.Parse(DeletedStateId), Guid.Parse(ProcessedStateId) }.Contains(StateId) ? new List<IValidationError>() : GetValidationErrors().ToList();
            // Setting IsValid here triggers the icon update and the state swap. For example, a
            // Created row with an empty ProductCode gets one error, IsValid becomes false, and
            // UpdateStatus moves it to CreatedWithErrors.
            IsValid = !ValidationErrors.Any();
        }

        /// <summary>
        /// Yields at most one error per check, in a fixed order: product code, removal date, CPC,
        /// quantity, destination, customer, then currency and value. A row can therefore report up
        /// to seven errors. The CPC, destination, customer and currency checks each query the
        /// lookup service.
        /// </summary>
        private IEnumerable<IValidationError> GetValidationErrors()
        {
            IValidationError error = ValidateProductCode();
            if (error != null)
            {
                yield return error;
            }

            error = ValidateRemovalDate();
            if (error != null)
            {
                yield return error;
            }

            error = ValidateCpc();
            if (error != null)
            {
                yield return error;
            }

            error = ValidateRemovalQuantity();
            if (error != null)
            {
                yield return error;
            }

            error = ValidateDestination();
            if (error != null)
            {
                yield return error;
            }

            error = ValidateCustomer();
            if (error != null)
            {
                yield return error;
            }

            error = ValidateWarehouseCurrencyAndValue();
            if (error != null)
            {
                yield return error;
            }
        }

        private IValidationError ValidateProductCode()
        {
            return string.IsNullOrEmpty(ProductCode)
                       ? new ValidationError(ValidationLevel.Error, Resources.ImportedRemovalRowProductCodeMandatoryErrorMessage, "productCodeMandatoryRule")
                       : null;
        }

        private IValidationError ValidateRemovalDate()
        {
            return RemovalDate.HasValue
                       ? null
                       : new ValidationError(ValidationLevel.Error, Resources.ImportedRemovalRowRemovalDateMandatoryErrorMessage, "removalDateMandatoryRule");
        }

        /// <summary>
        /// Fails in three ways, each with its own rule name. The code may be empty, no CPC record
        /// may match it, or the matching record may have IsOutOfWarehouse false. A code is accepted
        /// only when a matching record is flagged out of warehouse.
        /// </summary>
        private IValidationError ValidateCpc()
        {
            if (string.IsNullOrEmpty(RemovalCpcCode))
            {
                return new ValidationError(ValidationLevel.Error, Resources.ImportedRemovalRowCpcCodeMandatoryErrorMessage, "cpcMandatoryRule");
            }
            else
            {
                // The lookup service takes a filter string, so the code is placed inside quotes
                // after EscapeFilterValue doubles any single quote.
                ICpcCodeLookup lookup = m_LookupService.GetSingleLookup<ICpcCodeLookup>(string.Format("Code = '{0}'", EscapeFilterValue(RemovalCpcCode)));

                if (lookup == null)
                {
                    return new ValidationError(ValidationLevel.Error, Resources.ImportedRemovalRowCpcCodeInvalidMandatoryErrorMessage, "cpcInvalidRule");
                }
                else
                {
                    if (!lookup.IsOutOfWarehouse)
                    {
                        return new ValidationError(ValidationLevel.Error, Resources.ImportedRemovalRowCpcCodeNotOutOfWarehouseMandatoryErrorMessage, "cpcMustBeOutofWarehouseRule");
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }
        
        private IValidationError ValidateRemovalQuantity()
        {
            // A null quantity fails, and so does a zero or negative one. For example, 0 fails and
            // 0.5 passes.
            return RemovalQuantity.HasValue && RemovalQuantity.Value > 0
                       ? null 
                       : new ValidationError(ValidationLevel.Error, Resources.ImportedRemovalRowQuantityMustBeGreaterThanZeroErrorMessage, "removalQuantityRule");
        }

        private IValidationError ValidateDestination()
        {
            if (string.IsNullOrEmpty(DestinationCountryCode))
            {
                return new ValidationError(ValidationLevel.Error, Resources.ImportedRemovalRowDestinationMandatoryErrorMessage, "destinationMandatoryRule");
            }

            // Only the lookup value is trimmed, so " FR " is looked up as FR. The emptiness test
            // above uses the untrimmed value.
            ICountryLookup lookup = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", EscapeFilterValue(DestinationCountryCode.Trim())));
            
            return lookup == null ? new ValidationError(ValidationLevel.Error, Resources.ImportedRemovalRowDestinationInvalidErrorMessage, "destinationInvalidRule") : null;
        }

        private IValidationError ValidateCustomer()
        {
            if (string.IsNullOrEmpty(RemovalCustomerShortCode))
            {
                return new ValidationError(ValidationLevel.Error, Resources.ImportedRemovalRowCustomerMandatoryErrorMessage, "customerMandatoryRule");
            }

            // Unlike the destination, the short code is looked up exactly as entered, with no
            // trimming.
            IAccountLookup lookup = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("ShortCode = '{0}'", EscapeFilterValue(RemovalCustomerShortCode)));
            return lookup == null ? new ValidationError(ValidationLevel.Error, Resources.ImportedRemovalRowCustomerInvalidErrorMessage, "customerInvalidRule") : null;
        }

        /// <summary>
        /// Both fields blank passes. A value with no currency fails with currencyIsMandatoryRule. A
        /// currency that is not three letters, or that has no matching currency record, fails with
        /// currencyCodeInvalidRule. A known currency then needs a value above zero. For example,
        /// EUR with a value of 0 fails with saleInWarehouseValueRule.
        /// </summary>
        private IValidationError ValidateWarehouseCurrencyAndValue()
        {
            if (string.IsNullOrEmpty(SaleInWarehouseCurrencyCode))
            {
                if (SaleInWarehouseValue.HasValue)
                {
                    return new ValidationError(ValidationLevel.Error, Resources.ImportedRemovalRowCurrencyCodeMandatoryErrorMessage, "currencyIsMandatoryRule");
                }
            }
            else
            {
                // Allows exactly three ASCII letters, in either case. For example, usd passes this
                // test, while US1 and EURO fail.
                var isoCode = new Regex(@"^[A-Za-z]{3}$");
                if (!isoCode.Match(SaleInWarehouseCurrencyCode).Success)
                {
                    return new ValidationError(ValidationLevel.Error, Resources.ImportedRemovalRowCurrencyCodeInvalidErrorMessage, "currencyCodeInvalidRule");
                }

                // Only three letters can reach this point because of the regex above, so the
                // quoted filter value cannot contain a single quote.
                ICurrencyLookup lookup = m_LookupService.GetSingleLookup<ICurrencyLookup>(string.Format("Code = '{0}'", SaleInWarehouseCurrencyCode));
                if (lookup == null)
                {
                    return new ValidationError(ValidationLevel.Error, Resources.ImportedRemovalRowCurrencyCodeInvalidErrorMessage, "currencyCodeInvalidRule");
                }
                else
                {
                    // The value is checked only after the currency is found to be valid. An
                    // invalid currency reports that error alone, even if the value is also
                    // missing.
                    if (!SaleInWarehouseValue.HasValue || SaleInWarehouseValue.Value <= 0)
                    {
                        return new ValidationError(ValidationLevel.Error, Resources.ImportedRemovalRowSaleInWarehouseValueMustBeSetErrorMessage, "saleInWarehouseValueRule");
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Doubles each single quote so the value stays one quoted literal inside the filter. For
        /// example, O'Neil becomes O''Neil. Null passes through as null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

        #region Properties

        public Guid StateId
        {
            get { return m_WrappedEntity.StateId; }
            set
            {
                // Writes go straight to the wrapped entity. The display text and icon are
                // refreshed, and IsEditable is announced too because it is worked out from
                // StateId.
                if (StateId == value)
                {
                    return;
                }

                m_WrappedEntity.StateId = value;
                UpdateStateDisplayValue();
                UpdateStateImage();
                RaisePropertyChanged("StateId");
                RaisePropertyChanged("IsEditable");
            }
        }

        public bool IsEditable
        {
            get
            {
                // Processed, Deleted and Processing rows are read-only. Created,
                // CreatedWithErrors, ProcessedWithErrors and any id not listed here count as
                // editable.
                var readOnlyStates = new[]
                                         {
                                             Guid.Parse(ProcessedStateId),
                                             Guid.Parse(DeletedStateId),
                                             Guid.Parse(ProcessingStateId)
                                         };

                // Return whether this entity is editable...
                return !(readOnlyStates.Contains(this.StateId));
            }
        }

        public string StateDisplayValue
        {
            // Set only by UpdateStateDisplayValue. A state id that matches none of the six
            // constants leaves the previous text in place.
            get { return m_StateDisplayValue; }
            set
            {
                if (string.Equals(m_StateDisplayValue, value))
                {
                    return;
                }

                m_StateDisplayValue = value;
                RaisePropertyChanged("StateDisplayValue");
            }
        }

        /// <summary>
        /// Read-only and taken from the wrapped entity each time it is read.
        /// </summary>
        public int ItemNumber { get { return m_WrappedEntity.ItemNumber; } }


        [Enforced]
        public System.Drawing.Image StateImage
        {
            get { return m_StateImage; }
            set
            {
                // Images are compared by reference. UpdateStateImage creates a new 1x1 bitmap on
                // each call, so for a valid row this setter always raises StateImage.
                if (m_StateImage == value) return;
                m_StateImage = value;
                RaisePropertyChanged("StateImage");
            }
        }

        #region Core Entity Properties

        private string stockRemovalReference;

        [StringLengthValidator(Min = 0, Max = 255, Description = "Stock Removal Reference", Order = 3000)]
        public string StockRemovalReference
        {
            get { return stockRemovalReference; }
            set
            {
                if (string.Equals(stockRemovalReference, value)) return;
                stockRemovalReference = value;
                RaisePropertyChanged("StockRemovalReference");
            }
        }

        private string productCode;

        [StringLengthValidator(Min = 0, Max = 100, Description = "Product Code", Order = 3010)]
        public string ProductCode
        {
            get { return productCode; }
            set
            {
                if (string.Equals(productCode, value)) return;
                productCode = value;
                RaisePropertyChanged("ProductCode");
            }
        }

        private string serialNumber;

        [StringLengthValidator(Min = 0, Max = 100, Description = "Serial Number", Order = 3020)]
        public string SerialNumber
        {
            get { return serialNumber; }
            set
            {
                if (string.Equals(serialNumber, value)) return;
                serialNumber = value;
                RaisePropertyChanged("SerialNumber");
            }
        }

        private string invoiceNumber;

        [StringLengthValidator(Min = 0, Max = 100, Description = "Invoice Number", Order = 3030)]
        public string InvoiceNumber
        {
            get { return invoiceNumber; }
            set
            {
                if (string.Equals(invoiceNumber, value)) return;
                invoiceNumber = value;
                RaisePropertyChanged("InvoiceNumber");
            }
        }

        private DateTime? removalDate;

        [Required(true)]
        [DateTypeValidator(DateTimeKind.Local, Description = "Removal Date", Order = 3040)]
        public DateTime? RemovalDate
        {
            get { return removalDate; }
            set
            {
                if (Nullable.Equals(removalDate, value)) return;
                removalDate = value;
                RaisePropertyChanged("RemovalDate");
            }
        }

        private string removalCpcCode;

        [Required(true)]
        [ExternalCpc(Description = "Removal CPC Code", Order = 3050)]
        public string RemovalCpcCode
        {
            get { return removalCpcCode; }
            set
            {
                if (string.Equals(removalCpcCode, value)) return;
                removalCpcCode = value;
                RaisePropertyChanged("RemovalCpcCode");
            }
        }

        private decimal? removalQuantity;

        /// <summary>
        /// The attribute sets a lower bound of zero that zero itself does not meet, and no upper
        /// bound. ValidateRemovalQuantity applies the same greater-than-zero rule.
        /// </summary>
        [RangeValidator(typeof(decimal), RangeBoundaryType.Exclusive, "0", RangeBoundaryType.Ignore, "", Description="Removal Quantity", Order = 3060)]
        public decimal? RemovalQuantity
        {
            get { return removalQuantity; }
            set
            {
                if (Nullable.Equals(removalQuantity, value)) return;
                removalQuantity = value;
                RaisePropertyChanged("RemovalQuantity");
            }
        }

        private string destinationCountryCode;

        [StringLengthValidator(Min = 0, Max = 2, Description = "Destination Country Code", Order = 3070)]
        public string DestinationCountryCode
        {
            get { return destinationCountryCode; }
            set
            {
                if (string.Equals(destinationCountryCode, value)) return;
                destinationCountryCode = value;
                RaisePropertyChanged("DestinationCountryCode");
            }
        }

        private string removalCustomerShortCode;

        [Required(true)]
        [StringLengthValidator(Min = 0, Max = 255, Description = "Removal Customer Short Code", Order = 3080)]
        public string RemovalCustomerShortCode
        {
            get { return removalCustomerShortCode; }
            set
            {
                if (string.Equals(removalCustomerShortCode, value)) return;
                removalCustomerShortCode = value;
                RaisePropertyChanged("RemovalCustomerShortCode");
            }
        }

        private string saleInWarehouseCurrencyCode;

        /// <summary>
        /// A length of exactly three matches the three-letter pattern that
        /// ValidateWarehouseCurrencyAndValue uses.
        /// </summary>
        [StringLengthValidator(Min = 3, Max = 3, Description = "Sale In Warehouse Currency Code", Order = 3090)]
        public string SaleInWarehouseCurrencyCode
        {
            get { return saleInWarehouseCurrencyCode; }
            set
            {
                if (string.Equals(saleInWarehouseCurrencyCode, value)) return;
                saleInWarehouseCurrencyCode = value;
                RaisePropertyChanged("SaleInWarehouseCurrencyCode");
            }
        }

        private decimal? saleInWarehouseValue;

        /// <summary>
        /// The attribute sets the same exclusive zero lower bound as RemovalQuantity. In code,
        /// ValidateWarehouseCurrencyAndValue applies the greater-than-zero rule only when a known
        /// currency is present.
        /// </summary>
        [RangeValidator(typeof(decimal), RangeBoundaryType.Exclusive, "0", RangeBoundaryType.Ignore, "", Description = "Sale In Warehouse Value", Order = 3100)]
        public decimal? SaleInWarehouseValue
        {
            get { return saleInWarehouseValue; }
            set
            {
                if (Nullable.Equals(saleInWarehouseValue, value)) return;
                saleInWarehouseValue = value;
                RaisePropertyChanged("SaleInWarehouseValue");
            }
        }

        [Enforced]
        public bool IsOnHold
        {
            // Stored on the wrapped entity. Each change swaps the hold icon before IsOnHold is
            // announced.
            get { return m_WrappedEntity.IsOnHold; }
            set
            {
                if (IsOnHold == value)
                {
                    return;
                }
                m_WrappedEntity.IsOnHold = value;
                UpdateHoldStatusImage();
                RaisePropertyChanged("IsOnHold");
            }
        }

        [Enforced]
        public System.Drawing.Image HoldStateImage
        {
            get { return m_HoldStateImage; }
            set
            {
                if (m_HoldStateImage == value)
                {
                    return;
                }
                m_HoldStateImage = value;
                RaisePropertyChanged("HoldStateImage");
            }
        }

        [StringLengthValidator(Min = 0, Max = 512, Description = "Processing Note")]
        public string ProcessingErrorText
        {
            // Read and written through the wrapped entity, so this text is not held in this
            // object.
            get { return m_WrappedEntity.ProcessingErrorText; }
            set
            {
                if (string.Equals(ProcessingErrorText, value)) return;
                m_WrappedEntity.ProcessingErrorText = value;
                RaisePropertyChanged("ProcessingErrorText");
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Checked only by Validate. The constructor calls DoValidation directly, so setting this
        /// flag never stops the first validation.
        /// </summary>
        public bool SuspendValidation
        {
            get { return suspendValidation; }
            set
            {
                if (suspendValidation == value) return;
                suspendValidation = value;
                RaisePropertyChanged("SuspendValidation");
            }
        }

        private bool suspendValidation;

        /// <summary>
        /// The steps run in a set order. ValidationErrors gets a list first, so it is not null
        /// before validation. The entity is stored before the updates that read StateId and
        /// IsOnHold. DoValidation runs last because it needs the lookup service. The first
        /// validation can already change the entity's StateId through UpdateStatus.
        /// </summary>
        public ImportedRemovalRowViewObject(IExternalRemovalRow removalRow, ISequoiaEntityLookupService lookupService)
        {
            ValidationErrors = new List<IValidationError>();
            m_WrappedEntity = removalRow;
            m_LookupService = lookupService;
            this.UpdateStateDisplayValue();
            this.UpdateHoldStatusImage();
	        UpdateStateImage();
            this.DoValidation();
            
        }

        #region Update UI State

        private void UpdateStateImage()
        {
            // Show error if row is not valid
            StateImage = IsValid.HasValue && IsValid.Value ? new System.Drawing.Bitmap(1, 1) : Resources.bullet_error;
        }

        private void UpdateHoldStatusImage()
        {
            // A row on hold shows the exclamation icon; any other row gets a fresh blank 1x1
            // bitmap.
            this.HoldStateImage = this.IsOnHold ? Resources.exclamation : new System.Drawing.Bitmap(1, 1);
        }

        private void UpdateStatus()
        {
            // A null IsValid counts as invalid here.
            bool isValid = this.IsValid.HasValue && this.IsValid.Value;

            if (isValid == false)
            {
                // Reset the state if we are presently in Processed with errors
                if (this.StateId.Equals(Guid.Parse(ProcessedWithErrorsStateId)))
                {
                    // Moving from ProcessedWithErrors straight to CreatedWithErrors returns at
                    // once. This skips the Created swap below, which would pick the same state
                    // anyway.
                    this.StateId = Guid.Parse(CreatedWithErrorsStateId);
                    return;
                }
            }

            // Change Created to Created with errors and vice versa
            if (new[] { Guid.Parse(CreatedStateId), Guid.Parse(CreatedWithErrorsStateId) }.Contains(this.StateId))
            {
                // This swap only ever moves between Created and CreatedWithErrors. A
                // ProcessedWithErrors row that becomes valid, and rows in every other state, keep
                // their state.
                this.StateId = isValid
                                   ? Guid.Parse(CreatedStateId)
                                   : Guid.Parse(CreatedWithErrorsStateId);
            }
        }

        private void UpdateStateDisplayValue()
        {
            // Maps each known state id to fixed English text. The checks run in order, and each
            // one parses its constant again.
            if (StateId == Guid.Parse(CreatedStateId))
            {
                StateDisplayValue = "Created";
            }
            else if (StateId == Guid.Parse(CreatedWithErrorsStateId))
            {
                StateDisplayValue = "Created with errors";
            }
            else if (StateId == Guid.Parse(ProcessedStateId))
            {
                StateDisplayValue = "Processed";
            }
            else if (StateId == Guid.Parse(ProcessedWithErrorsStateId))
            {
                StateDisplayValue = "Processed with errors";
            }
            else if (StateId == Guid.Parse(ProcessingStateId))
            {
                StateDisplayValue = "Processing";
            }
            else if (StateId == Guid.Parse(DeletedStateId))
            {
                StateDisplayValue = "Deleted";
            }
        }

        #endregion

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// Raises nothing when there are no subscribers. It is virtual, so a subclass can change
        /// how notices are raised.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
