using System;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco;
using Xunit;

namespace Backend.Tests.DeclarationPetaPoco
{
    public class DeclarationDataProviderTests
    {
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("Declaration");

        public DeclarationDataProviderTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Declaration].[DeclarationType] (DeclarationTypeID GUID, Code TEXT)");
                db.Execute("CREATE TABLE [Declaration].[Declaration] (DeclarationID GUID, DeclarationTypeID GUID)");
                db.Execute("CREATE TABLE [Declaration].[OfflineImport] (DeclarationID GUID, DeclarationSubTypeID GUID)");
            }
        }

        private Guid AddType(string code)
        {
            var id = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("INSERT INTO [Declaration].[DeclarationType] VALUES (@0, @1)", id, code);
            }

            return id;
        }

        private Guid AddDeclaration(Guid typeId, Guid? offlineSubTypeId = null)
        {
            var id = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("INSERT INTO [Declaration].[Declaration] VALUES (@0, @1)", id, typeId);
                if (offlineSubTypeId.HasValue)
                {
                    db.Execute("INSERT INTO [Declaration].[OfflineImport] VALUES (@0, @1)", id, offlineSubTypeId.Value);
                }
            }

            return id;
        }

        [Fact]
        public void DeclarationTypeIsItsCodeAndAnOfflineImportGivesItsSubType()
        {
            var provider = new DataProvider(null, m_Databases);
            var export = AddDeclaration(AddType("EXP"));
            var offline = AddDeclaration(AddType("OLI"), AddType("OLI-AIR"));

            Assert.Equal("EXP", provider.GetDeclarationType(export));
            Assert.Equal("OLI-AIR", provider.GetDeclarationType(offline));
            Assert.Equal(string.Empty, provider.GetDeclarationType(Guid.NewGuid()));
        }
    }
}
