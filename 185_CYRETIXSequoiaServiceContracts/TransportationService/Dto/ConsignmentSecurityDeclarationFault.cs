/*
 * Carries a list of validation error messages for a consignment security declaration and
 * implements the IValidationFault interface nested in the common ValidationHelper. The constructor
 * starts the list empty, and only data-contract attributes are applied.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Validation;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    public class ConsignmentSecurityDeclarationFault : CYRETIX.Sequoia.Common.Domain.Validation.ValidationHelper.IValidationFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }

        public ConsignmentSecurityDeclarationFault()
        {
            ValidationErrors = new List<String>();
        }
    }
}
