using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.AuthorisationNode;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.Model;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.RootNode;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.SiteNode;
using Microsoft.ManagementConsole;
using Microsoft.Practices.Unity;
using Xunit;
using Action = Microsoft.ManagementConsole.Action;

namespace Backend.Tests.WarehouseAuthorisationMmc
{
    [Collection("Validation registrations")] // ValidationInitialiser sets process-wide registrations
    public class AuthorisationNodeTests
    {
        [Fact]
        public void A_saved_authorisation_offers_a_new_site_which_its_form_view_creates_through_the_service()
        {
            var service = new RecordingWarehouseConfigurationServiceClient();
            var container = new UnityContainer();
            container.RegisterInstance<IWarehouseConfigurationServiceClient>(service);
            new ValidationInitialiser(container, ValidationRegistrationType.None);

            // the header node reaches the service as it is built, so it stands here without its constructor
            var header = (CustomsWarehousingHeaderNode)FormatterServices.GetUninitializedObject(typeof(CustomsWarehousingHeaderNode));
            typeof(CustomsWarehousingHeaderNode).GetProperty("UnityContainer").SetValue(header, container);
            typeof(CustomsWarehousingHeaderNode).GetProperty("DomainEntitiesProvider").SetValue(header, new DomainEntitiesProvider(container));

            var authorisation = new AuthorisationViewObject { Id = Guid.NewGuid(), WarehouseAuthorisation = "GBCWP1" };
            var node = new CustomsWarehousingAuthorisationNode(header, authorisation);
            node.SetupNode();
            var newSite = node.ActionsPaneItems.OfType<Action>().Single(a => (string)a.Tag == "NewSiteNode");
            typeof(ScopeNode).GetMethod("OnAction", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(node, new object[] { newSite, null });

            var siteNode = (CustomsWarehousingSiteNode)node.Children.Cast<ScopeNode>().Single();
            Assert.Equal(authorisation.Id, siteNode.Site.AuthorisationId);
            Assert.Same(siteNode.Site, authorisation.Sites.Single());

            siteNode.Site.ShortCode = "SITE1";
            new CustomsWarehousingSitePresenter(new CustomsWarehousingSiteControl(), siteNode).SaveChanges();
            Assert.Same(siteNode.Site, service.Created.Single());
            Assert.Equal("SITE1", siteNode.DisplayName);
        }

        private class RecordingWarehouseConfigurationServiceClient : IWarehouseConfigurationServiceClient
        {
            public readonly List<ISite> Created = new List<ISite>();

            public CYRETIX.Sequoia.Common.Domain.Entities.Identity.ICredential Credential { get; set; }

            public ISite CreateSite(ISite site)
            {
                Created.Add(site);
                return site;
            }

            public IList<IAuthorisation> GetAllAuthorisations() { throw new NotSupportedException(); }
            public IAuthorisation GetAuthorisation(string warehouseAuthorisationCode) { throw new NotSupportedException(); }
            public void UpdateAuthorisation(IAuthorisation authorisation) { throw new NotSupportedException(); }
            public IAuthorisation CreateAuthorisation(IAuthorisation authorisation) { throw new NotSupportedException(); }
            public IList<ISite> GetAllSitesForAuthorisation(string authorisationCode) { throw new NotSupportedException(); }
            public ISite GetSite(string warehouseSiteShortCode) { throw new NotSupportedException(); }
            public void UpdateSite(ISite site) { throw new NotSupportedException(); }
        }
    }
}
