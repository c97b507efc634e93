namespace CYRETIX.Sequoia.Common.AopPatterns.Aspects
{
    using System;
    using CYRETIX.Sequoia.Common.AopPatterns.Common;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using PostSharp.Aspects;
    using ValidationType = CYRETIX.Sequoia.Common.Domain.Validation.ValidationType;
    using ValidationLevel = CYRETIX.Sequoia.Common.Domain.Validation.ValidationLevel;
    using ValidationMode = CYRETIX.Sequoia.Common.Domain.Validation.ValidationMode;

    /// <summary>
    /// PostSharp advice that is used to set the property value in a Sequoia Entity Wrapper object as well as being set in the wrapped entity object.
    /// </summary>
    [Serializable]
    public class SequoiaEntityPropertyMapperAttribute : LocationInterceptionAspect
    {
        /// <summary>
        /// If the name of the property exposed on this wrapper is different from the one being wrapped then
        /// this property will hold the name of the wrapped object for reflecting and setting the values during runtime.
        /// </summary>
        public string WrappedPropertyName { get; set; }

        public override void OnSetValue(LocationInterceptionArgs args)
        {
            var wrapper = args.Instance as ISequoiaEntityWrapper;
            if(wrapper != null)
            {
                wrapper.WrappedEntity.GetType().GetProperty(GetPropertyName(args.LocationName)).SetValue(wrapper.WrappedEntity, args.Value, null);
                var validationContext = new ValidationContext
                {
                    ValidationType = ValidationType.Edit,
                    ValidationLevel = ValidationLevel.Error,
                    ValidationMode = ValidationMode.UpToSpecifiedLevel
                };

                // Mark the validated flag as false as we now want to validate the entity.
                wrapper.IsValidated = false;
                wrapper.Validate(validationContext, null);
                wrapper.IsValidated = true;
            }

            base.OnSetValue(args);

            if(wrapper != null)
            {
                ReflectivelyRaisePropertyChanged.Notify(wrapper, args.LocationName);
            }
        }

        public override void OnGetValue(LocationInterceptionArgs args)
        {
            var wrapper = args.Instance as ISequoiaEntityWrapper;
            if(wrapper != null)
            {
                var value = wrapper.WrappedEntity.GetType().GetProperty(GetPropertyName(args.LocationName)).GetValue(wrapper.WrappedEntity, null);
                args.Value = value;
                return;
            }

            base.OnGetValue(args);
        }

        private string GetPropertyName(string wrapperPropertyName)
        {
            if (string.IsNullOrEmpty(this.WrappedPropertyName))
            {
                this.WrappedPropertyName = wrapperPropertyName;
            }

            return this.WrappedPropertyName;
        }
    }
}
