using System;
using System.Data;
using System.Linq;
using CYRETIX.Sequoia.DevForce.Filtering;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Xunit;

namespace Backend.Tests.DevForceFiltering
{
    [Collection("Dynamic LINQ")]
    public class QueryParserTests
    {
        public class Parcel : Entity
        {
            public static readonly EntityColumn ParcelIdColumn = new EntityColumn(typeof(Parcel), "ParcelId", typeof(Guid), false, true);
            public static readonly EntityColumn NameColumn = new EntityColumn(typeof(Parcel), "Name", typeof(string), true);
            public static readonly EntityColumn WeightColumn = new EntityColumn(typeof(Parcel), "Weight", typeof(int), false);
            protected Parcel(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
            public string Name { get { return (string)this["Name"]; } }
            public int Weight { get { return (int)this["Weight"]; } }
        }

        static void Add(PersistenceManager manager, string name, int weight)
        {
            var parcel = manager.CreateEntity<Parcel>();
            parcel["ParcelId"] = Guid.NewGuid();
            parcel["Name"] = name;
            parcel["Weight"] = weight;
            parcel.AddToManager();
        }

        [Fact]
        public void GridFilterBecomesAnEntityQuerySelectingTheMatchingEntities()
        {
            // the client's grid filter (DevExpress criteria) is turned into the FensaFen query that fetches the rows
            var manager = new PersistenceManager();
            Add(manager, "ABC", 1);
            Add(manager, "XYZ", 20);
            Add(manager, "XYZ", 2);
            Add(manager, "ABD", 30);
            RdbQuery query = new RdbQuery(typeof(Parcel));

            new QueryParser().AddFilterClausesToQuery(ref query, "([Name] Like 'AB%' Or [Weight] > 10) And Not [Weight] = 30");

            var names = manager.GetEntities<Parcel>(query, QueryStrategy.CacheOnly).Select(p => p.Name + p.Weight).OrderBy(n => n);
            Assert.Equal(new[] { "ABC1", "XYZ20" }, names);
        }
    }
}
