/*
 * Runs the CDS declaration DataProvider against databases from SqliteDatabaseProvider. xUnit
 * builds a new class instance for every test, so the constructor's table creation runs before each
 * one; tests needing the offline import table create it themselves. Rows are written through the
 * provider or directly through the database's Execute and Insert. They are then read back through
 * the provider's query methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsDeclarationImplementation;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using Xunit;

namespace Backend.Tests.CdsDeclarationPetaPoco
{
    public class CdsDeclarationDataProviderTests
    {
        /// <summary>
        /// Every database the tests and the provider open comes from this one instance.
        /// </summary>
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("Cds");

        public CdsDeclarationDataProviderTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                // Table names carry the [Cds] schema prefix, so the SQL the provider generates has
                // to resolve against these exact tables and columns.
                db.Execute("CREATE TABLE [Cds].[CdsDeclaration] (DeclarationID GUID, DeclarationUcr TEXT, DeclarationUcrPartNumber TEXT, InternalDeclarationTypeID GUID, " +
                           "DeclarationStatusID GUID, MovementReferenceNumber TEXT, IsTraderDressRehearsal BIT, LocalReferenceNumber TEXT, AcceptanceDate DATETIME, " +
                           "MasterUcr TEXT, HeaderData TEXT, CreatedOn DATETIME, AssociatedOfflineExportDeclarationID GUID, TraderReference TEXT, CreatedBy GUID, ModifiedBy GUID, " +
                           "ModifiedOn DATETIME, RowVersion INT, StatusDateTime DATETIME, Exporter TEXT, Importer TEXT, Consignee TEXT, Badge TEXT, WarehouseIdentity TEXT)");
                db.Execute("CREATE TABLE [Cds].[CdsFinalSupplementaryDeclarationDetails] (CdsFinalSupplementaryDeclarationDetailsID GUID, CdsDeclarationID GUID, " +
                           "AuthorisedTraderEori TEXT, ReportingPeriod DATETIME, BranchReference TEXT)");
                db.Execute("CREATE TABLE [Cds].[CdsDeclarationItem] (DeclarationItemID GUID, DeclarationID GUID, ItemData TEXT, ItemNumber INT)");
                db.Execute("CREATE TABLE [Cds].[CdsDocumentUpload] (CdsDocumentUploadID GUID, DeclarationID GUID, DocumentID GUID, FileName TEXT, FileType TEXT, " +
                           "Status INT, StatusDate DATETIME, UploadReference TEXT, UploadFileName TEXT)");
            }
        }

        /// <summary>
        /// Creates a new provider on each call. The first test saves and reads with separate
        /// instances, so the read cannot reuse anything the save kept in memory.
        /// </summary>
        private DataProvider Provider() => new DataProvider(m_Databases, new MapperFactory(), new SequoiaQueryToSqlGenerator());

        // the provider's own (internal) data classes, as the service gets them back from it
        private static T New<T>(string name) => (T)Activator.CreateInstance(typeof(DataProvider).Assembly.GetType("CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco." + name), true);

        [Fact]
        public void ASavedDeclarationIsReadBackWithItsHeaderDataAndItems()
        {
            var declaration = New<ICdsDeclarationData>("CdsDeclarationData");
            declaration.LocalReferenceNumber = "LRN9";
            declaration.TraderReference = "TR9";
            // DispatchCountry and GoodsDescription have no columns of their own in the tables
            // created above, so their round trip depends on how the provider stores fields outside
            // the named columns.
            declaration.DispatchCountry = "FR";
            var item = New<ICdsDeclarationItemData>("CdsDeclarationItemData");
            item.ItemNumber = 1;
            item.GoodsDescription = "Bolts";
            declaration.DeclarationItems = new List<ICdsDeclarationItemData> { item };

            var saved = Provider().SaveDeclaration(declaration);
            var read = Provider().GetDeclaration(saved.PrimaryKey);

            Assert.Equal("LRN9", read.LocalReferenceNumber);
            Assert.Equal("TR9", read.TraderReference);
            Assert.Equal("FR", read.DispatchCountry);
            Assert.Equal("Bolts", Assert.Single(read.DeclarationItems).GoodsDescription);
        }

        [Fact]
        public void OfflineImportDeclarationInformationJoinsTheConsignmentReferenceAndItsPart()
        {
            var id = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                // Created here rather than in the constructor, because only this test and the next
                // one use the offline import table.
                db.Execute("CREATE TABLE [Cds].[CdsOfflineImportDeclaration] (CdsOfflineImportDeclarationID GUID, UniqueConsignmentReference TEXT, UniqueConsignmentReferencePart TEXT, " +
                           "MovementReferenceNumber TEXT, LocalReferenceNumber TEXT, DeclarationType TEXT, AcceptanceDate DATETIME, IsDeleted INT)");
                db.Execute("INSERT INTO [Cds].[CdsOfflineImportDeclaration] (CdsOfflineImportDeclarationID, UniqueConsignmentReference, UniqueConsignmentReferencePart, " +
                           "MovementReferenceNumber, LocalReferenceNumber, DeclarationType, AcceptanceDate, IsDeleted) VALUES (@0, '9GB123456789000-REF1', '2', 'MRN1', 'LRN1', 'IMC', @1, 0)",
                           id, new DateTime(2020, 3, 1));
            }

            // The query text is a filter on LocalReferenceNumber, handed to the provider's SQL
            // generator.
            var information = Assert.Single(Provider().GetCdsOfflineDeclarationInformationDataList(new SequoiaQuery("LocalReferenceNumber = 'LRN1'")));

            Assert.Equal(id, information.DeclarationId);
            // The reference 9GB123456789000-REF1 and its part 2 are joined with a slash.
            Assert.Equal("9GB123456789000-REF1/2", information.DeclarationUcr);
        }

        [Fact]
        public void OfflineImportDeclarationInformationForAnEmptyQueryLeavesOutDeletedDeclarations()
        {
            var kept = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Cds].[CdsOfflineImportDeclaration] (CdsOfflineImportDeclarationID GUID, UniqueConsignmentReference TEXT, UniqueConsignmentReferencePart TEXT, " +
                           "MovementReferenceNumber TEXT, LocalReferenceNumber TEXT, DeclarationType TEXT, AcceptanceDate DATETIME, IsDeleted INT)");
                // Only the id and IsDeleted are filled. The second row is marked deleted and must
                // not come back.
                db.Execute("INSERT INTO [Cds].[CdsOfflineImportDeclaration] (CdsOfflineImportDeclarationID, IsDeleted) VALUES (@0, 0), (@1, 1)", kept, Guid.NewGuid());
            }

            // An empty query still applies the deleted-row filter.
            Assert.Equal(kept, Assert.Single(Provider().GetCdsOfflineDeclarationInformationDataList(new SequoiaQuery(string.Empty))).DeclarationId);
        }

        [Fact]
        public void DeclarationInformationCarriesTheFinalSupplementaryDetailsOfEachDeclaration()
        {
            var withFsd = Guid.NewGuid();
            var fsdId = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                // There are two declarations, with final supplementary details only for the first;
                // the details row links to it through CdsDeclarationId.
                db.Insert(new CdsDeclarationInformationPoco { CdsDeclarationId = withFsd, LocalReferenceNumber = "LRN1", MovementReferenceNumber = "MRN1", CreatedOn = DateTime.Today });
                db.Insert(new CdsDeclarationInformationPoco { CdsDeclarationId = Guid.NewGuid(), LocalReferenceNumber = "LRN2", CreatedOn = DateTime.Today });
                db.Insert(new CdsFinalSupplementaryDeclarationDetailsPoco { CdsFinalSupplementaryDeclarationDetailsId = fsdId, CdsDeclarationId = withFsd, AuthorisedTraderEori = "GB123", ReportingPeriod = new DateTime(2020, 3, 1) });
            }

            // Ordering by LocalReferenceNumber makes list[0] the LRN1 declaration, which fixes the
            // index checks below.
            var list = Provider().GetCdsDeclarationInformationDataList(new SequoiaQuery("LocalReferenceNumber IS NOT NULL ORDER BY LocalReferenceNumber"));

            Assert.Equal(new[] { "LRN1", "LRN2" }, list.Select(x => x.LocalReferenceNumber));
            Assert.Equal(withFsd, list[0].CdsDeclarationId);
            Assert.Equal("MRN1", list[0].MovementReferenceNumber);
            Assert.Equal(fsdId, list[0].FinalSupplementaryDeclarationDetails.CdsFinalSupplementaryDeclarationDetailsId);
            Assert.Equal("GB123", list[0].FinalSupplementaryDeclarationDetails.AuthorisedTraderEori);
            // With no details the property is null, not an empty object.
            Assert.Null(list[1].FinalSupplementaryDeclarationDetails);
        }

        [Fact]
        public void DocumentUploadsOfADeclarationAreReadWithTheirFileAndStatus()
        {
            var declarationId = Guid.NewGuid();
            var documentId = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Insert(new CdsDocumentUploadPoco { CdsDocumentUploadId = Guid.NewGuid(), DeclarationId = declarationId, DocumentId = documentId, FileName = "invoice.pdf", FileType = ".pdf", Status = 2, UploadReference = "UP1", UploadFileName = "up.pdf" });
                // This upload belongs to another declaration and must be left out.
                db.Insert(new CdsDocumentUploadPoco { CdsDocumentUploadId = Guid.NewGuid(), DeclarationId = Guid.NewGuid(), FileName = "other.pdf" });
            }

            var upload = Assert.Single(Provider().GetCdsDocumentUploads(declarationId));

            Assert.Equal(documentId, upload.DocumentId);
            // The data exposes Filename and UploadFilename where the poco has FileName and
            // UploadFileName, so these lines check the mapping between them.
            Assert.Equal("invoice.pdf", upload.Filename);
            Assert.Equal(".pdf", upload.FileType);
            Assert.Equal(2, upload.Status);
            Assert.Equal("UP1", upload.UploadReference);
            Assert.Equal("up.pdf", upload.UploadFilename);
        }
    }
}
