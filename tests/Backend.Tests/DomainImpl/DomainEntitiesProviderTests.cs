using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.DomainImpl
{
    public class DomainEntitiesProviderTests
    {
        [Fact]
        public void CreatesTheImplementationOfADomainInterfaceWithItsListsReady()
        {
            // services and the client create domain entities through the provider, which pairs each domain interface
            // with its class in the implementation assembly
            var provider = new DomainEntitiesProvider(new UnityContainer());

            var id = Guid.NewGuid();
            var inventory = provider.CreateSequoiaEntity<IQuanebexInventory>(id);

            Assert.IsType<QuanebexInventory>(inventory);
            Assert.Equal(id, inventory.Id);
            Assert.NotNull(inventory.SubordinateRecords);
            Assert.NotNull(inventory.CommunityHandlingCodes);
        }

        [Fact]
        public void TemplateIdentifierNamesTheTemplateNotTheDeclarationItExtends()
        {
            // entities cross the services as identifiers (interface name + id); a CDS template must come back a template
            var provider = new DomainEntitiesProvider(new UnityContainer());
            var template = new CdsDeclarationTemplate { Id = Guid.NewGuid() };

            var identifier = provider.GetEntityIdentifierFromSequoiaEntity(template);
            var rebuilt = provider.DeserializeSequoiaEntity<ICdsDeclarationTemplate>(identifier);

            Assert.Equal("ICdsDeclarationTemplate", identifier.EntityType);
            Assert.IsType<CdsDeclarationTemplate>(rebuilt);
            Assert.Equal(template.Id, rebuilt.Id);
            Assert.IsType<CdsDeclaration>(provider.CreateSequoiaEntity<ICdsDeclaration>());
        }
    }
}
