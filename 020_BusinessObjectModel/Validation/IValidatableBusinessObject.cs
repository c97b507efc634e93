/*
 * Defines a business object that validates itself, with or without a FailedValidationType filter,
 * and returns failed results. It raises BusinessObjectModified with a sender and property-change
 * arguments. It also offers a setup step for validation and exposes its cached entities as a
 * FensaFen EntitySet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.Validation
{
    public interface IValidatableBusinessObject
    {
        void SetupForValidation();
        event Action<object, PropertyChangedEventArgs> BusinessObjectModified;
        IEnumerable<IFailedValidationResult> ValidateThis();
        IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType);
        EntitySet GetAllCachedEntities();
    }
}
