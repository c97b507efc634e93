/*
 * Builds one query that fetches a single unloading remarks header by ID together with related
 * data: its movement, seals, parties and their countries, results of control, error responses with
 * their details and codes, country, customs office, declaration header, items and discrepancies.
 * Each relation path is turned into an array by a helper before it is added as a span.
 */
using System.Collections.Generic;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class NctsUnloadingRemarksQueries
    {
        #region NctsUnloadingRemarksHeader

        public static IEntityQuery GetFullUnloadingRemarksWithSpans(NctsUnloadingRemarksHeader unloadingRemarksToFetch)
        {
            // The passed header must be non-null; only its ID is read.
            var query = new RdbQuery(typeof(NctsUnloadingRemarksHeader),
                                     NctsUnloadingRemarksHeaderDataRow.NctsUnloadingRemarksHeaderIDEntityColumn,
                                     EntityQueryOp.EQ, unloadingRemarksToFetch.NctsUnloadingRemarksHeaderID);
            query.AddSpan(EntityRelations.NctsMovement_NctsUnloadingRemarksHeader);
            // Each array is one path that begins at the header, so every later element is reached
            // through the one before it.
            query.AddSpan(MakeHeaderEntityRelationSpan(new[] { EntityRelations.NctsUnloadingRemarksHeader_NctsUnloadingRemarksSeal }));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[] { EntityRelations.NctsParty_NctsUnloadingRemarksHeader, EntityRelations.Country_NctsParty }));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[] { EntityRelations.NctsUnloadingRemarksHeader_NctsUnloadingRemarksResultOfControl, EntityRelations.NctsResultsOfControl_NctsUnloadingRemarksResultOfControl }));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[] { EntityRelations.NctsUnloadingRemarksHeader_NctsErrorResponse, EntityRelations.NctsErrorResponse_NctsErrorDetail, EntityRelations.NctsErrorCode_NctsErrorDetail }));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[] { EntityRelations.Country_NctsUnloadingRemarksHeader }));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[] { EntityRelations.EuCustomsOffice_NctsUnloadingRemarksHeader }));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[] { EntityRelations.NctsDeclarationHeader_NctsUnloadingRemarksHeader }));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[] { EntityRelations.NctsUnloadingRemarksHeader_NctsUnloadingRemarksItem }));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[] { EntityRelations.NctsUnloadingRemarksHeader_NctsUnloadingRemarksDiscrepancy }));

            return query;
        }

        /// <summary>
        /// Copies the given relations, in order, into a new array. An empty sequence gives an empty
        /// array, and a null one makes AddRange throw ArgumentNullException.
        /// </summary>
        private static EntityRelation[] MakeHeaderEntityRelationSpan(IEnumerable<EntityRelation> relationsToAdd)
        {
            var relationsSpan = new List<EntityRelation>();
            relationsSpan.AddRange(relationsToAdd);
            return relationsSpan.ToArray();
        }

        /// <summary>
        /// Puts the header-to-item relation in front, so passing [X] yields [header→item, X]: a
        /// path that starts at the header and runs through its items.
        /// </summary>
        private static EntityRelation[] MakeItemEntityRelationSpan(IEnumerable<EntityRelation> relationsToAdd)
        {
            var relationsSpan = new List<EntityRelation> { EntityRelations.NctsUnloadingRemarksHeader_NctsUnloadingRemarksItem };
            relationsSpan.AddRange(relationsToAdd);
            return MakeHeaderEntityRelationSpan(relationsSpan);
        }

        #endregion
    }
}
