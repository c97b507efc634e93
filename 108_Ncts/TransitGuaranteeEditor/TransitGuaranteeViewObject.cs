/*
 * Wraps an ITransitGuarantee for data binding: property setters write through to the entity, raise
 * PropertyChanged and mark the object dirty. The entity's amounts are mirrored into a BindingList
 * of child view objects, and changes in any child are forwarded to this object's listeners and
 * also mark it dirty. WrapEntity has to run before any property that reads from the entity is
 * used. Validation runs on demand against the wrapped entity and reports IsValid, raising the
 * notification on the UI thread when one is given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeEditor {
    public class TransitGuaranteeViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged{
        #region Private members
        private ITransitGuarantee m_WrappedEntity;
        private ProfileGuaranteeViewObject m_SelectedGuarantee;
        private String m_AssociatedProfile;
        #endregion

        #region Properties
        /// <summary>
        /// Set by every notification from OnPropertyChanged and by child changes. It is cleared by
        /// WrapEntity and by the presenter after a load or a save.
        /// </summary>
        public Boolean IsDirty { get; set; }

        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity WrappedEntity {
            get { return m_WrappedEntity; }
        }

        public String GuaranteeReference {
            get { return m_WrappedEntity.GuaranteeReference; }
            set {
                // Assigning an equal value returns early, so it neither notifies nor marks the
                // object dirty.
                if (value == m_WrappedEntity.GuaranteeReference) {
                    return;
                }
                m_WrappedEntity.GuaranteeReference = value;
                OnPropertyChanged(Utilities.GetMemberName<TransitGuaranteeViewObject>(x => x.GuaranteeReference));
            }
        }

        public DateTime ValidFrom {
            get { return m_WrappedEntity.ValidFrom; }
            set {
                if (value == m_WrappedEntity.ValidFrom) {
                    return;
                }
                m_WrappedEntity.ValidFrom = value;
                OnPropertyChanged(Utilities.GetMemberName<TransitGuaranteeAmountViewObject>(x => x.ValidFrom));
            }
        }

        public DateTime? ValidTo {
            get { return m_WrappedEntity.ValidTo; }
            set {
                if (value == m_WrappedEntity.ValidTo) {
                    return;
                }
                m_WrappedEntity.ValidTo = value;
                OnPropertyChanged(Utilities.GetMemberName<TransitGuaranteeAmountViewObject>(x => x.ValidTo));
            }
        }

        public Boolean AddGuaranteeToNctsDeclarations {
            get { return m_WrappedEntity.AddGuaranteeToNctsDeclaration; }
            set {
                if(value == m_WrappedEntity.AddGuaranteeToNctsDeclaration){
                    return;
                }
                m_WrappedEntity.AddGuaranteeToNctsDeclaration = value;
                OnPropertyChanged(Utilities.GetMemberName<TransitGuaranteeViewObject>(x => x.AddGuaranteeToNctsDeclarations));
            }
        }

        /// <summary>
        /// Not stored on the entity. Only SelectedGuarantee keeps it up to date.
        /// </summary>
        public String AssociatedProfile {
            get { return m_AssociatedProfile; }
            set {
                // Notifies and marks dirty without checking for an equal value.
                m_AssociatedProfile = value;
                OnPropertyChanged("AssociatedProfile");
            }
        }

        public IList<ProfileGuaranteeViewObject> AvailableGuaranteeReferences { get; set; }

        public ProfileGuaranteeViewObject SelectedGuarantee {
            get { return m_SelectedGuarantee; }
            set {
                m_SelectedGuarantee = value;
                // The reference is written straight to the entity, skipping the GuaranteeReference
                // setter, so no GuaranteeReference notification is raised. A null selection clears
                // the reference.
                m_WrappedEntity.GuaranteeReference = value != null ? value.GuaranteeReference : null;
                // Assigning through the AssociatedProfile property marks the object dirty, even
                // when the selection has not changed.
                AssociatedProfile = value != null ? value.AssociatedProfileDescription : null;
                OnPropertyChanged("SelectedGuarantee");
            }
        }

        public BindingList<TransitGuaranteeAmountViewObject> TransitGuaranteeAmounts { get; set; }

        public Boolean? IsValid { get; set; }

        public Boolean IsValidated { get; set; }

        public IList<IValidationError> ValidationErrors { get; set; }

        #endregion

        #region Public members

        #region Constructors
        public TransitGuaranteeViewObject(){
            TransitGuaranteeAmounts = new BindingList<TransitGuaranteeAmountViewObject>();
        }

        #endregion

        #region Validation
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext){
            // Once IsValidated is true, the stored ValidationErrors are returned without
            // validating again.
            if(!IsValidated){
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();

                // IsValid is raised directly rather than through OnPropertyChanged, so validation
                // does not mark the object dirty.
                if (PropertyChanged!=null){
                    if(uiContext!=null){
                        // When a UI context is given, the notification is marshalled onto it
                        // asynchronously.
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else{
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }                    
                }
            }
            return ValidationErrors;
        }
        #endregion
        

        #region Data Handling
        public void WrapEntity(ITransitGuarantee transitGuarantee){
            m_WrappedEntity = transitGuarantee;

            // The amounts have to be rebuilt before the notifications go out, so bound grids read
            // the new children.
            SetupTransitGuaranteeAmounts();
            UpdateAllProperties();
            // Must come last, because each notification raised by UpdateAllProperties sets IsDirty
            // to true.
            IsDirty = false;
        }

        private void SetupTransitGuaranteeAmounts(){
            // Clearing the same list instance, rather than replacing it, keeps existing grid
            // bindings attached.
            TransitGuaranteeAmounts.Clear();

            foreach (var amount in m_WrappedEntity.Amounts){
                var guaranteeAmount = new TransitGuaranteeAmountViewObject();

                guaranteeAmount.WrapEntity(amount);
                guaranteeAmount.PropertyChanged += OnGuaranteeAmountPropertyChanged;

                TransitGuaranteeAmounts.Add(guaranteeAmount);
            }
        }

        private void OnGuaranteeAmountPropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                // The child is passed as the sender, so listeners can tell an amount change from a
                // change to this object.
                PropertyChanged(sender, e);
            }

            IsDirty = true;
        }

        private void UpdateAllProperties(){
            // Every public instance property is announced, IsDirty and WrappedEntity included, so
            // bindings refresh after an entity swap.
            foreach (var property in GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)){
                OnPropertyChanged(property.Name);
            }
        }


        /// <summary>
        /// Any property change raised through this method counts as an edit.
        /// </summary>
        private void OnPropertyChanged(String propertyName){
            if (PropertyChanged != null){
                        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                    }

            IsDirty = true;
        }

        public void AddGuaranteeAmount(ITransitGuaranteeAmount guaranteeAmount){
            // The parent link and the start date are set before the amount is added to the
            // entity's collection.
            guaranteeAmount.Parent = WrappedEntity;

            guaranteeAmount.ValidFrom = DateTime.Now;
            m_WrappedEntity.Amounts.Add(guaranteeAmount);

            var newGuaranteeAmount = new TransitGuaranteeAmountViewObject();

            newGuaranteeAmount.WrapEntity(guaranteeAmount);
            newGuaranteeAmount.PropertyChanged += OnGuaranteeAmountPropertyChanged;

            TransitGuaranteeAmounts.Add(newGuaranteeAmount);
            // Forces the bound grid to refresh and show the new row.
            TransitGuaranteeAmounts.ResetBindings();

            IsDirty = true;
        }

        #endregion


        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #endregion
    }
}
