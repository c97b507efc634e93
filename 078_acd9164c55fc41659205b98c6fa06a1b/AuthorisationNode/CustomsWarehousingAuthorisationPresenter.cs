/*
 * Edits one authorisation in a Microsoft Management Console snap-in by sitting between a view, the
 * tree node that holds the authorisation and a configuration service client. The constructor takes
 * state from the node, resolves the client from the node's Unity container and binds the view in
 * Create or Update mode. SaveChanges validates the entity and strips the time of day from its
 * dates. It then creates or updates the entity through the service and copies the result back into
 * the view and the node. Errors from validation or the service are shown against the parent node,
 * and the save stops there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Properties;
using Microsoft.ManagementConsole;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.AuthorisationNode
{
    public class CustomsWarehousingAuthorisationPresenter : ICustomsWarehousingAuthorisationPresenter
    {
        private readonly ICustomsWarehousingAuthorisationControl m_View;
        private readonly ICustomsWarehousingAuthorisationNode m_AuthorisationNode;
        private readonly ScopeNode m_ParentNode;
        private readonly ScopeNode m_ThisNode;
        /// <summary>
        /// Not readonly because a successful create replaces it with the entity the service
        /// returns.
        /// </summary>
        private IAuthorisation m_Authorisation;
        private readonly IWarehouseConfigurationServiceClient m_WarehouseConfigurationServiceClient;
        private readonly UiMessaging m_Messaging = new UiMessaging();

        public CustomsWarehousingAuthorisationPresenter(ICustomsWarehousingAuthorisationControl view, ICustomsWarehousingAuthorisationNode authorisationNode)
        {
            m_View = view;
            m_AuthorisationNode = authorisationNode;
            // Gives the view its presenter so that the view can call SaveChanges.
            m_View.Presenter = this;

            m_ParentNode = authorisationNode.ParentNode;
            m_ThisNode = authorisationNode.Node;
            m_Authorisation = authorisationNode.Authorisation;
            DomainEntitiesProvider = authorisationNode.DomainEntitiesProvider;

            m_WarehouseConfigurationServiceClient = authorisationNode.UnityContainer.Resolve<IWarehouseConfigurationServiceClient>();

            SetupView();
        }

        public IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }

        public void SaveChanges()
        {
            // On failure the errors are already shown, and neither the dates nor the service are
            // touched.
            if (!DoValidation())
            {
                return;
            }

            SanitiseDateTimes();

            try
            {
                // An empty Id takes the create branch. The returned entity replaces the local one
                // and is bound to the view again.
                if (m_Authorisation.Id == Guid.Empty)
                {
                    m_Authorisation = m_WarehouseConfigurationServiceClient.CreateAuthorisation(m_Authorisation);
                    m_View.SetDataSource(m_Authorisation);
                }
                else
                {
                    m_WarehouseConfigurationServiceClient.UpdateAuthorisation(m_Authorisation);
                }

                // Runs after each successful create or update, then moves the view into Update
                // mode.
                m_ThisNode.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action(Resources.NewSiteNode, Resources.NewSiteNode, 0, "NewSiteNode"));
                m_View.SetDisplayMode(CustomsWarehousingViewDisplayMode.Update);
                m_AuthorisationNode.Authorisation = m_Authorisation;

                // Runs only after the service call has returned, so any site dates filled in here
                // are changed in memory only.
                UpdateSites();
            }
            catch (FaultException<WarehousingConfigurationValidationFault> e)
            {
                m_Messaging.ShowErrors(m_ParentNode, e.Detail.ValidationErrors, Resources.ErrorCaption);
            }
            catch (Exception e)
            {
                m_Messaging.ShowErrors(m_ParentNode, new[] { e.Message }, Resources.ErrorCaption);
            }

            // Reached after success or after a handled error, so the node title and the node's
            // authorisation follow the current entity either way.
            m_ThisNode.DisplayName = m_Authorisation.WarehouseAuthorisation;
            m_AuthorisationNode.Authorisation = m_Authorisation;
        }

        private void UpdateSites()
        {
            // An authorisation with no end date leaves every site unchanged.
            if( !m_Authorisation.ActiveToDate.HasValue )
            {
                return;
            }
            
            foreach (var site in m_Authorisation.Sites)
            {
                // A site with its own end date keeps it. For example, if the authorisation ends on
                // day X, an open-ended site gets X and a site ending on day A keeps A.
                if (!site.ActiveToDate.HasValue)
                {
                    site.ActiveToDate = m_Authorisation.ActiveToDate;
                }
            }
        }

		private void SanitiseDateTimes()
		{
			// The start date is always truncated. The end date is truncated only when it has a
			// value, so null stays null.
			m_Authorisation.ActiveFromDate = GetDateWithoutTimeComponent(m_Authorisation.ActiveFromDate);
			if (m_Authorisation.ActiveToDate.HasValue)
			{
				m_Authorisation.ActiveToDate = GetDateWithoutTimeComponent(m_Authorisation.ActiveToDate.Value);
			}
		}

        private DateTime GetDateWithoutTimeComponent(DateTime date)
        {
            // Drops the time, so 14:30 on a day becomes 00:00 on that same day. The result's Kind
            // is Unspecified.
            return new DateTime(date.Year, date.Month, date.Day);
        }

        private void SetupView()
        {
            m_View.SetDataSource(m_Authorisation);
            // Create is chosen only for an entity with an empty Id.
            m_View.SetDisplayMode(m_Authorisation.Id == Guid.Empty ? CustomsWarehousingViewDisplayMode.Create : CustomsWarehousingViewDisplayMode.Update);
        }

        private bool DoValidation()
        {
            List<IValidationError> validationErrors = m_Authorisation.Validate(
                new ValidationContext
                    {
                        ValidationLevel = ValidationLevel.Warn,
                        ValidationType = ValidationType.Edit,
                        ValidationMode = ValidationMode.UpToSpecifiedLevel,
                    }).ToList();

            if (validationErrors.Any())
            {
                // Any returned error, whatever its level, blocks the save. Only the messages are
                // listed.
                m_Messaging.ShowErrors(m_ParentNode, validationErrors.Select(x => x.ErrorMessage).ToList(), Resources.ValidationErrorsCaption);
                return false;
            }

            return true;
        }
    }
}
