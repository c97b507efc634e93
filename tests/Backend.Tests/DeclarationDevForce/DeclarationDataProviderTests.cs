using System;
using System.Security.Principal;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.DataProviders.Declaration.DevForce;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.DeclarationDevForce
{
    public class DeclarationDataProviderTests
    {
        [Fact]
        public void CreatedOfflineImportDeclarationIsFoundByItsDucr()
        {
            // the declaration service creates an offline import declaration, then finds it by its DUCR; each provider call
            // works through a new persistence manager connected to the "default" data source
            var subTypeId = Guid.NewGuid();
            var seed = new PersistenceManager(true, "default");
            AddDeclarationType(seed, new Guid("2d58fd59-7cfc-46ba-a018-a31c00ee9126"), "OLI");
            AddDeclarationType(seed, subTypeId, "IM4");
            seed.SaveChanges();

            var domainEntities = new DomainEntitiesProvider(new UnityContainer());
            var provider = new DeclarationDataProvider(domainEntities, null);
            var ducr = "9GB" + Guid.NewGuid().ToString("N").Substring(0, 12);
            var toCreate = domainEntities.CreateSequoiaEntity<IOfflineImportDeclaration>();
            toCreate.DeclarationUcr = ducr;
            toCreate.DeclarationUcrPartNumber = "2";
            toCreate.DeclarationSubTypeId = subTypeId;
            toCreate.EntryNumber = "123456A";
            toCreate.CreatedBy = Guid.NewGuid();

            var created = provider.CreateOfflineImportDeclaration(toCreate);
            var found = provider.GetOfflineImportDeclaration(ducr, "2");

            Assert.NotEqual(Guid.Empty, created.Id);
            Assert.Equal(created.Id, found.Id);
            Assert.Equal(subTypeId, found.DeclarationSubTypeId);
            Assert.Equal("123456A", found.EntryNumber);
            Assert.Equal(toCreate.CreatedBy, found.CreatedBy);
            Assert.Null(provider.GetOfflineImportDeclaration(ducr, "3"));
        }

        static void AddDeclarationType(PersistenceManager manager, Guid id, string code)
        {
            var type = manager.CreateEntity<DeclarationType>();
            type[DeclarationTypeDataRow.DeclarationTypeIDEntityColumn.ColumnName] = id;
            type.Code = code;
            type.Name = code;
            type.IsImport = true;
            type.AddToManager();
        }

        /// <summary>
        /// Stands in for the Windows sign-in of the service account that the provider's managers log in with (empty
        /// credentials); the business object model's login manager asks Windows for it, which Mono lacks. FensaFen's
        /// stand-in takes the first login manager of the loaded assemblies, and this one is loaded before that model's.
        /// </summary>
        public class ServiceAccountLoginManager : IPersistenceLoginManager
        {
            public IPrincipal Login(ILoginCredential pCredential, PersistenceManager pManager)
            {
                return new GenericPrincipal(new GenericIdentity("DeclarationService"), new string[0]);
            }
        }
    }
}
