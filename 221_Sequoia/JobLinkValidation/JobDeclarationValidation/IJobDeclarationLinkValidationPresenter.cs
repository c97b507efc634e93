/*
 * Defines a modal presenter that validates a job header's link to a declaration. It is overloaded
 * for three declaration forms: the business object Declaration, an ICdsDeclaration and a
 * SafetyAndSecurityDeclarationLocalDetail. Each overload returns a bool.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation
{
    public interface IJobDeclarationLinkValidationPresenter : IModalDialogPresenter
    {
        bool ValidateJobDeclarationLink(BusinessObjectModel.JobHeader jobHeader, BusinessObjectModel.Declaration declaration);

        bool ValidateJobDeclarationLink(BusinessObjectModel.JobHeader jobHeader, Common.Domain.Entities.Cds.ICdsDeclaration cdsDeclaration);

        bool ValidateJobDeclarationLink(BusinessObjectModel.JobHeader jobHeader, SafetyAndSecurityDeclarationLocalDetail safetyAndSecurityDeclaration);
    }
}
