/*
 * Lets a user attach shipments to a consolidation, or attach one shipment to a consolidation, by
 * opening a lookup dialog and linking whatever is selected. For a consolidation, it first runs the
 * consolidation's own validation, then a close-out date check, then a gross weight check, and
 * stops at the first one that fails or that the user declines. After selection, both directions
 * compare the combined gross weight with the consolidation's maximum and ask the user to confirm
 * when it is exceeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Core.Constants;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    public class ConsolidationShipmentLinkManager : IConsolidationShipmentLinkManager
    {
        /// <summary>
        /// The prompt result is cast to int and compared with this value; any other answer counts
        /// as declining.
        /// </summary>
        private const int PromptResultYes = 903;

        protected ILookupDialogService LookupDialogService { get; private set; }

        protected IValidationDialogService ValidationDialogService { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        public ConsolidationShipmentLinkManager(ILookupDialogService lookupDialogService, IValidationDialogService validationDialogService, IMessageBoxService messageBoxService)
        {
            LookupDialogService = lookupDialogService;
            ValidationDialogService = validationDialogService;
            MessageBoxService = messageBoxService;
        }

        /// <summary>
        /// Returns the linked shipments. The list is empty when the consolidation is null, a check
        /// fails, the dialog yields nothing or the user declines the weight warning.
        /// </summary>
        public IEnumerable<Shipment> LookupAndLink(Consolidation consolidation, IPersistenceController persistenceController)
        {
            var result = new List<Shipment>();
            if (consolidation.IsBusinessObjectNull())
            {
                return result;
            }

            // The || chain short-circuits, so a failed validation shows no prompts, and a declined
            // close-out prompt skips the weight prompt.
            if (!CheckConsolidation(consolidation) || !CheckCloseOutDate(consolidation) || !CheckGrossWeight(consolidation))
            {
                return result;
            }

            var query = ShipmentQueries.GetAvailableShipmentsByConsolidationCategoryAndType(
                consolidation.ConsolidationCategory, consolidation.ConsolidationType);
            // The dialog gets its title, query, grid layout and width through this dictionary.
            // Road export consolidations get their own grid builder name, and all other types get
            // the general one.
            var lookupParameters = new Dictionary<string, object>
                                       {
                                           {"Title", Resources.AddShipmentToConsolidationTitle},
                                           {"Description", Resources.AddShipmentToConsolidationDescription},
                                           {"PersistenceController", persistenceController},
                                           {"RdbQuery", query},
                                           {
                                               "GridBuilderName",
                                               consolidation.ConsolidationType ==
                                               ConsolidationTypeDataRow.RoadExport(consolidation.PersistenceManager)
                                                   ? GridBuilderNames.ConsolidationAddShipmentRoadExportGridBuilderName
                                                   : GridBuilderNames.ConsolidationAddShipmentGridBuilderName
                                           },
                                           {"Width", 600}
                                       };
            // The result is cast with as, so a null result or any other type counts as no
            // selection.
            var shipments =
                LookupDialogService.Lookup("lookupDialog://consolidationAddShipmentLookupPresenter", lookupParameters) as
                List<Shipment>;

            if (shipments == null || shipments.Count == 0)
            {
                return result;
            }

            // Enumerable.Sum over nullable doubles skips null weights, so each sum is a number.
            // For example, 800 already assigned plus 150 and 100 selected gives 1050, which
            // prompts against a maximum of 1000. If the maximum is null, the lifted comparison is
            // false and no prompt appears.
            double? totalWeight = consolidation.Shipments.Sum(assignedShipment => assignedShipment.GrossWeight) +
                                  shipments.Sum(selectedShipment => selectedShipment.GrossWeight);
            if (totalWeight > (double?)consolidation.MaximumGrossWeight &&
                (int)
                MessageBoxService.PromptQuestion(Resources.AddToConsolidationTitle, Resources.AddToConsolidationQuestion,
                                                 Resources.AddShipmentToConsolidationGrossWeightSecondaryQuestion) !=
                PromptResultYes)
            {
                return result;
            }

            // Shipments are linked only after every check has passed, so a declined prompt leaves
            // all the selected shipments unchanged.
            foreach (Shipment shipment in shipments)
            {
                shipment.Consolidation = consolidation;
            }

            result.AddRange(shipments);

            return result;
        }

        /// <summary>
        /// Works in the reverse direction: it lists consolidations that match the shipment's type,
        /// then links the chosen one through AddToConsolidation. It returns null when the shipment
        /// is null, nothing is chosen or the weight warning is declined.
        /// </summary>
        public Consolidation LookupAndLinkShipment(
            Shipment shipment, IPersistenceController persistenceController)
        {
            if (shipment.IsBusinessObjectNull())
            {
                return null;
            }

            var query = ConsolidationQueries.GetAvailableConsolidationByShipmentType(shipment.ShipmentType);
            var lookupParameters = new Dictionary<string, object>
                                       {
                                           {"Title", Resources.AddShipmentToConsolidationTitle},
                                           {"Description", Resources.AddShipmentToConsolidationDescription},
                                           {"PersistenceController", persistenceController},
                                           {"RdbQuery", query},
                                           {
                                               "GridBuilderName",
                                               GridBuilderNames.ConsolidationAddShipmentFromJobGridBuilderName
                                           },
                                           {"Width", 600},
                                           {"Shipment", shipment}
                                       };
            var consolidation =
                LookupDialogService.Lookup("lookupDialog://shipmentAddToConsolidationLookupPresenter",
                                           lookupParameters) as Consolidation;

            if (consolidation.IsBusinessObjectNull())
            {
                return null;
            }

            if (!CheckTotalWeightOnConsolidation(shipment, consolidation))
            {
                return null;
            }

            shipment.AddToConsolidation(consolidation);

            return consolidation;
        }

        /// <summary>
        /// A null gross weight on the shipment makes the total null and the comparison false, so
        /// the check passes without a prompt. With 900 assigned, 200 added and a maximum of 1000,
        /// the total of 1100 asks the user.
        /// </summary>
        private bool CheckTotalWeightOnConsolidation(Shipment shipment, Consolidation consolidation)
        {
            double? totalAssignedWeight = consolidation.Shipments.Sum(assignedShipment => assignedShipment.GrossWeight);
            double? weightToBeAssigned = shipment.GrossWeight;
            double? totalWeight = totalAssignedWeight + weightToBeAssigned;
            double? maximumGrossWeight = (double?)consolidation.MaximumGrossWeight;

            return !(totalWeight > maximumGrossWeight) ||
                   (int)
                   MessageBoxService.PromptQuestion(Resources.AddToConsolidationTitle, Resources.AddToConsolidationQuestion,
                                                    Resources.AddShipmentToConsolidationGrossWeightSecondaryQuestion) ==
                   PromptResultYes;
        }

        /// <summary>
        /// Runs before the dialog and looks only at the weight already on the consolidation. A
        /// consolidation that is already over its maximum therefore prompts here and may prompt
        /// again after selection.
        /// </summary>
        private bool CheckGrossWeight(Consolidation consolidation)
        {
            double? totalGrossWeight = consolidation.Shipments.Sum(shipment => shipment.GrossWeight);
            double? maximumGrossWeight = (double?)consolidation.MaximumGrossWeight;

            return !(totalGrossWeight > maximumGrossWeight) ||
                   (int)
                   MessageBoxService.PromptQuestion(Resources.AddToConsolidationTitle, Resources.AddToConsolidationQuestion,
                                                    Resources.AddShipmentToConsolidationGrossWeightSecondaryQuestion) ==
                   PromptResultYes;
        }

        /// <summary>
        /// Passes without a prompt when there is no close-out date or the close-out is later than
        /// midnight today. A close-out at 10:00 today passes, while one at midnight today or
        /// earlier asks the user.
        /// </summary>
        private bool CheckCloseOutDate(Consolidation consolidation)
        {
            return
                !consolidation.CloseOutDateTime.HasValue ||
                consolidation.CloseOutDateTime.Value > DateTime.Now.Date ||
                (int)
                MessageBoxService.PromptQuestion(Resources.AddToConsolidationTitle, Resources.AddToConsolidationQuestion,
                                                 Resources.AddShipmentToConsolidationSecondaryQuestion) ==
                PromptResultYes;
        }

        /// <summary>
        /// Hands the consolidation's failed validation results to the validation dialog, whose
        /// boolean result decides whether linking continues.
        /// </summary>
        private bool CheckConsolidation(Consolidation consolidation)
        {
            IEnumerable<IFailedValidationResult> failedValidationResults = consolidation.CanAddShipment();
            return ValidationDialogService.CheckAndNotify(failedValidationResults.ToList());
        }
    }
}
