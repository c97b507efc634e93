/*
 * Drives two CRM service paths. Email reports go through the real CrmService and a CrmDataProvider
 * over SQLite: one report is saved, read back for the same account, and both returned DTO lists
 * are checked. Item favourites go through ItemFavouritesAutoCreationProcessor with a Castle proxy
 * data provider whose Answers interceptor replies by method name, and the test records what one
 * Process call creates and deletes. Unmatched proxy calls get null or a default value and have no
 * other effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Backend.Tests.Archiving;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.CrmService.ItemFavouritesCreation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using Xunit;

namespace Backend.Tests.CrmServiceHost
{
    public class CrmServiceTests
    {
        /// <summary>
        /// One generator for the class; Castle caches the proxy types it builds, so later proxies
        /// reuse them.
        /// </summary>
        private static readonly ProxyGenerator Proxies = new ProxyGenerator();

        /// <summary>Answers the calls with the given function; any other call returns its type's default.</summary>
        private sealed class Answers : IInterceptor
        {
            private readonly Func<IInvocation, object> m_Answer;

            public Answers(Func<IInvocation, object> answer)
            {
                m_Answer = answer;
            }

            public void Intercept(IInvocation invocation)
            {
                var type = invocation.Method.ReturnType;
                // Null from the function falls back to a default for value-type methods, because a
                // null ReturnValue there makes the proxy throw; System.Void is itself a value
                // type, so it is excluded, as Activator cannot create it.
                invocation.ReturnValue = m_Answer(invocation) ?? (type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null);
            }
        }

        /// <summary>
        /// One pending batch: its id and the JSON of the items it holds.
        /// </summary>
        private sealed class Batch : IItemFavouritesToProcessData
        {
            public Guid CdsItemFavouritesForProcessingId { get; set; }
            public string ItemFavouritesMetaData { get; set; }
        }

        private sealed class ItemFavouriteData : ICdsDeclarationItemFavouriteData
        {
            public Guid CdsDeclarationItemFavouriteId { get; set; }
            public Guid AccountIAccountId { get; set; }
            public string CommodityCode { get; set; }
            public IList<string> CommodityAdditionalCodes { get; set; }
            public string GoodsDescription { get; set; }
            public string ProcedureCode { get; set; }
            public IList<string> ProcedureAdditionalCodes { get; set; }
            public string Preference { get; set; }
            public string OriginCountry { get; set; }
            public string CountryOfPreferentialOrigin { get; set; }
            public string DispatchCountry { get; set; }
            public string DestinationCountry { get; set; }
            public bool IsImport { get; set; }
            public bool IsExport { get; set; }
        }

        [Fact]
        public void SavedEmailReportsComeBackWithTheirReportTypesForTheAccount()
        {
            var databases = new SqliteDatabaseProvider("Crm", "System");
            var c88 = Guid.NewGuid();
            using (var db = databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Crm].[EmailReport] (EmailReportID GUID, AccountID GUID, EmailTo TEXT, CarbonCopy TEXT, BlindCarbonCopy TEXT, Subject TEXT)");
                db.Execute("CREATE TABLE [Crm].[EmailReportAssociatedReport] (EmailReportAssociatedReportID GUID, EmailReportID GUID, ReportTypeID GUID)");
                db.Execute("CREATE TABLE [System].[ReportType] (ReportTypeID GUID, Code TEXT, Name TEXT, IsDeclaration INT, ModifiedOn DATETIME, DisplayName TEXT)");
                db.Execute("INSERT INTO [System].[ReportType] VALUES (@0, 'C88', 'C88 report', 1, NULL, 'C88')", c88);
            }

            // The same DomainEntitiesProvider over an empty container feeds the service and the
            // data provider; the other dependencies are null, so these two calls must not use
            // them.
            var entities = new DomainEntitiesProvider(new UnityContainer());
            var service = new global::CYRETIX.Sequoia.CrmService.CrmService(entities, null, new CrmDataProvider(entities, databases), null, null, null, null);
            var account = new EntityIdentifierDto { EntityId = Guid.NewGuid(), EntityType = "IAccount" };

            // Only the report-type id is sent; the C88 code must be filled in from the
            // [System].[ReportType] row.
            var saved = service.SaveEmailReports(new SaveEmailReportsRequest
            {
                AssociatedAccountIdentifier = account,
                EmailReports = new List<CrmEmailReportDto>
                {
                    new CrmEmailReportDto { EmailTo = "ops@example.com", Subject = "Entries", AssociatedReports = new List<ReportTypeDto> { new ReportTypeDto { ReportTypeId = c88 } } }
                }
            }).EmailReports;
            var read = service.GetEmailReports(new GetEmailReportsRequest { AssociatedAccountIdentifier = account }).EmailReports;

            // The same checks run on the save's response and on the separate read, so both paths
            // must return the joined report type.
            foreach (var report in new[] { Assert.Single(saved), Assert.Single(read) })
            {
                Assert.Equal(("ops@example.com", "Entries"), (report.EmailTo, report.Subject));
                Assert.Equal("C88", Assert.Single(report.AssociatedReports).Code);
            }
        }

        [Fact]
        public void StoredItemFavouritesBecomeTheAccountsFavouritesOnceAndTheirBatchIsDeleted()
        {
            var account = Guid.NewGuid();
            var batchId = Guid.NewGuid();
            var created = new List<ICdsDeclarationItemFavouriteData>();
            IList<Guid> deleted = null;
            // Two items in one batch; the account's stored favourites, answered below, already
            // match the first on commodity code, description and procedure code.
            var items = new[]
            {
                new CdsItemFavouriteInformation { AccountId = account, CommodityCode = "0101", GoodsDescription = "Horses", ProcedureCode = "4000" },
                new CdsItemFavouriteInformation { AccountId = account, CommodityCode = "0202", GoodsDescription = "Beef", ProcedureCode = "4000" }
            };
            var crmData = Proxies.CreateInterfaceProxyWithoutTarget<ICrmDataProvider>(new Answers(call =>
            {
                switch (call.Method.Name)
                {
                    case "GetItemFavouritesToProcess":
                        // The batch metadata is the JSON of the items array, which the processor
                        // must read back into item information.
                        return new List<IItemFavouritesToProcessData> { new Batch { CdsItemFavouritesForProcessingId = batchId, ItemFavouritesMetaData = JsonConvert.SerializeObject(items) } };
                    case "GetCdsDeclarationItemFavourites":
                        // the account already holds the first item
                        return new List<ICdsDeclarationItemFavouriteData> { new ItemFavouriteData { CdsDeclarationItemFavouriteId = Guid.NewGuid(), AccountIAccountId = account, CommodityCode = "0101", GoodsDescription = "Horses", ProcedureCode = "4000" } };
                    case "CreateCdsDeclarationItemFavourite":
                        // Records each create instead of storing it.
                        created.Add((ICdsDeclarationItemFavouriteData)call.Arguments[0]);
                        return null;
                    case "DeleteProcessedItemFavourites":
                        // Captures the batch ids handed over for deletion.
                        deleted = (IList<Guid>)call.Arguments[0];
                        return null;
                }

                // Any other provider call answers null, which Answers turns into the type's
                // default.
                return null;
            }));

            new ItemFavouritesAutoCreationProcessor(new DomainEntitiesProvider(new UnityContainer()), crmData).Process();

            // One create only: "0101" matched the stored favourite and was skipped, leaving "0202"
            // for the account.
            var favourite = Assert.Single(created);
            Assert.Equal(("0202", "Beef", account), (favourite.CommodityCode, favourite.GoodsDescription, favourite.AccountIAccountId));
            // The batch's id is the only one deleted once its items are handled.
            Assert.Equal(new[] { batchId }, deleted);
        }
    }
}
