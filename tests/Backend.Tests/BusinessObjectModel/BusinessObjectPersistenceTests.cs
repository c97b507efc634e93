/*
 * Exercises business objects held by a PersistenceManager: saving and reading a country back, and
 * the relation between a location and its country. It also covers validation and lookup query
 * rules, splitting and clearing waybill numbers, login refusal, culture-independent parsing of
 * template XML and the formatting of empty flight details. Each test builds its own manager or
 * entities, so no state passes between tests.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using Xunit;

namespace Backend.Tests.BusinessObjectModel
{
    public class BusinessObjectPersistenceTests
    {
        [Fact]
        public void CreatedCountryIsSavedAndReadBackByKeyAndByIsoCode()
        {
            var manager = new PersistenceManager();
            var country = Country.Create(manager);
            country.CountryName = "United Kingdom";
            country.IsoCode = "GB";

            manager.SaveChanges();

            // A lookup by primary key after SaveChanges returns the very instance that was
            // created, and the saved row is Unchanged.
            var byKey = manager.GetEntity<Country>(new PrimaryKey(typeof(Country), country.CountryID));
            Assert.Same(country, byKey);
            Assert.Equal(DataRowState.Unchanged, byKey.RowState);
            // IsActive and a non-empty CountryID come from Country.Create, because the test sets
            // neither.
            Assert.True(byKey.IsActive);
            Assert.NotEqual(Guid.Empty, byKey.CountryID);

            var byIsoCode = manager.GetEntity<Country>(CountryQueries.GetCountryByIsoCode("GB"));
            Assert.Same(country, byIsoCode);
            // A query with no match gives a null entity rather than a null reference, so
            // IsNullEntity can be read straight away.
            Assert.True(manager.GetEntity<Country>(CountryQueries.GetCountryByIsoCode("FR")).IsNullEntity);
        }

        [Fact]
        public void AOneLetterLocationCodeIsReportedAsNotMatchingItsCountry()
        {
            var manager = new PersistenceManager();
            var country = Country.Create(manager);
            country.IsoCode = "GB";
            var location = manager.CreateEntity<UnLocation>();
            location["UnLocationID"] = Guid.NewGuid();
            location.AddToManager();
            // The one-letter code G is checked against the country's ISO code GB, and the rule
            // named below must report the mismatch.
            location.Code = "G";
            location.Name = "Gatwick";
            location.Country = country;

            Assert.Contains(location.ValidateThis(), result => result.RuleName == "UnLocationPortCodePrefixDoesNotMatchCountryRuleName");
        }

        [Fact]
        public void ParentSetOnAChildIsFollowedBackThroughTheRestoredRelation()
        {
            var manager = new PersistenceManager();
            var country = Country.Create(manager);
            country.IsoCode = "GB";
            var airport = manager.CreateEntity<UnLocation>();
            airport["UnLocationID"] = Guid.NewGuid();
            airport.AddToManager();

            // Assigning the Country object fills the CountryID key. Assigning null afterward
            // yields a null entity, not null.
            airport.Country = country;
            manager.SaveChanges();

            Assert.Equal(country.CountryID, airport.CountryID);
            Assert.Same(country, airport.Country);
            airport.Country = null;
            Assert.True(airport.Country.IsNullEntity);
        }

        [Fact]
        public void TheOceanPortLookupOffersTheNonLocalOceanPortsAndTheSouLocation()
        {
            var manager = new PersistenceManager();
            var query = GoodsLocationQueries.GetOceanLocationOfGoodsPortsLookupQuery();

            // FXT matches as a non-local ocean port and SOU matches although it is no ocean port.
            // LHR fails as neither, and FXT fails once it is a local clearance office.
            Assert.True(query.Matches(NewGoodsLocation(manager, "FXT", false, true)));
            Assert.True(query.Matches(NewGoodsLocation(manager, "SOU", false, false)));
            Assert.False(query.Matches(NewGoodsLocation(manager, "LHR", false, false)));
            Assert.False(query.Matches(NewGoodsLocation(manager, "FXT", true, true)));
        }

        private static GoodsLocation NewGoodsLocation(PersistenceManager manager, string code, bool isLocalClearanceOffice, bool isOceanPort)
        {
            var port = manager.CreateEntity<UnLocation>();
            port["UnLocationID"] = Guid.NewGuid();
            port.AddToManager();
            port["IsOceanPort"] = isOceanPort;
            var location = manager.CreateEntity<GoodsLocation>();
            // The goods location takes the port's id as its own key, so the two records share one
            // key.
            location["GoodsLocationID"] = port.UnLocationID;
            location.AddToManager();
            location["Code"] = code;
            location["IsLocalClearanceOffice"] = isLocalClearanceOffice;
            return location;
        }

        [Fact]
        public void ClearingTheFullAirWaybillNumberClearsItsPrefixAndMaster()
        {
            var manager = new PersistenceManager();
            var inventory = manager.CreateEntity<CYRETIX.Sequoia.BusinessObjectModel.AgentInventory>();
            inventory["AgentInventoryID"] = Guid.NewGuid();
            inventory.AddToManager();
            // 125-12345675 splits at the hyphen into prefix 125 and master 12345675; setting the
            // full number to empty must then clear both parts.
            inventory.AirWaybillMasterFull = "125-12345675";
            Assert.Equal("125", inventory.AirWaybillPrefix);
            Assert.Equal("12345675", inventory.AirWaybillMaster);

            inventory.AirWaybillMasterFull = string.Empty;

            Assert.True(string.IsNullOrEmpty(inventory.AirWaybillPrefix));
            Assert.True(string.IsNullOrEmpty(inventory.AirWaybillMaster));
        }

        [Fact]
        public void AnAirWaybillSearchForOneBadgeFiltersOnThatBadgeAlone()
        {
            // With one badge code, the search must hold a single subquery with a single
            // expression.
            var query = AgentInventoryQueries.GetGlobalSearchAgentInventoryQuery(new[] { "AGT" }, "125", "12345675", null, null);

            var badgeFilter = Assert.Single(query.GetSubqueries());
            Assert.Single(badgeFilter.QueryExpressions);
        }

        [Fact]
        public void ALoginWithoutCredentialsIsRefusedAsAMissingUserName()
        {
            // A null login is refused with a LoginException of type UserNameMissing.
            var refusal = Assert.Throws<LoginException>(() => new LoginManager().Login(null, new PersistenceManager()));

            Assert.Equal(LoginExceptionType.UserNameMissing, refusal.LoginExceptionType);
        }

        [Fact]
        public void TheDocumentsOfAJobWithNothingLinkedAreQueriedByTheJobAlone()
        {
            var manager = new PersistenceManager();
            var job = manager.CreateEntity<JobHeader>();
            job["JobHeaderID"] = Guid.NewGuid();
            job.AddToManager();

            // With nothing linked, the documents query filters on the job alone: one expression in
            // one subquery.
            var query = ReportDocumentQueries.GetDocumentsByJobHeaderWithThumbNail(job);

            var linkFilter = Assert.Single(query.GetSubqueries());
            Assert.Single(linkFilter.QueryExpressions);
        }

        [Fact]
        public void TemplateItemPricesStoredWithADecimalPointAreReadAlikeUnderACommaCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE uses a comma as its decimal separator, yet the values below must still
                // read as 12.50 and 1000.25. The finally block restores the thread's culture for
                // later tests.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                var template = new PersistenceManager().CreateEntity<Template>();
                template.Xml = "<Template><DeclarationItem><ItemPrice>12.50</ItemPrice><StatisticalValue>1000.25</StatisticalValue></DeclarationItem></Template>";

                // GetListOfItems fills TemplateItems from Xml, and one DeclarationItem element
                // gives one item.
                template.GetListOfItems();

                var item = Assert.Single(template.TemplateItems);
                Assert.Equal(12.50m, item.ItemPrice);
                Assert.Equal(1000.25m, item.StatisticalValue);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void FlightDetailsWithDateOfAPreArrivalRecordWithoutFlightDateIsReadWithoutADate()
        {
            var inventory = BusinessObjectFunctions.Create<ErtsInventory>(new PersistenceManager());
            // a pre-arrival record is created with its flight date set to null (ErtsInventory.CreatePreArrivalMasterRecord)
            inventory.FlightDate = null;

            // Trim lets the property keep blank padding; any text beyond whitespace fails the
            // check.
            Assert.Equal(string.Empty, inventory.FlightDetailsWithDate.Trim());
        }

        [Fact]
        public void AirWaybillMasterOfATenCharacterMasterDocumentIsNotSplit()
        {
            var shipment = BusinessObjectFunctions.Create<CYRETIX.Sequoia.BusinessObjectModel.Shipment>(new PersistenceManager());
            // Ten characters with no hyphen are not split, unlike the hyphenated form above, so
            // AirWaybillMaster stays empty.
            shipment.Master = "1251234567";

            Assert.True(string.IsNullOrEmpty(shipment.AirWaybillMaster));
        }

        [Fact]
        public void ClearingTheOnwardWaybillNumberOfARemovalLeavesItEmpty()
        {
            var removal = BusinessObjectFunctions.Create<Removal>(new PersistenceManager());
            removal.OnwardMasterWaybillNumber = "125-12345678";

            // Clearing a value that was set must read back as an empty string, because
            // Assert.Equal compares with string.Empty exactly.
            removal.OnwardMasterWaybillNumber = string.Empty;

            Assert.Equal(string.Empty, removal.OnwardMasterWaybillNumber);
        }
    }
}
