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

        public class Depot
        {
            public int Capacity { get; set; }
        }

        static void Add(PersistenceManager manager, string name, int weight)
        {
            var parcel = manager.CreateEntity<Parcel>();
            parcel["ParcelId"] = Guid.NewGuid();
            parcel["Name"] = name;
            parcel["Weight"] = weight;
            parcel.AddToManager();
        }

        // four parcels, the filter parsed into the query as the client does, and the names and weights of the parcels it selects
        static string[] SelectedParcels(RdbQuery query, string filter)
        {
            var manager = new PersistenceManager();
            Add(manager, "ABC", 1);
            Add(manager, "XYZ", 20);
            Add(manager, "XYZ", 2);
            Add(manager, "ABD", 30);

            new QueryParser().AddFilterClausesToQuery(ref query, filter);

            return manager.GetEntities<Parcel>(query, QueryStrategy.CacheOnly).Select(p => p.Name + p.Weight).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void GridFilterBecomesAnEntityQuerySelectingTheMatchingEntities()
        {
            // the client's grid filter (DevExpress criteria) is turned into the FensaFen query that fetches the rows
            Assert.Equal(new[] { "ABC1", "XYZ20" }, SelectedParcels(new RdbQuery(typeof(Parcel)), "([Name] Like 'AB%' Or [Weight] > 10) And Not [Weight] = 30"));
        }

        [Fact]
        public void GridFilterIsAndedToTheClauseTheQueryAlreadyHas()
        {
            // as the data providers do: a base query with one clause, then the user's filter parsed into it
            Assert.Equal(new[] { "ABC1", "XYZ20" }, SelectedParcels(new RdbQuery(typeof(Parcel), Parcel.WeightColumn, EntityQueryOp.LT, 25), "[Name] Like 'AB%' Or [Weight] > 10"));
        }

        [Fact]
        public void NotOverAGroupWithALikeSelectsTheEntitiesOutsideTheGroup()
        {
            // a grid or folder filter negating a group that holds a Like: the group is parsed whole, then negated
            Assert.Equal(new[] { "XYZ2" }, SelectedParcels(new RdbQuery(typeof(Parcel)), "Not ([Name] Like 'AB%' Or [Weight] > 10)"));
        }

        [Fact]
        public void AFieldIsComparedWithAFieldOfARelatedEntity()
        {
            // a grid filter comparing a column with a related entity's column, named by its dotted path
            var query = new RdbQuery(typeof(Parcel));
            new QueryParser().AddFilterClausesToQuery(ref query, "[Weight] > [Depot.Capacity]");

            var column = (EntityColumn)query.Clauses.Single().Value;
            Assert.Equal("Depot.Capacity", column.ColumnName);
            Assert.Equal(typeof(int), column.DataType);
        }
    }
}
