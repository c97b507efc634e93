using System;
using System.Data;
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

            var byKey = manager.GetEntity<Country>(new PrimaryKey(typeof(Country), country.CountryID));
            Assert.Same(country, byKey);
            Assert.Equal(DataRowState.Unchanged, byKey.RowState);
            Assert.True(byKey.IsActive);
            Assert.NotEqual(Guid.Empty, byKey.CountryID);

            var byIsoCode = manager.GetEntity<Country>(CountryQueries.GetCountryByIsoCode("GB"));
            Assert.Same(country, byIsoCode);
            Assert.True(manager.GetEntity<Country>(CountryQueries.GetCountryByIsoCode("FR")).IsNullEntity);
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

            airport.Country = country;
            manager.SaveChanges();

            Assert.Equal(country.CountryID, airport.CountryID);
            Assert.Same(country, airport.Country);
            airport.Country = null;
            Assert.True(airport.Country.IsNullEntity);
        }

        [Fact]
        public void ALoginWithoutCredentialsIsRefusedAsAMissingUserName()
        {
            var refusal = Assert.Throws<LoginException>(() => new LoginManager().Login(null, new PersistenceManager()));

            Assert.Equal(LoginExceptionType.UserNameMissing, refusal.LoginExceptionType);
        }
    }
}
