/*
 * Base class for the classes that decide which entity summaries appear in the panels of a
 * job-costing editor. Subclasses keep the container, header and view passed at construction and
 * implement SetPanels by calling SetupPanel once for each panel.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using System;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.PanelOrganisers
{
    public abstract class PanelOrganiser
    {
        protected readonly IUnityContainer m_UnityContainer;
        protected readonly IJobCostingHeader m_JobCostingHeader;
        protected readonly IJobCostingEditorView m_View;

        public abstract void SetPanels();

        protected PanelOrganiser(IUnityContainer unityContainer, IJobCostingHeader jobCostingHeader, IJobCostingEditorView view)
        {
            m_UnityContainer = unityContainer;
            m_JobCostingHeader = jobCostingHeader;
            m_View = view;
        }

        /// <summary>
        /// Resolves the presenter registered under presenterName and sets it up with the entity.
        /// Its view is then passed to setPanelAction, for example SetMainPanel, so the view is
        /// placed only after it is bound.
        /// </summary>
        protected void SetupPanel(string presenterName, ISequoiaEntity sequoiaEntity, Action<object> setPanelAction)
        {
            var job = m_UnityContainer.SafeResolve<IJobCostingEntitySummaryPresenter>(presenterName);
            job.SetupPresenter(sequoiaEntity);
            setPanelAction.Invoke(job.View);
        }

    }

}
