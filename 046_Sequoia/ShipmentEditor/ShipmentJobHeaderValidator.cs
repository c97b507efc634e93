/*
 * Checks that every job header returned from a dialog can be assigned to the shipment supplied at
 * construction. Failures from all headers are gathered, then shown together through the validation
 * dialog service.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public class ShipmentJobHeaderValidator : IValidateDialogOutput
    {
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly Shipment m_Shipment;

        public ShipmentJobHeaderValidator(IValidationDialogService validationDialogService, Shipment shipment)
        {
            m_ValidationDialogService = validationDialogService;
            m_Shipment = shipment;
        }

        public bool Validate(object resultToValidate)
        {
            var jobHeaders = resultToValidate as List<JobHeader>;
            // A null result, a result of another type or an empty list is accepted as valid.
            if (jobHeaders == null || jobHeaders.Count == 0) return true;
            var failedValidationResults = new List<IFailedValidationResult>();

            foreach (var jobHeader in jobHeaders)
            {
                failedValidationResults.AddRange(jobHeader.CanAssignShipment(m_Shipment));
            }
            if (failedValidationResults.Count == 0) return true;
            // The return of CheckAndNotify is ignored; any failure makes the result false.
            m_ValidationDialogService.CheckAndNotify(failedValidationResults);
            return false;
        }
    }
}
