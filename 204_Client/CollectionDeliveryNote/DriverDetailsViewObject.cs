/*
 * Wraps a driver detail summary so that a WinForms client can validate it and bind to the result.
 * Validate runs the wrapped entity's validation, stores the errors and validity, and raises
 * PropertyChanged for IsValid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Common;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Common.Winforms;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public class DriverDetailsViewObject : ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        public ISequoiaEntity WrappedEntity { get; set; }
        public bool? IsValid { get; set; }
        public bool IsValidated { get; set; }
        public IList<IValidationError> ValidationErrors { get; set; }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string DriverId { get; set; }

        public string ContactNumber { get; set; }

        public bool IsActive { get; set; }
        public string DefaultVehicle { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }


        public DriverDetailsViewObject(IDriverDetailSummary driverDetailSummary)
        {
            // Only the summary is stored; none of its values are copied into Id, Name or the other
            // properties.
            WrappedEntity = driverDetailSummary;


        }

        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            // When IsValidated is true, validation is skipped and the stored ValidationErrors are
            // returned, which is null if validation never ran.
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                // True exactly when the entity returned no errors.
                IsValid = !ValidationErrors.Any();

                // Nothing is raised without subscribers. With a uiContext, the event goes through
                // SafeInvokeAsync; otherwise it fires synchronously on the calling thread.
                if (PropertyChanged != null)
                    if (uiContext != null)
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    else
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
            }

            return ValidationErrors;
        }


        public event PropertyChangedEventHandler PropertyChanged;
    }
}
