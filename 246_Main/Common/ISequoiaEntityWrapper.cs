namespace CYRETIX.Sequoia.Common.AopPatterns.Common
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

    /// <summary>
    /// Interface that is implemented by any object that will be used as a wrapper around a data object e.g. a Sequoia entity object.
    /// </summary>
    public interface ISequoiaEntityWrapper: INotifyPropertyChanged
    {
        /// <summary>
        /// The entity object being wrapped
        /// </summary>
        ISequoiaEntity WrappedEntity { get;}

        /// <summary>
        /// If the wrapped entity is valid this will return true, otherwise false or null if it hasnt been validated
        /// </summary>
        bool? IsValid { get; set; }

        /// <summary>
        /// Returns true is the object has been validated, or false of it hasnt
        /// </summary>
        bool IsValidated {get;set;}

        /// <summary>
        /// Contains a collection of validation errors that the object has raised.
        /// </summary>
        IList<IValidationError> ValidationErrors { get; set; }

        /// <summary>
        /// Method that is used to validate the wrapper object as per the passed in validation context.
        /// </summary>
        /// <param name="context">Validation context determining how to validate the wrapper object</param>
        IList<IValidationError> Validate(ValidationContext context, System.ComponentModel.ISynchronizeInvoke uiContext);
    }

}
