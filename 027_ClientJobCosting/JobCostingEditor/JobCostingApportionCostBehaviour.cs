/*
 * Apportions one job-costing charge line of a consolidation across the jobs linked to it. A
 * command handler validates the line, asks for confirmation if it was already apportioned, then
 * collects the linked jobs and opens a dialog that lets the user pick an apportionment mode. Modes
 * needing a weight that any job lacks are disabled, with text naming those jobs. After the user
 * picks a mode, the editor is saved and the service applies the mode. The chosen mode and possibly
 * a new accrual status are then written back onto the presenter's charge line. Setup must supply
 * the presenter before the handler runs.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Infrastructure;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.ApportionCostDialog;
    using CYRETIX.Sequoia.Client.JobCosting.Properties;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.JobCostingService;
    using CYRETIX.Sequoia.Server.Client.JobService;

    using Microsoft.Practices.Unity;

    internal class JobCostingApportionCostBehaviour
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IModalDialogService m_ModalDialogService;
        /// <summary>
        /// Set only by Setup, and every later step depends on it, so a handler call before Setup
        /// fails on a null reference.
        /// </summary>
        private JobCostingEditorPresenter m_JobCostingEditorPresenter;
        private IJobServiceClient m_JobServiceClient;
        private IJobCostingServiceClient m_JobCostingServiceClient;

        /// <summary>
        /// Created from the factory on first use and cached, so each behaviour instance asks the
        /// factory for this client at most once.
        /// </summary>
        private IJobServiceClient JobServiceClient
        {
            get
            {
                return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
            }
        }

        private IJobCostingServiceClient JobCostingServiceClient
        {
            get
            {
                return m_JobCostingServiceClient ?? (m_JobCostingServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>());
            }
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public JobCostingApportionCostBehaviour(IUnityContainer unityContainer, IServiceClientFactory serviceClientFactory, IModalDialogService modalDialogService)
        {
            m_UnityContainer = unityContainer;
            m_ServiceClientFactory = serviceClientFactory;
            m_ModalDialogService = modalDialogService;
        }

        /// <summary>
        /// Must be called before ApportionCostCommandHandler.
        /// </summary>
        internal void Setup(JobCostingEditorPresenter jobCostingEditorPresenter)
        {
            m_JobCostingEditorPresenter = jobCostingEditorPresenter;
        }

        /// <summary>
        /// Stops silently after a failed validation (the alert has already been shown) or after a
        /// cancelled re-apportion prompt.
        /// </summary>
        internal void ApportionCostCommandHandler(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            if (!ValidateCostCanBeApportioned(chargeLineViewObject))
            {
                return;
            }

            // A line that already has a mode is being re-apportioned, so the user confirms first.
            // Only Cancel aborts, so any other dialog result continues.
            if (chargeLineViewObject.ModeOfApportionment != Common.Domain.Enum.ApportionmentMode.NotSet)
            {
                var dialogConfig = new CustomDialogConfig
                                       {
                                           WindowTitle = Resources.ApportionCostCaption,
                                           MainInstruction = Resources.ReApportionCostQuestion,
                                           MessageText = Resources.ReApportionCostDetailedQuestion,
                                           MainIcon = DialogIcon.Question,
                                           Buttons = new[] { new CustomDialogButton(CustomDialogResult.Yes, "Apportion"), new CustomDialogButton(CustomDialogResult.Cancel, "Cancel") }
                                       };

                if (m_JobCostingEditorPresenter.MessageBoxService.PromptCustom(dialogConfig) == CustomDialogResult.Cancel)
                {
                    return;
                }
            }

            ApportionChargeLine(chargeLineViewObject);
        }

        private void ApportionChargeLine(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            // With no linked jobs there is nothing to share the cost across, so the user is
            // alerted and nothing is saved.
            IList<IJobHeader> jobs = JobServiceClient.GetJobsLinkedToParent(m_JobCostingEditorPresenter.ParentIdentifier);

            if (!jobs.Any())
            {
                m_JobCostingEditorPresenter.MessageBoxService.Alert(
                    Resources.ApportionCostCaption,
                    Resources.UnableToApportionCostMessage,
                    Resources.UnableToApportionCostDueToZeroJobsExplanation);
                return;
            }

            var explanationBuilder = new StringBuilder(string.Empty);
            // Jobs whose GrossWeight is null disable gross-weight apportionment. For example, jobs
            // A (weight 10) and B (null) give the text naming only B.
            var chargeableWeightMissing = jobs.Where(x => x.GrossWeight == null).ToList();

            var resolveOverride = m_UnityContainer.Resolve<IApportionCostDialogPresenter>();
            if (chargeableWeightMissing.Any())
            {
                resolveOverride.DisableApportionmentByGrossWeight = true;
                explanationBuilder.Append("Unable to apportion cost by Gross Weight. ");
                explanationBuilder.AppendLine(string.Format("Gross weight is missing from the following Job(s): {0}", string.Join(", ", chargeableWeightMissing.Select(x => x.JobReference.Trim()))));
                resolveOverride.GrossWeightApportionmentNotAvailableText = explanationBuilder.ToString();
            }

            // Jobs whose ChargeableWeight is null disable chargeable-weight apportionment. A job
            // can be listed in both checks.
            var grossWeightMissing = jobs.Where(x => x.ChargeableWeight == null).ToList();

            if (grossWeightMissing.Any())
            {
                resolveOverride.DisableApportionmentByChargeableWeight = true;
                // The builder is shared, so a blank line separates the two explanations. The
                // chargeable-weight text is the builder's full content, so it also holds the
                // gross-weight explanation when both are missing.
                if (chargeableWeightMissing.Any())
                {
                    explanationBuilder.AppendLine();
                }

                explanationBuilder.Append("Unable to apportion cost by Chargeable Weight. ");
                explanationBuilder.AppendLine(string.Format("Chargeable weight is missing from the following Job(s): {0}", string.Join(", ", grossWeightMissing.Select(x => x.JobReference.Trim()))));
                resolveOverride.ChargeableWeightApportionmentNotAvailableText = explanationBuilder.ToString();
            }

            object result;

            // The dialog hands back its selection through result. Cancel leaves the editor
            // unchanged and unsaved.
            if (m_ModalDialogService.ShowDialog(resolveOverride, out result) == MessageDialogResult.Cancel)
            {
                return;
            }

            // Unboxing a null or non-mode result throws. The warning is logged and mode stays
            // NotSet, which the next check treats as no choice.
            var mode = Common.Domain.Enum.ApportionmentMode.NotSet; 
            try
            {
                mode = (Common.Domain.Enum.ApportionmentMode)result;
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("Cost Apportionment dialog returned unexpected object type").Exception(ex));
            }

            if (mode == Common.Domain.Enum.ApportionmentMode.NotSet)
            {
                return;
            }

            // The key is taken before the save so the line can be found again afterwards by Id.
            var chargeLineKey = chargeLineViewObject.GetChargeLineIdentifier();

            // Nothing is apportioned unless the editor's pending changes save successfully.
            if (!m_JobCostingEditorPresenter.DoSave(false))
            {
                return;
            }

            // The line is looked up again in the presenter's current charge list instead of using
            // the passed view object. If no line has that Id, the method returns without calling
            // the service.
            var chargeLine = m_JobCostingEditorPresenter.ViewObject.ChargeList.FirstOrDefault(x => x.GetChargeLineIdentifier().Id == chargeLineKey.Id);

            if (chargeLine == null)
            {
                return;
            }

            var jobCostingId = m_JobCostingEditorPresenter.DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_JobCostingEditorPresenter.JobCostingHeader);

            // The service receives the consolidation identifier, the line's domain object, the
            // costing header's identifier and the mode. The mode is then recorded locally on the
            // line.
            JobCostingServiceClient.ApportionCharge(m_JobCostingEditorPresenter.ParentIdentifier, chargeLine.DomainObject, jobCostingId, mode);
            chargeLine.ModeOfApportionment = mode;
            // The status is swapped only when it matches one fixed Id. It is then replaced by the
            // lookup entry with another fixed Id, found through an Id filter string. Any other
            // status, or a null one, is left as it is.
            if (chargeLine.AccrualStatus != null)
            {
                if (chargeLine.AccrualStatus.Id.Equals(Guid.Parse("816D0C04-DC89-4BA8-9116-FC44201050CA")))
                {
                    chargeLine.AccrualStatus = m_JobCostingEditorPresenter.LookupService.GetSingleLookup<IAccrualStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("4B1F265E-A1F1-4594-A8AC-A7B94E2E540D")));
                }
            }

        }

        /// <summary>
        /// Checks run in order and stop at the first failure, each showing its own explanation, so
        /// at most one alert is shown.
        /// </summary>
        private bool ValidateCostCanBeApportioned(JobCostingChargeLineViewObject viewObject)
        {
            // The parent must be a consolidation, compared by the interface's type name. Otherwise
            // the consolidation checks below would not apply.
            if (!m_JobCostingEditorPresenter.ParentIdentifier.EntityType.Equals(typeof(IConsolidation).Name))
            {
                m_JobCostingEditorPresenter.MessageBoxService.Alert(
                    Resources.ApportionCostCaption,
                    Resources.UnableToApportionCostMessage,
                    Resources.UnableToApportionCostDueToWrongEntityTypeExplanation);

                return false;
            }

            // The consolidation's state must equal one fixed Id. Any other state blocks
            // apportionment.
            if (!m_JobCostingEditorPresenter.JobCostingHeader.Consolidation.ConsolidationState.Id.Equals(Guid.Parse("06B1694F-6C97-46A6-BE0F-9E4B00E27B61")))
            {
                m_JobCostingEditorPresenter.MessageBoxService.Alert(
                    Resources.ApportionCostCaption,
                    Resources.UnableToApportionCostMessage,
                    Resources.UnableToApportionCostDueToFinalisationStatusExplanation);

                return false;
            }

            // A missing or zero accrual amount has nothing to apportion. Negative amounts pass
            // this check.
            if (!viewObject.AccrualCurrencyAmount.HasValue || viewObject.AccrualCurrencyAmount.Value == 0M)
            {
                m_JobCostingEditorPresenter.MessageBoxService.Alert(
                    Resources.ApportionCostCaption,
                    Resources.UnableToApportionCostMessage,
                    Resources.UnableToApportionZeroCostExplanation);

                return false;
            }

            return true;
        }
    }
}
