/*
 * Saves a CDS declaration through the CDS service client and turns the service's typed faults into
 * the worksheet service's own fault contracts, so callers see only worksheet fault types. Any
 * other exception is logged with the declaration's local reference number and rethrown unchanged.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CdsContracts = CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using WorksheetContracts = CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.CdsWorksheetService
{
    public class CdsWorksheetGetDeclarationInformation
    {
        /// <summary>
        /// Created once for the class, keyed by reflection to the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Despite its name, the result comes from saving the declaration through the client.
        /// </summary>
        public static CdsSaveDeclarationResultInformation GetDeclarationInformation(ICdsDeclaration declarationToSave,
                                                                                    ICdsDeclarationServiceClient serviceClient)
        {
            try
            {
                return serviceClient.SaveDeclaration(declarationToSave);
            }
            catch (FaultException<CdsContracts.CdsDeclarationValidationFault> fe)
            {
                // The validation errors are copied from the service fault's detail, so the caller
                // still sees each failing rule.
                throw new FaultException<WorksheetContracts.CdsDeclarationValidationFault>(
                    new WorksheetContracts.CdsDeclarationValidationFault
                        {
                            ValidationErrors = fe.Detail.ValidationErrors
                        }, new FaultReason("CDS Declaration is Invalid"));
            }
            catch (FaultException<CdsContracts.CdsDeclarationUpdateConflictFault>)
            {
                // This fault and the next carry no detail over from the source fault; only the
                // fault type and a fixed reason reach the caller.
                throw new FaultException<WorksheetContracts.CdsDeclarationUpdateConflictFault>(new WorksheetContracts.CdsDeclarationUpdateConflictFault(), new FaultReason("Current row version is greater"));
            }
            catch (FaultException<CdsContracts.DeclarationUcrAndPartCombinationAlreadyUsedFault>)
            {
                throw new FaultException<WorksheetContracts.DeclarationUcrAndPartCombinationAlreadyUsedFault>(new WorksheetContracts.DeclarationUcrAndPartCombinationAlreadyUsedFault(), new FaultReason("The DUCR and DUCR part number combination have have already been used"));
            }
            catch (FaultException<CdsContracts.UnableToLinkCdsDeclarationToAgentInventoryFault> ex)
            {
                // Like the validation fault, this one keeps the service's validation errors.
                throw new FaultException<WorksheetContracts.UnableToLinkCdsDeclarationToAgentInventoryFault>(
                    new WorksheetContracts.UnableToLinkCdsDeclarationToAgentInventoryFault
                    {
                        ValidationErrors = ex.Detail.ValidationErrors
                    }, new FaultReason("This CDS declaration cannot be linked to an Agent Inventory because the Agent Inventory is already associated to another declaration"));
            }
            catch (Exception ex)
            {
                // Faults rethrown by the catches above are not caught here, so only untranslated
                // exceptions are logged. This catch must stay last because C# rejects a general
                // catch placed before more specific ones.
                Logger.Error(x => x.Message(String.Format("An unexpected exception occured when attempting to save a CDS declaration with {0}", declarationToSave.LocalReferenceNumber)).Exception(ex));
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
    }
}
