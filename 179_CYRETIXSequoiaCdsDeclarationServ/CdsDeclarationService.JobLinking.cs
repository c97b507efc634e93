/*
 * Checks any existing job link before linking a CDS declaration to a job. It also validates a CRM
 * CFSP warehouse default at commit level and reports failures as a typed WCF fault. Both members
 * are private helpers called from other parts of this partial class.
 */
namespace CYRETIX.Sequoia.CdsDeclarationService
{
    using System;
    using System.Linq;
    using System.ServiceModel;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

    using CYRETIX.Common.Logging;

    public partial class CdsDeclarationService
    {
        private void LinkDeclarationToJob(IEntityIdentifier cdsDeclarationIdentifier, IEntityIdentifier parentIdentifier)
        {
            Logger.Debug(x => x.Message(string.Format("Linking CDS Declaration: [{0}] to JobHeader: [{1}]", cdsDeclarationIdentifier.Id, parentIdentifier)));

            // A null result means the declaration has no job yet; otherwise the identifier is the
            // job it is already linked to.
            var entityIdentifier = this.EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(cdsDeclarationIdentifier);

            // Three outcomes: with no current link it links to parentIdentifier; a link to the
            // same job ID does nothing; a link to any other job ID throws without changing
            // anything.
            if (entityIdentifier == null)
            {
                this.JobServiceClient.LinkCdsDeclarationToJob(cdsDeclarationIdentifier, parentIdentifier);
            }
            else if (entityIdentifier.Id != parentIdentifier.Id)
            {
                throw new InvalidOperationException("Cannot link Job to Cds Declaration. The Declaration is currently linked to a different Job");
            }
        }

        #region SaveCrmCfspWarehouseDefault

        private void ValidateCrmCfspWarehouseDefault(ICdsCrmCfspWarehouseDefault cdsCrmCfspWarehouseDefault)
        {
            // Rules are run for the commit scenario up to error level, so any error returned by
            // Validate makes the save fail.
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            var errors = cdsCrmCfspWarehouseDefault.Validate(context).ToList();
            // The errors are materialised once with ToList, so Any and the Select below work on
            // the same list; only the error messages reach the fault.
            if (errors.Any())
            {
                throw new FaultException<CdsCrmCfspWarehouseDefaultValidationFault>(
                    new CdsCrmCfspWarehouseDefaultValidationFault
                        {
                            ValidationErrors = errors.Select(x => x.ErrorMessage).ToList()
                        });
            }
        }
        #endregion SaveCrmCfspWarehouseDefault
    }
}
