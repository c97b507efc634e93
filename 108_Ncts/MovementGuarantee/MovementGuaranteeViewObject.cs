/*
 * Adapts a movement guarantee domain entity for UI data binding: it exposes entity fields and a
 * few view-only values as properties, raises PropertyChanged for them, and tracks a dirty flag.
 * Child guarantee items are wrapped in their own view objects, kept in a BindingList, and their
 * change events are forwarded through this object. WrapEntity must run before any entity-backed
 * property is read, because those getters dereference the wrapped entity without a null check.
 * Validate merges the entity's errors with every child item's errors and publishes the resulting
 * IsValid state.
 */
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Client.Ncts.MovementGuarantee
{
    public class MovementGuaranteeViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        private decimal m_AvailableGuaranteeReferenceAmount;
        private decimal m_TotalPotentialAmountForThisRecord;
        private IMovementGuarantee m_WrappedEntity;
        /// <summary>
        /// Status is held here rather than on the entity: WrapEntity seeds it from the entity's
        /// status description, and the setter does not write it back.
        /// </summary>
        private string m_Status;
        public ISequoiaEntity WrappedEntity => (ISequoiaEntity) m_WrappedEntity;

        /// <summary>
        /// Every OnPropertyChanged call sets this flag, including the full refresh in WrapEntity,
        /// so the object reads as dirty straight after wrapping.
        /// </summary>
        public bool IsDirty { get; set; }

        public bool? IsValid { get; set; }

        /// <summary>
        /// When true, Validate returns the cached ValidationErrors without recomputing them.
        /// Nothing in this class sets it, so the caller decides when a result is reused.
        /// </summary>
        public bool IsValidated { get; set; }

        public IList<IValidationError> ValidationErrors { get; set; }

        public string RecordId
        {
            get
            {
                return this.m_WrappedEntity.Reference;
            }
            set
            {
                this.m_WrappedEntity.Reference = value;
                this.OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<MovementGuaranteeViewObject>((System.Linq.Expressions.Expression<Func<MovementGuaranteeViewObject, object>>)(x => x.RecordId)));
            }
        }

        /// <summary>
        /// Returns null rather than throwing when the entity has no transit guarantee; the
        /// movement-based properties below follow the same pattern.
        /// </summary>
        public string GuaranteeReference => this.m_WrappedEntity.TransitGuarantee?.GuaranteeReference;

        public string Status
        {
            get
            {
                return this.m_Status;
            }
            set
            {
                this.m_Status = value;
                this.OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<MovementGuaranteeViewObject>((System.Linq.Expressions.Expression<Func<MovementGuaranteeViewObject, object>>)(x => x.Status)));
            }
        }

        public string MovementMrn => this.m_WrappedEntity.NctsMovement?.MovementReference;

        public DateTime? IntoTransitDate => this.m_WrappedEntity.NctsMovement?.IntoTransitDate;

        public DateTime? WriteOffDate => this.m_WrappedEntity.NctsMovement?.WriteOffDate;

        public string TransitStatus => this.m_WrappedEntity.NctsMovement?.NctsStatus;

        public decimal TotalGuaranteeReferenceAmount
        {
            get
            {
                if (this.m_WrappedEntity.TransitGuarantee == null)
                    return 0m;
                // Takes the amount of the first entry, in collection order, whose ValidFrom date
                // is on or before now and whose ValidTo is absent or not before today, and returns
                // 0 if none qualifies. For example, with today as the 10th, an entry valid from
                // the 1st with no end date qualifies, while one ending on the 9th is skipped.
                return this.m_WrappedEntity.TransitGuarantee.Amounts.Where<ITransitGuaranteeAmount>((Func<ITransitGuaranteeAmount, bool>)(x =>
                {
                    if (x.ValidFrom.Date <= System.DateTime.Now)
                        return !x.ValidTo.HasValue || x.ValidTo.Value.Date >= System.DateTime.Today;
                    return false;
                })).Select<ITransitGuaranteeAmount, Decimal>((Func<ITransitGuaranteeAmount, Decimal>)(x => x.Amount)).FirstOrDefault<Decimal>();
            }
        }

        public Decimal AvailableGuaranteeReferenceAmount
        {
            get
            {
                return this.m_AvailableGuaranteeReferenceAmount;
            }
            set
            {
                this.m_AvailableGuaranteeReferenceAmount = value;
                this.OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<MovementGuaranteeViewObject>((System.Linq.Expressions.Expression<Func<MovementGuaranteeViewObject, object>>)(x => x.AvailableGuaranteeReferenceAmount)));
            }
        }

        public Decimal TotalPotentialAmountForThisRecord
        {
            get
            {
                return this.m_TotalPotentialAmountForThisRecord;
            }
            set
            {
                this.m_TotalPotentialAmountForThisRecord = value;
                this.OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<MovementGuaranteeViewObject>((System.Linq.Expressions.Expression<Func<MovementGuaranteeViewObject, object>>)(x => x.TotalPotentialAmountForThisRecord)));
                // IsPotentialAmountGreaterThanAvailableAmount depends on this value, so it is
                // announced here as well. ActualAvailableGuaranteeReferenceAmount is a plain
                // auto-property that raises nothing, so this setter is the only place the flag is
                // re-announced.
                this.OnPropertyChanged("IsPotentialAmountGreaterThanAvailableAmount");
            }
        }

        /// <summary>
        /// Compares against ActualAvailableGuaranteeReferenceAmount, not
        /// AvailableGuaranteeReferenceAmount. A potential of 1500 against an actual 1000 gives
        /// true, and equal values give false.
        /// </summary>
        public bool IsPotentialAmountGreaterThanAvailableAmount => this.TotalPotentialAmountForThisRecord > this.ActualAvailableGuaranteeReferenceAmount;

        /// <summary>
        /// Items placed in a list assigned through this setter are not subscribed to
        /// OnItemPropertyChanged; only AddMovementGuaranteeItem subscribes.
        /// </summary>
        public BindingList<MovementGuaranteeItemViewObject> MovementGuaranteeItems { get; set; }

        public Decimal ActualAvailableGuaranteeReferenceAmount { get; set; }

        public bool AddGuaranteeToNctsDeclaration
        {
            get
            {
                return this.m_WrappedEntity.AddGuaranteeToNctsDeclaration;
            }
            set
            {
                this.m_WrappedEntity.AddGuaranteeToNctsDeclaration = value;
                this.OnPropertyChanged("AddGuaranteeToNctsDeclaration");
            }
        }

        public MovementGuaranteeViewObject()
        {
            this.MovementGuaranteeItems = new BindingList<MovementGuaranteeItemViewObject>();
        }

        public void WrapEntity(IMovementGuarantee movementGuarantee)
        {
            this.m_WrappedEntity = movementGuarantee;
            // The null-conditional gives a null Status when the entity has no status object.
            this.m_Status = movementGuarantee.MovementGuaranteeStatus?.Description;
            // Raises a change for every public property so that bound controls re-read all values
            // from the new entity.
            this.UpdateAllProperties();
        }

        public void AddMovementGuaranteeItem(IMovementGuaranteeItem movementGuaranteeItem)
        {
            var movementGuaranteeItemViewObject = new MovementGuaranteeItemViewObject();
            movementGuaranteeItemViewObject.WrapEntity(movementGuaranteeItem);
            // BindingList.Add raises ListChanged for the new row, and the subscription on the next
            // line makes later edits to the item mark this object dirty.
            this.MovementGuaranteeItems.Add(movementGuaranteeItemViewObject);
            movementGuaranteeItemViewObject.PropertyChanged += OnItemPropertyChanged;
            IsDirty = true;
        }

        public void RemoveMovementGuaranteeItem(MovementGuaranteeItemViewObject objectToRemove)
        {
            // A null argument is ignored; any other object is unsubscribed and marks this object
            // dirty, even when it was not in the list.
            if (objectToRemove == null)
                return;
            if (this.MovementGuaranteeItems.Contains(objectToRemove))
                this.MovementGuaranteeItems.Remove(objectToRemove);
            objectToRemove.PropertyChanged -= this.OnItemPropertyChanged;
            IsDirty = true;
        }

        public void ClearMovementGuaranteeItems()
        {
            // Each item is unsubscribed before Clear, so a discarded item can no longer raise
            // events through this object. Unlike the remove path, clearing leaves IsDirty
            // unchanged.
            foreach (var guaranteeItemViewObject in this.MovementGuaranteeItems)
            {
                MovementGuaranteeItemViewObject guaranteeItem = guaranteeItemViewObject;
                guaranteeItem.PropertyChanged -= new PropertyChangedEventHandler(this.OnItemPropertyChanged);
            }
            this.MovementGuaranteeItems.Clear();
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The item itself is passed as sender, so listeners must check the sender to tell item
            // changes apart from changes to this object's own properties.
            this.PropertyChanged?.Invoke(sender, e);
            IsDirty = true;
        }

        private void UpdateAllProperties()
        {
            // Reflection covers every public instance property, including IsDirty, WrappedEntity
            // and the item list, so listeners receive a notification for each name.
            foreach (PropertyInfo property in (IEnumerable<PropertyInfo>)this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                this.OnPropertyChanged(property.Name);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke((object)this, new PropertyChangedEventArgs(propertyName));
            IsDirty = true;
        }

        public System.Collections.Generic.IList<CYRETIX.Sequoia.Common.Domain.Validation.IValidationError> Validate(ValidationContext context, System.ComponentModel.ISynchronizeInvoke uiContext)
        {
            if (IsValidated)
                return ValidationErrors;
            // ToList produces a mutable list, which lets the item errors below be appended to it.
            ValidationErrors = this.WrappedEntity.Validate((IValidationContext)context).ToList();
            foreach (var businessObject in MovementGuaranteeItems)
                foreach (var error in businessObject.Validate(context, uiContext))
                    ValidationErrors.Add(error);
            // IsValid becomes true only when neither the entity nor any item reported an error.
            this.IsValid = new System.Nullable<bool>(!this.ValidationErrors.Any<IValidationError>());
            // With no subscribers there is no one to notify, and invoking the delegate directly
            // would throw.
            if (this.PropertyChanged == null)
                return ValidationErrors;
            // With a UI context, the IsValid notification is posted asynchronously through it, so
            // it may arrive after this method returns; without one, it is raised on the calling
            // thread. Neither path goes through OnPropertyChanged, so validating does not mark the
            // object dirty.
            if (uiContext != null)
                uiContext.SafeInvokeAsync<ISynchronizeInvoke>((Action<ISynchronizeInvoke>) (x => this.PropertyChanged((object) this, new PropertyChangedEventArgs(ExtentionMethods.GetMemberName<MovementGuaranteeViewObject, bool?>(this, (System.Linq.Expressions.Expression<Func<MovementGuaranteeViewObject, bool?>>) (y => y.IsValid))))));
            else
                this.PropertyChanged((object) this, new PropertyChangedEventArgs(ExtentionMethods.GetMemberName<MovementGuaranteeViewObject, bool?>(this, (System.Linq.Expressions.Expression<Func<MovementGuaranteeViewObject, bool?>>) (x => x.IsValid))));
            return ValidationErrors;
        }
    }
}
