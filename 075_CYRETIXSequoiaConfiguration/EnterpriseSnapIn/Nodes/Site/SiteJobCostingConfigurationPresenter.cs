/*
 * Loads one site's job costing configuration from a configuration service client, wraps it in a
 * view object and hands it to a WinForms view for binding. It saves the configuration back only
 * when the view validates and the view object is dirty. The constructor builds the view first.
 * SetupPresenter then resolves the service client and entity provider from a Unity container,
 * fetches or creates the configuration, makes sure at least one footer logo entry exists, prepares
 * the images and calls SetBindings. AddFooter and DeleteFooter are driven by the view's buttons
 * and change the footer list through the view object, whose wrapped entity Save sends to the
 * service.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Configuration.Properties;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
    public class SiteJobCostingConfigurationPresenter : IMmcHostedPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Created in the constructor and owned by this presenter; the service client, provider,
        /// identifier and view object are all set in SetupPresenter.
        /// </summary>
        private readonly SiteJobCostingConfigurationView m_ConfigurationView;
        private IDomainEntitiesProvider m_DomainEntitiesProvider;
        private IJobCostingConfigurationServiceClient m_JobCostingConfigurationServiceClient;
        private IEntityIdentifier m_SiteIdentifier;
        /// <summary>
        /// Holds the editable state shared with the view; Save reads its IsDirty flag and
        /// WrappedEntity.
        /// </summary>
        private SiteJobCostingConfigurationViewObject m_ViewObject;

        public object View { get { return m_ConfigurationView; } }

        public SiteJobCostingConfigurationPresenter(Guid siteId)
        {
            // The view must exist before SetupPresenter runs, because SetupPresenter ends by
            // calling SetBindings on it.
            m_ConfigurationView = new SiteJobCostingConfigurationView(this);
            ((System.Windows.Forms.Control)View).Text = Resources.SiteJobCostingConfigurationPresenterViewCaption;
            SetupPresenter(siteId);
        }

        /// <summary>
        /// Returns false only when view validation fails. An unchanged view object returns true
        /// without calling the service. After a save, the dirty flag is cleared so a repeated Save
        /// makes no call until the next edit.
        /// </summary>
        public bool Save()
        {
            if (!m_ConfigurationView.Validate())
            {
                return false;
            }

            if (!m_ViewObject.IsDirty)
            {
                return true;
            }

            Logger.Debug(x => x.Message("Saving job costing site configuration"));
            m_JobCostingConfigurationServiceClient.SaveSiteConfiguration(m_ViewObject.WrappedEntity);
            m_ViewObject.IsDirty = false;
            return true;
        }

        /// <summary>
        /// Always returns an empty collection.
        /// </summary>
        public Collection<string> GetErrorList()
        {
            return new Collection<string> {};
        }

        private void SetupPresenter(Guid siteId)
        {
            IUnityContainer container = new UnityContainerFactory().GetContainer(
                "OneContainerToRuleThemAll");
            var serviceClientFactory = container.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = container.Resolve<IDomainEntitiesProvider>();
            m_JobCostingConfigurationServiceClient = serviceClientFactory
                .GetServiceClient<IJobCostingConfigurationServiceClient>();
            m_SiteIdentifier = m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>();
            m_SiteIdentifier.Id = siteId;
            Logger.Debug(x => x.Message(
                "Invoking Job Costing Configuration service to get Site level job costing site level configuration for Site ID [{0}]",
                       m_SiteIdentifier.Id));
            // A null result means the site has no stored configuration, so a new entity is built
            // with an empty footer list and a default footer.
            IJobCostingSiteConfiguration configuration = m_JobCostingConfigurationServiceClient.GetSiteConfiguration(m_SiteIdentifier);
            if (configuration == null)
            {
                Logger.Debug(x => x.Message("No existing configuration so creating new domain object"));
                configuration = m_DomainEntitiesProvider.CreateSequoiaEntity<IJobCostingSiteConfiguration>();
                configuration.SalesInvoiceFooterLogos = new System.Collections.Generic.List<ISiteConfigurationFooter>();
                AddDefaultFooterImage(configuration);
            }
            else if (configuration.SalesInvoiceFooterLogos == null)
            {
                // An existing configuration without a list gets an empty one, so the Any check
                // below cannot fail on null.
                configuration.SalesInvoiceFooterLogos = new System.Collections.Generic.List<ISiteConfigurationFooter>();                
            }

            // Covers an existing configuration with no footers; a newly created one already has
            // its default footer and skips this.
            if (!configuration.SalesInvoiceFooterLogos.Any())
            {
                AddDefaultFooterImage(configuration);
            }

            // Starts clean, so saving without edits makes no service call.
            m_ViewObject = new SiteJobCostingConfigurationViewObject(configuration) { IsDirty = false };
            m_ViewObject.InitialiseSalesInvoiceHeaderImage();
            m_ViewObject.InitialiseSalesInvoiceMidImage();

            // Each footer view object prepares its own image before SetBindings reads the current
            // one for display.
            foreach (SiteJobCostingConfigurationFooterViewObject vo in
                m_ViewObject.SalesInvoiceFooterImagesBindingList)
            {
                vo.InitialiseSalesInvoiceFooterImage();
            }

            m_ConfigurationView.SetBindings(m_ViewObject);
        }

        /// <summary>
        /// Adds a footer entry marked default, with an empty logo and no currency code set. This is
        /// the only place in this class that assigns SiteId.
        /// </summary>
        private void AddDefaultFooterImage(IJobCostingSiteConfiguration configuration)
        {
            var footerImage = m_DomainEntitiesProvider.CreateSequoiaEntity<ISiteConfigurationFooter>();
            footerImage.IsDefault = true;
            footerImage.FooterLogo = new byte[0];
            configuration.SalesInvoiceFooterLogos.Add(footerImage);
            configuration.SiteId = m_SiteIdentifier.Id;
        }

        public void AddFooter()
        {
            var  modal = new SiteJobCostingConfigurationFooterCurrencyDialogView();
            // On OK, an entry whose CurrencyDisplayValue equals the chosen currency is looked up
            // first, so one currency never gets a second entry.
            if(modal.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string selectCurrency = modal.Currency;               
                SiteJobCostingConfigurationFooterViewObject vo =
                    m_ViewObject.SalesInvoiceFooterImagesBindingList.FirstOrDefault(
                        x => x.CurrencyDisplayValue == selectCurrency);

                if (vo != null)
                {
                   //Move to the view object.
                    int index = m_ViewObject.SalesInvoiceFooterImagesBindingList.IndexOf(vo);
                    // Selects the existing entry in the binding source, which makes the view show
                    // that entry's image.
                    m_ViewObject.SalesInvoiceImageBindingSource.Position = index;
                    //Already added this currency.
                    return;
                }

                // A new footer entry starts with the chosen currency code and an empty logo.
                var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<ISiteConfigurationFooter>();
                entity.CurrencyCode = selectCurrency;
                entity.FooterLogo = new byte[0];
                m_ViewObject.AddFooterCurrency(entity);

            }
        }

        /// <summary>
        /// The view's delete button clears the image of the default entry rather than calling this,
        /// so from that path only non-default entries reach here.
        /// </summary>
        public void DeleteFooter(SiteJobCostingConfigurationFooterViewObject itemToDelete)
        {  
            m_ViewObject.RemoveFooterCurrency(itemToDelete);

        }
    }

}
