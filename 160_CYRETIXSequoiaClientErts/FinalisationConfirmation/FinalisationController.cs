/*
 * Finalises or unfinalises an inventory record through the QUANEBEX service after local checks and
 * a notes dialog. FinaliseConsignment runs CheckRecordCanBeUpdated and shows any failures through
 * the validation dialog service. It then asks the presenter for notes, with the direction set by
 * whether Finalised has a value, and calls UpdateRecord. UpdateRecord picks the matching service
 * call and turns a service validation fault into dialog messages. GetInventoryIdentifier builds
 * the readable record key used in error text.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;

namespace CYRETIX.Sequoia.Client.Erts.FinalisationConfirmation
{
    public class FinalisationController : IFinalisationController
    {
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IFinalisationConfirmationPresenter m_FinalisationConfirmationPresenter;
        private readonly IQuanebexServiceClient m_QuanebexServiceClient;

        public FinalisationController(IServiceClientFactory serviceClientFactory, IValidationDialogService validationDialogService, IFinalisationConfirmationPresenter finalisationConfirmationPresenter)
        {
            m_ValidationDialogService = validationDialogService;
            m_FinalisationConfirmationPresenter = finalisationConfirmationPresenter;

            // The service client is obtained once and reused for every update this controller
            // makes.
            m_QuanebexServiceClient = serviceClientFactory.GetServiceClient<IQuanebexServiceClient>();
        }

        public void FinaliseConsignment(ErtsInventory inventoryRecord)
        {
            var validationResults = CheckRecordCanBeUpdated(inventoryRecord);

            // When CheckAndNotify returns false, the method stops before the notes dialog and
            // before any service call.
            if (!m_ValidationDialogService.CheckAndNotify(validationResults))
            {
                return;
            }

            // A record with a Finalised value counts as finalised, so this call reverses it; a
            // record without one gets finalised.
            var consignmentIsFinalised = inventoryRecord.Finalised.HasValue;

            // Use the dialog for each call to make it more clear as to which action is occurring.
            var notes = consignmentIsFinalised ?
                m_FinalisationConfirmationPresenter.ShowDialog(FinalisationConfirmationType.Unfinalise) :
                m_FinalisationConfirmationPresenter.ShowDialog(FinalisationConfirmationType.Finalise);
            // Null or empty notes end the action with no service call, so notes are required in
            // both directions.
            if (string.IsNullOrEmpty(notes))
            {
                return;
            }

            // The badge's Role is passed as the shed code and its UnLocation port code as the
            // airport code.
            UpdateRecord(
                consignmentIsFinalised,
                inventoryRecord.Badge.Role,
                inventoryRecord.Badge.UnLocation.IataPortCode,
                inventoryRecord.AirWaybillPrefix,
                inventoryRecord.AirWaybillMaster,
                inventoryRecord.AirWaybillHouse,
                inventoryRecord.AirWaybillSplitReference,
                notes);
        }

        private void UpdateRecord(bool consignmentIsFinalised, string shedCode, string airportCode, string prefix, string master, string house, string splitReference, string notes)
        {
            try
            {
                if (consignmentIsFinalised)
                {
                    m_QuanebexServiceClient.UnfinaliseQuanebexRecord(shedCode, airportCode, prefix, master, house, splitReference, notes);
                }
                else
                {
                    m_QuanebexServiceClient.FinaliseQuanebexRecord(shedCode, airportCode, prefix, master, house, splitReference, notes);
                }
            }
            catch (FaultException<QuanebexValidationFault> ex)
            {
                // Each message string in the fault becomes one Error-type result, so the user sees
                // the service's rule failures in the same dialog as local ones. Exceptions of any
                // other type are not caught and reach the caller.
                var failedResults = ex.Detail.ValidationErrors
                    .Select(
                        validationError => new FailedValidationResult
                            {
                                ErrorMessage = validationError,
                                ErrorType = FailedValidationType.Error,
                            })
                    .Cast<IFailedValidationResult>()
                    .ToList();

                m_ValidationDialogService.CheckAndNotify(failedResults);
            }
        }

        private IEnumerable<IFailedValidationResult> CheckRecordCanBeUpdated(ErtsInventory ertsInventory)
        {
            const string finaliseWithUnfinalisedSubordinateError = "Cannot finalise QUANEBEX consignment [{0}] with unfinalised subordinate(s) (Houses/Splits)";
            const string unfinaliseWithParentFinalisedError = "Cannot unfinalise QUANEBEX consignment [{0}] if parent is finalised";

            IList<IFailedValidationResult> errors = new List<IFailedValidationResult>();

            // At most one error is ever added. Unfinalising is blocked only when a parent record
            // exists and is itself finalised, so a record with no parent passes this check.
            if (ertsInventory.Finalised.HasValue)
            {
                if (!BusinessObjectFunctions.IsBusinessObjectNull(ertsInventory.ParentErtsInventory))
                {
                    if (ertsInventory.ParentErtsInventory.Finalised.HasValue)
                    {
                        errors.Add(new FailedValidationResult
                        {
                            ErrorType = FailedValidationType.Error,
                            ErrorMessage = string.Format(unfinaliseWithParentFinalisedError, GetInventoryIdentifier(ertsInventory)),
                            RuleName = "CannotUnfinaliseWhenParentIsFinalisedRuleName",
                        });
                    }
                }
            }
            else
            {
                // Attempting to finalise, check to see if any of the subordinates are unfinalised.
                if (ertsInventory.ChildErtsInventories.Any(x => !x.Finalised.HasValue))
                {
                    // A record with no children passes, since Any is false on an empty set.
                    errors.Add(new FailedValidationResult
                    {
                        ErrorType = FailedValidationType.Error,
                        ErrorMessage = string.Format(finaliseWithUnfinalisedSubordinateError, GetInventoryIdentifier(ertsInventory)),
                        RuleName = "CannotFinaliseWithUnfinalisedSubordinatesRuleName"
                    });
                }
            }

            return errors;
        }

        private string GetInventoryIdentifier(ErtsInventory inventoryRecord)
        {
            var retVal = new StringBuilder();

            // Example: Role X1, port P2, prefix 123, master 456, house H7 and no split give "X1P2
            // 123-456 H7". An empty house or split is left out together with its leading space.
            retVal.AppendFormat("{0}{1}", inventoryRecord.Badge.Role, inventoryRecord.Badge.UnLocation.IataPortCode);
            retVal.AppendFormat(" {0}-{1}", inventoryRecord.AirWaybillPrefix, inventoryRecord.AirWaybillMaster);

            if (!string.IsNullOrEmpty(inventoryRecord.AirWaybillHouse))
            {
                retVal.AppendFormat(" {0}", inventoryRecord.AirWaybillHouse);
            }

            if (!string.IsNullOrEmpty(inventoryRecord.AirWaybillSplitReference))
            {
                retVal.AppendFormat(" {0}", inventoryRecord.AirWaybillSplitReference);
            }

            return retVal.ToString();
        }
    }
}
