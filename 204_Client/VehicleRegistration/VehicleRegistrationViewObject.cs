// Written for the build: the view object that VehicleRegistrationPresenter wraps a vehicle registration in and that no
// file held; written after DriverEditorViewObject, the driver editor's view object beside it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.Transportation.VehicleRegistration
{
    /// <summary>
    /// Exposes a vehicle registration's Registration and Description for binding. Each edit is
    /// written to the entity, marks the object dirty, clears the validated flag and raises
    /// PropertyChanged.
    /// </summary>
    public class VehicleRegistrationViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        private readonly IVehicleRegistration m_VehicleRegistration;

        public event PropertyChangedEventHandler PropertyChanged;

        public VehicleRegistrationViewObject(IVehicleRegistration vehicleRegistration)
        {
            m_VehicleRegistration = vehicleRegistration;
        }

        public IVehicleRegistration WrappedEntity
        {
            get { return m_VehicleRegistration; }
        }

        ISequoiaEntity ISequoiaEntityWrapper.WrappedEntity
        {
            get { return m_VehicleRegistration; }
        }

        /// <summary>
        /// IsValidated tells Validate whether the stored ValidationErrors can be returned as they
        /// are, and every setter resets it.
        /// </summary>
        public bool? IsValid { get; set; }
        public bool IsValidated { get; set; }
        public IList<IValidationError> ValidationErrors { get; set; }

        public string Registration
        {
            get { return m_VehicleRegistration.Registration; }
            set { SetValue(() => m_VehicleRegistration.Registration = value, "Registration"); }
        }

        public string Description
        {
            get { return m_VehicleRegistration.Description; }
            set { SetValue(() => m_VehicleRegistration.Description = value, "Description"); }
        }

        public bool IsDirty { get; set; }

        IList<IValidationError> ISequoiaEntityWrapper.Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            return Validate(context, uiContext);
        }

        /// <summary>Validates the wrapped entity once; the presenters hand in their view, which is told on its own thread when it is a control.</summary>
        public IList<IValidationError> Validate(ValidationContext context, object uiContext)
        {
            // The entity's validation runs only while IsValidated is false. Otherwise the stored
            // list is returned unchanged.
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                // True exactly when the entity reported no errors.
                IsValid = !ValidationErrors.Any();

                // The interface overload passes its ISynchronizeInvoke here. When the object given
                // implements it, the IsValid notification goes through SafeInvokeAsync instead of
                // being raised directly on the calling thread.
                var synchronizeInvoke = uiContext as ISynchronizeInvoke;
                if (PropertyChanged != null)
                {
                    if (synchronizeInvoke != null)
                        synchronizeInvoke.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs("IsValid")));
                    else
                        PropertyChanged(this, new PropertyChangedEventArgs("IsValid"));
                }
            }

            return ValidationErrors;
        }

        /// <summary>
        /// The steps run in a fixed order: write to the entity, then mark dirty and stale, then
        /// notify. A handler reacting to, say, a Registration change therefore already sees IsDirty
        /// true and IsValidated false.
        /// </summary>
        private void SetValue(System.Action set, string propertyName)
        {
            set();
            IsDirty = true;
            IsValidated = false;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
