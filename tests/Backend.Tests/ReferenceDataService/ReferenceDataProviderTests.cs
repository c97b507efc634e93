/*
 * Runs the reference data provider against a SQLite database from SqliteDatabaseProvider. xUnit
 * builds a new instance for each test, so the constructor creates the tables, a view, and one
 * Germany country before every test. The air carrier test passes the country only by its ISO code
 * and expects the stored country back; it also expects the same id after a delete and re-create,
 * and the carrier to be active again. The supervising office test goes through create, update,
 * search by hash and delete, then expects an update of the deleted office to throw.
 */
using System;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.ReferenceData;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.ReferenceDataService.PetaPoco;
using Xunit;

namespace Backend.Tests.ReferenceDataService
{
    public class ReferenceDataProviderTests
    {
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("System");
        private readonly Guid m_CountryId = Guid.NewGuid();

        public ReferenceDataProviderTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                // Country carries the id, name and ISO code the provider joins an air carrier to.
                db.Execute("CREATE TABLE [System].[Country] (CountryID GUID, CountryName TEXT, IsoCode TEXT)");
                db.Execute("CREATE TABLE [System].[AirCarrier] (AirCarrierID GUID, Code TEXT, Name TEXT, IcaoCode TEXT, AccountNumber TEXT, SendFhl BOOLEAN, " +
                           "SendFwb BOOLEAN, FwbVersion TEXT, FhlPimaAddress TEXT, FwbPimaAddress TEXT, AirWaybillPrefix TEXT, Street1 TEXT, Street2 TEXT, " +
                           "Street3 TEXT, City TEXT, State TEXT, PostCode TEXT, CountryID GUID, Telephone TEXT, Fax TEXT, Email TEXT, Website TEXT, " +
                           "IsActive BOOLEAN, CreatedOn DATETIME, CreatedBy GUID, ModifiedOn DATETIME, ModifiedBy GUID, RowVersion INTEGER)");
                // The view selects every AirCarrier column unchanged, so rows written to the table
                // show through it.
                db.Execute("CREATE VIEW [System].[AirCarrierView] AS SELECT * FROM AirCarrier");
                // Column names follow the properties of IQuasalixSupervisingOfficeData, one column
                // per property.
                db.Execute("CREATE TABLE [System].[QuasalixSupervisingOffice] (QuasalixSupervisingOfficeId GUID, CountryId GUID, Name TEXT, Street TEXT, " +
                           "City TEXT, PostCode TEXT, IsDefault BOOLEAN, SearchHash TEXT, CreatedBy GUID, CreatedOn DATETIME, ModifiedBy GUID, ModifiedOn DATETIME, RowVersion INTEGER)");
                // @0 is a positional parameter, filled by m_CountryId, so the Germany row's id is
                // known to the tests.
                db.Execute("INSERT INTO [System].[Country] (CountryID, CountryName, IsoCode) VALUES (@0, 'Germany', 'DE')", m_CountryId);
            }
        }

        /// <summary>
        /// A plain property bag; Id and AirCarrierID are separate properties, and the test reads
        /// the first from a read and the second from a create.
        /// </summary>
        private class AirCarrier : IAirCarrier
        {
            public Guid Id { get; set; }
            public ISequoiaEntity Parent { get; set; }
            public Guid AirCarrierID { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string IcaoCode { get; set; }
            public string AccountNumber { get; set; }
            public bool SendFhl { get; set; }
            public bool SendFwb { get; set; }
            public string FwbVersion { get; set; }
            public string FhlPimaAddress { get; set; }
            public string FwbPimaAddress { get; set; }
            public string AirWaybillPrefix { get; set; }
            public string Street1 { get; set; }
            public string Street2 { get; set; }
            public string Street3 { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string PostCode { get; set; }
            /// <summary>
            /// Only IsoCode is filled in by the test; the asserts expect the provider to resolve it
            /// to the stored country.
            /// </summary>
            public ICountry Country { get; set; }
            public string Telephone { get; set; }
            public string Fax { get; set; }
            public string Email { get; set; }
            public string Website { get; set; }
            public bool IsActive { get; set; }
            public DateTime CreatedOn { get; set; }
            public Guid CreatedBy { get; set; }
            public DateTime? ModifiedOn { get; set; }
            public Guid? ModifiedBy { get; set; }
        }

        /// <summary>
        /// Only the parameterless create is supported: ICountry gives a Country, and every other
        /// type an AirCarrier. The remaining members throw, so the test fails if the provider uses
        /// them.
        /// </summary>
        private class Provider : IDomainEntitiesProvider
        {
            /// <summary>
            /// The cast goes through object because the two branches have different types that only
            /// T joins.
            /// </summary>
            public T CreateSequoiaEntity<T>() where T : ISequoiaEntity { return (T)(typeof(T) == typeof(ICountry) ? (object)new Country() : new AirCarrier()); }
            public T CreateSequoiaEntity<T>(Guid id) where T : ISequoiaEntity { throw new NotSupportedException(); }
            public T DeserializeSequoiaEntity<T>(IEntityIdentifier entityIdentifier) where T : ISequoiaEntity { throw new NotSupportedException(); }
            public ISequoiaEntity DeserializeSequoiaEntity(IEntityIdentifier entityIdentifier) { throw new NotSupportedException(); }
            public IEntityIdentifier GetEntityIdentifierFromSequoiaEntity(ISequoiaEntity sequoiaEntity) { throw new NotSupportedException(); }
            public IEntityIdentifier MakeEntityIdentifier<TSequoiaEntityType>(Guid primaryKey) where TSequoiaEntityType : ISequoiaEntity { throw new NotSupportedException(); }
        }

        [Fact]
        public void AirCarrierIsStoredWithItsCountryReadBackByCodeAndReactivatedWhenCreatedAgain()
        {
            var provider = new DataProvider(new Provider(), m_Databases);

            // SendFwb is true here and left false in the second create.
            var created = provider.CreateAirCarrier(new AirCarrier { Code = "LH", Name = "Lufthansa", SendFwb = true, Country = new Country { IsoCode = "DE" } });
            // Deleted by code, not by id.
            provider.DeleteAirCarrier("LH");
            var recreated = provider.CreateAirCarrier(new AirCarrier { Code = "LH", Name = "Deutsche Lufthansa", Country = new Country { IsoCode = "DE" } });
            var read = provider.GetAirCarrier("LH");

            Assert.NotEqual(Guid.Empty, created.AirCarrierID);
            // The same id shows that the second create reuses the deleted carrier's row instead of
            // inserting a new one.
            Assert.Equal(created.AirCarrierID, recreated.AirCarrierID);
            Assert.Equal(created.AirCarrierID, read.Id);
            Assert.Equal("Deutsche Lufthansa", read.Name);
            // IsActive true means the re-create made the deleted carrier active again.
            Assert.True(read.IsActive);
            // The id and name are those of the Germany row, although only "DE" was passed in.
            Assert.Equal(m_CountryId, read.Country.Id);
            Assert.Equal("Germany", read.Country.CountryName);
            // No carrier has code "BA", and the provider answers with null.
            Assert.Null(provider.GetAirCarrier("BA"));
        }
        /// <summary>
        /// The id is supplied by the caller before create; CountryId may be null.
        /// </summary>
        private class SupervisingOffice : IQuasalixSupervisingOfficeData
        {
            public Guid QuasalixSupervisingOfficeId { get; set; }
            public Guid? CountryId { get; set; }
            public string Name { get; set; }
            public string Street { get; set; }
            public string City { get; set; }
            public string PostCode { get; set; }
            public bool IsDefault { get; set; }
            public string SearchHash { get; set; }
            public Guid? CreatedBy { get; set; }
            public DateTime? CreatedOn { get; set; }
            public Guid? ModifiedBy { get; set; }
            public DateTime? ModifiedOn { get; set; }
        }

        [Fact]
        public void SupervisingOfficeIsCreatedUpdatedFoundBySearchHashAndDeleted()
        {
            var provider = new DataProvider(new Provider(), m_Databases);
            var office = new SupervisingOffice { QuasalixSupervisingOfficeId = Guid.NewGuid(), Name = "Dover", CountryId = m_CountryId, SearchHash = "h1" };

            provider.CreateQuasalixSupervisingOffice(office);
            office.Name = "Dover East";
            // Update writes the changed name to the row the create made.
            provider.UpdateQuasalixSupervisingOffice(office);

            // Exactly one office has hash "h1", and it carries the updated name.
            var found = Assert.Single(provider.GetQuasalixSupervisingOfficesBySearchHash("h1"));
            Assert.Equal("Dover East", found.Name);
            Assert.Equal(m_CountryId, provider.GetQuasalixSupervisingOffice(office.QuasalixSupervisingOfficeId).CountryId);
            provider.DeleteQuasalixSupervisingOffice(office.QuasalixSupervisingOfficeId);
            Assert.Null(provider.GetQuasalixSupervisingOffice(office.QuasalixSupervisingOfficeId));
            // The row is gone after the delete, so updating it throws instead of silently writing
            // nothing.
            Assert.Throws<InvalidOperationException>(() => provider.UpdateQuasalixSupervisingOffice(office));
        }
    }
}
