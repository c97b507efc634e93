// Written for the build: the presenter of a site's form view (ICustomsWarehousingSitePresenter), which no file holds;
// it saves the site as CustomsWarehousingAuthorisationPresenter saves an authorisation: validate, drop the time of
// the dates, then create or update it through the warehouse configuration service.
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Properties;
using Microsoft.ManagementConsole;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.SiteNode
{
    /// <summary>
    /// Presenter for a site form view: it fills the view from the node's site and saves the site
    /// through the warehouse configuration service client. It reports problems in message boxes
    /// owned by the parent node.
    /// </summary>
    public class CustomsWarehousingSitePresenter : ICustomsWarehousingSitePresenter
    {
        private readonly ICustomsWarehousingSiteControl m_View;
        private readonly ScopeNode m_ParentNode;
        private readonly ScopeNode m_ThisNode;
        /// <summary>
        /// Not readonly: after a create it is replaced by the site the service returns.
        /// </summary>
        private ISite m_Site;
        private readonly IWarehouseConfigurationServiceClient m_WarehouseConfigurationServiceClient;
        private readonly UiMessaging m_Messaging = new UiMessaging();

        /// <summary>
        /// Wires the view back to this presenter, resolves the service client from the node's Unity
        /// container, then fills the view. An Id of Guid.Empty picks Create mode; any other Id
        /// picks Update mode.
        /// </summary>
        public CustomsWarehousingSitePresenter(ICustomsWarehousingSiteControl view, ICustomsWarehousingSiteNode siteNode)
        {
            m_View = view;
            m_View.Presenter = this;
            m_ParentNode = siteNode.ParentNode;
            m_ThisNode = siteNode.Node;
            m_Site = siteNode.Site;
            m_WarehouseConfigurationServiceClient = siteNode.UnityContainer.Resolve<IWarehouseConfigurationServiceClient>();

            m_View.SetDataSource(m_Site);
            m_View.SetDisplayMode(m_Site.Id == Guid.Empty ? CustomsWarehousingViewDisplayMode.Create : CustomsWarehousingViewDisplayMode.Update);
        }

        public void SaveChanges()
        {
            var validationErrors = m_Site.Validate(new ValidationContext
                {
                    ValidationLevel = ValidationLevel.Warn,
                    ValidationType = ValidationType.Edit,
                    ValidationMode = ValidationMode.UpToSpecifiedLevel,
                }).ToList();
            // Any returned validation result stops the save and is listed, and nothing reaches the
            // service.
            if (validationErrors.Any())
            {
                m_Messaging.ShowErrors(m_ParentNode, validationErrors.Select(x => x.ErrorMessage).ToList(), Resources.ValidationErrorsCaption);
                return;
            }

            // Times are dropped before sending: an ActiveFromDate of 14:35 on a day becomes
            // midnight of that day, and ActiveToDate is treated the same way when present.
            m_Site.ActiveFromDate = m_Site.ActiveFromDate.Date;
            if (m_Site.ActiveToDate.HasValue)
            {
                m_Site.ActiveToDate = m_Site.ActiveToDate.Value.Date;
            }

            try
            {
                // An empty Id means the site was never saved, so it is created and the view
                // rebinds to the returned object; otherwise it is updated in place. Either way the
                // view then switches to Update mode, which locks the short code.
                if (m_Site.Id == Guid.Empty)
                {
                    m_Site = m_WarehouseConfigurationServiceClient.CreateSite(m_Site);
                    m_View.SetDataSource(m_Site);
                }
                else
                {
                    m_WarehouseConfigurationServiceClient.UpdateSite(m_Site);
                }
                m_View.SetDisplayMode(CustomsWarehousingViewDisplayMode.Update);
            }
            catch (FaultException<WarehousingConfigurationValidationFault> e)
            {
                // A service validation fault shows its own error list, and any other exception
                // shows its message; in both cases the display mode stays as it was.
                m_Messaging.ShowErrors(m_ParentNode, e.Detail.ValidationErrors, Resources.ErrorCaption);
            }
            catch (Exception e)
            {
                m_Messaging.ShowErrors(m_ParentNode, new[] { e.Message }, Resources.ErrorCaption);
            }

            // Runs after the try whether the call succeeded or not, so the node's label follows
            // the short code held in the site.
            m_ThisNode.DisplayName = m_Site.ShortCode;
        }
    }
}
