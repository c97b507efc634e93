/*
 * Builds NctsParty queries that match a party type and a specific declaration header, declaration
 * item or arrival, reached through a subquery on a link relation. All three methods follow one
 * pattern: a party type ID filter on NctsParty, then a clause on the link row's foreign key.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class NctsPartyQueries
    {
        public static RdbQuery GetHeaderLevelNctsPartyByType(NctsPartyType nctsPartyType, NctsDeclarationHeader nctsDeclarationHeader)
        {
            // Both arguments are dereferenced for their IDs, so neither may be null.
            var query = new RdbQuery(typeof(NctsParty),
                                     NctsPartyDataRow.NctsPartyTypeIDEntityColumn,
                                     EntityQueryOp.EQ, nctsPartyType.NctsPartyTypeID);
            // The subquery keeps only parties linked to this header through header-party link
            // rows; its clause applies to the link table's header ID column.
            query.AddSubquery(EntityRelations.NctsParty_NctsDeclarationHeaderParty)
                .AddClause(NctsDeclarationHeaderPartyDataRow.NctsDeclarationHeaderIDEntityColumn, EntityQueryOp.EQ,
                           nctsDeclarationHeader.NctsDeclarationHeaderID);
            return query;
        }

        public static RdbQuery GetItemLevelNctsPartyByType(NctsPartyType nctsPartyType, NctsDeclarationItem nctsDeclarationItem)
        {
            var query = new RdbQuery(typeof(NctsParty),
                                     NctsPartyDataRow.NctsPartyTypeIDEntityColumn,
                                     EntityQueryOp.EQ, nctsPartyType.NctsPartyTypeID);
            query.AddSubquery(EntityRelations.NctsParty_NctsDeclarationItemParty)
                .AddClause(NctsDeclarationItemPartyDataRow.NctsDeclarationItemIDEntityColumn, EntityQueryOp.EQ,
                           nctsDeclarationItem.NctsDeclarationItemID);
            return query;
        }

        public static RdbQuery GetArrivalNctsPartyByType(NctsPartyType nctsPartyType, NctsArrival nctsArrival)
        {
            var query = new RdbQuery(typeof(NctsParty),
                                     NctsPartyDataRow.NctsPartyTypeIDEntityColumn,
                                     EntityQueryOp.EQ, nctsPartyType.NctsPartyTypeID);
            // Unlike the two declaration methods, the arrival link is keyed on ArrivalID.
            query.AddSubquery(EntityRelations.NctsParty_NctsArrivalParty)
                .AddClause(NctsArrivalPartyDataRow.ArrivalIDEntityColumn, EntityQueryOp.EQ, nctsArrival.ArrivalID);
            return query;
        }
    }
}
