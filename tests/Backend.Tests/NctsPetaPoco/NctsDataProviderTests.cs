/*
 * Runs the transit data provider against an SQLite database from SqliteDatabaseProvider, creating
 * only the tables each test uses. One test records rejection errors and checks that each message
 * becomes its own response row, linked through the column for its entity type and with one detail
 * row each. The other two insert a declaration and check how GetNctsDeclaration reads it back by
 * movement id.
 */
using System;
using System.Collections.Generic;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco;
using Xunit;

namespace Backend.Tests.NctsPetaPoco
{
    public class NctsDataProviderTests
    {
        /// <summary>
        /// xUnit creates a new class instance for every test, so each test gets its own provider.
        /// </summary>
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("Ncts");

        [Fact]
        public void RejectionErrorsAreRecordedAgainstTheEntityOfTheirType()
        {
            using (var db = m_Databases.GetDatabase())
            {
                // SQLite accepts any declared type name, so GUID and BIT are allowed as column
                // types here.
                db.Execute("CREATE TABLE [Ncts].[NctsErrorResponse] (NctsErrorResponseID GUID, NctsDeclarationID GUID, ArrivalID GUID, NctsUnloadingRemarksID GUID, NctsDeclarationTypeID GUID, Mrn TEXT, RejectionDate DATETIME, ActionToBeTaken TEXT, RejectionReason TEXT)");
                db.Execute("CREATE TABLE [Ncts].[NctsErrorDetail] (NctsErrorDetailID GUID, NctsErrorResponseID GUID, NctsErrorCodeID GUID, NctsRuleConditionID GUID, Type TEXT, Pointer TEXT, FormattedError TEXT, Reason TEXT, OriginalValue TEXT)");
            }

            // The second constructor argument is null, and these calls work without it.
            var provider = new DataProvider(m_Databases, null);
            var declaration = Guid.NewGuid();
            var unloadingRemarks = Guid.NewGuid();

            provider.AddError(declaration, new List<string> { "Invalid MRN" }, NctsEntityType.NctsDeclaration);
            // Two messages for one entity are expected to give two response rows, so 1 + 2 = 3
            // detail rows in total.
            provider.AddError(unloadingRemarks, new List<string> { "Seals missing", "Wrong office" }, NctsEntityType.NctsUnloadingRemarks);

            using (var db = m_Databases.GetDatabase())
            {
                Assert.Equal("Invalid MRN", db.ExecuteScalar<string>("SELECT RejectionReason FROM [Ncts].[NctsErrorResponse] WHERE NctsDeclarationID = @0", declaration));
                // The unloading-remarks rows must leave NctsDeclarationID null, so each error is
                // linked only to the column for its own entity type.
                Assert.Equal(2, db.ExecuteScalar<int>("SELECT COUNT(*) FROM [Ncts].[NctsErrorResponse] WHERE NctsUnloadingRemarksID = @0 AND NctsDeclarationID IS NULL", unloadingRemarks));
                Assert.Equal(3, db.ExecuteScalar<int>("SELECT COUNT(*) FROM [Ncts].[NctsErrorDetail] d JOIN [Ncts].[NctsErrorResponse] r ON r.NctsErrorResponseID = d.NctsErrorResponseID"));
            }
        }

        [Fact]
        public void DeclarationWithAHeaderButNoItemsIsReturnedWithItsHeaderAndNoItems()
        {
            var movement = Guid.NewGuid();
            var declaration = Guid.NewGuid();
            var header = Guid.NewGuid();
            CreateDeclarationTables();
            using (var db = m_Databases.GetDatabase())
            {
                // Values follow the column order: id, movement id, then IsDeleted set to 0.
                db.Execute("INSERT INTO [Ncts].[NctsDeclaration] VALUES (@0, @1, 0)", declaration, movement);
                db.Execute("INSERT INTO [Ncts].[NctsDeclarationHeader] VALUES (@0, @1)", header, declaration);
            }

            var found = new DataProvider(m_Databases, null).GetNctsDeclaration(movement);

            Assert.Equal(header, found.Header.NctsDeclarationHeaderId);
            // There are no item rows, so Items is expected to be an empty collection rather than
            // null.
            Assert.Empty(found.Items);
        }

        [Fact]
        public void DeletedDeclarationOfAMovementIsNotReturned()
        {
            var movement = Guid.NewGuid();
            CreateDeclarationTables();
            using (var db = m_Databases.GetDatabase())
            {
                // IsDeleted is 1, so the movement's only declaration is filtered out and the
                // result is null.
                db.Execute("INSERT INTO [Ncts].[NctsDeclaration] VALUES (@0, @1, 1)", Guid.NewGuid(), movement);
            }

            Assert.Null(new DataProvider(m_Databases, null).GetNctsDeclaration(movement));
        }

        /// <summary>
        /// Used by both declaration tests. The item and special-mention tables are created empty so
        /// that queries against them find no rows.
        /// </summary>
        private void CreateDeclarationTables()
        {
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Ncts].[NctsDeclaration] (NctsDeclarationID GUID, NctsMovementID GUID, IsDeleted BIT)");
                db.Execute("CREATE TABLE [Ncts].[NctsDeclarationHeader] (NctsDeclarationHeaderID GUID, NctsDeclarationID GUID)");
                db.Execute("CREATE TABLE [Ncts].[NctsDeclarationItem] (NctsDeclarationItemID GUID, NctsDeclarationHeaderID GUID, ItemNumber INT)");
                db.Execute("CREATE TABLE [Ncts].[SpecialMention] (SpecialMentionID GUID, NctsDeclarationItemID GUID, SpecialMentionCode TEXT)");
            }
        }
    }
}
