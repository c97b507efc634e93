using System;
using System.Collections.Generic;
using System.Linq;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    /// <summary>
    /// Queries to help pull back a collection of NCTS Declaration entities.
    /// </summary>
    public static class NctsDeclarationQueries
    {
        /// <summary>
        /// Makes an query token to retrieve a NCTS Declaration and all its children, given one declaration to fetch.
        /// </summary>
        /// <param name="nctsDeclarationId">The NCTS Declaration ID.</param>
        /// <returns>An query token to retrieve the declaration.</returns>
        public static IEntityQuery GetFullDeclarationWithSpans(Guid nctsDeclarationId)
        {
            RdbQuery query = new RdbQuery(typeof(NctsDeclaration), NctsDeclarationDataRow.NctsDeclarationIDEntityColumn,
                EntityQueryOp.EQ, nctsDeclarationId);

            AddFullDeclarationSpan(query);

            return query;
        }

        /// <summary>
        /// Makes an query token to retrieve a full declaration using the local reference number.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number.</param>
        /// <returns></returns>
        public static IEntityQuery GetFullDeclarationWithSpans(string localReferenceNumber)
        {
            RdbQuery declarationMovementQuery = new RdbQuery(typeof (NctsDeclaration));
            declarationMovementQuery.AddSubquery(EntityRelations.NctsMovement_NctsDeclaration)
                        .AddClause(NctsMovementDataRow.LocalReferenceEntityColumn, EntityQueryOp.EQ, localReferenceNumber);

            AddFullDeclarationSpan(declarationMovementQuery);

            return declarationMovementQuery;
        }

        /// <summary>
        /// Makes an query token to retrieve a NCTS Declaration and all its children, given one declaration to fetch.
        /// </summary>
        /// <returns>An query token to retrieve the declaration.</returns>
        public static IEntityQuery GetFullDeclarationWithSpans(NctsDeclaration declarationToFetch)
        {
            RdbQuery query = new RdbQuery(typeof(NctsDeclaration), NctsDeclarationDataRow.NctsDeclarationIDEntityColumn,
                EntityQueryOp.EQ, declarationToFetch.NctsDeclarationID);

            AddFullDeclarationSpan(query);

            return query;
        }

        /// <summary>
        /// Adds spans to a query so that it retrieves a declaration and all of its children.
        /// </summary>
        private static void AddFullDeclarationSpan(RdbQuery query)
        {
            // Add Header and children
            query.AddSpan(EntityRelations.NctsMovement_NctsDeclaration);
            query.AddSpan(EntityRelations.NctsDeclarationType_NctsDeclaration);

            query.AddSpan(EntityRelations.NctsDeclaration_NctsDeclarationHeader);
            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.NctsDeclarationHeader_NctsDeclarationHeaderParty}));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.NctsDeclarationHeader_NctsDeclarationHeaderParty,EntityRelations.NctsParty_NctsDeclarationHeaderParty}));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.ProcedureType_NctsDeclarationHeader}));

            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.DispatchCountry_NctsDeclarationHeader}));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.DestinationCountry_NctsDeclarationHeader}));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.DepartureCountry_NctsDeclarationHeader}));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.BorderTransportCountry_NctsDeclarationHeader}));

            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.BorderTransportMode_NctsDeclarationHeader}));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.InlandTransportMode_NctsDeclarationHeader}));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[] {EntityRelations.DepartureEuCustomsOffice_NctsDeclarationHeader}));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[] {EntityRelations.DestinationEuCustomsOffice_NctsDeclarationHeader}));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.NctsDeclarationHeader_NctsDeclarationSeal}));

            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.NctsDeclarationHeader_NctsDeclarationHeaderTransitCustomsOffice}));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.NctsDeclarationHeader_NctsDeclarationHeaderTransitCustomsOffice, EntityRelations.EuCustomsOffice_NctsDeclarationHeaderTransitCustomsOffice}));

            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.NctsDeclarationHeader_Guarantee}));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.NctsDeclarationHeader_Guarantee, EntityRelations.Guarantee_GuaranteeReference}));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.NctsDeclarationHeader_Guarantee, EntityRelations.NctsGuaranteeType_Guarantee}));

            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{ EntityRelations.NctsDeclarationHeader_NctsItinerary }));
            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{ EntityRelations.NctsDeclarationHeader_NctsItinerary, EntityRelations.Country_NctsItinerary}));

            //Add Item and children
            query.AddSpan(MakeHeaderEntityRelationSpan(new[]{EntityRelations.NctsDeclarationHeader_NctsDeclarationItem}));
            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.NctsDeclarationType_NctsDeclarationItem}));

            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.DispatchCountry_NctsDeclarationItem}));
            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.DestinationCountry_NctsDeclarationItem}));

            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.NctsDeclarationItem_NctsPreviousDocument}));
            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.NctsDeclarationItem_NctsPreviousDocument, EntityRelations.NctsPreviousDocumentType_NctsPreviousDocument}));

            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.NctsDeclarationItem_NctsDocument}));
            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.NctsDeclarationItem_NctsDocument, EntityRelations.NctsProducedDocumentCode_NctsDocument}));

            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.NctsDeclarationItem_NctsPackage}));
            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.NctsDeclarationItem_NctsPackage, EntityRelations.PackageKind_NctsPackage}));

            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.NctsDeclarationItem_SpecialMention}));
            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.NctsDeclarationItem_SpecialMention, EntityRelations.Country_SpecialMention}));

            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.NctsDeclarationItem_NctsDeclarationItemContainer}));
            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.NctsDeclarationItem_SensitiveGoods}));

            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.NctsDeclarationItem_NctsDeclarationItemParty}));
            query.AddSpan(MakeItemEntityRelationSpan(new[]{EntityRelations.NctsDeclarationItem_NctsDeclarationItemParty, EntityRelations.NctsParty_NctsDeclarationItemParty}));

            // Add NCTS Error data.
            query.AddSpan(EntityRelations.NctsDeclaration_NctsErrorResponse);
            query.AddSpan(EntityRelations.NctsDeclaration_NctsErrorResponse,
                          EntityRelations.NctsErrorResponse_NctsErrorDetail);
            query.AddSpan(EntityRelations.NctsDeclaration_NctsErrorResponse,
                          EntityRelations.NctsErrorResponse_NctsErrorDetail,
                          EntityRelations.NctsErrorCode_NctsErrorDetail);
        }

        /// <summary>
        /// Makes a header entity relation span by prepending the NCTS Declaration and NCTS Declaration Header relations to the list of relations for the span.
        /// </summary>
        /// <param name="relationsToAdd">The relations to add.</param>
        /// <returns></returns>
        private static EntityRelation[] MakeHeaderEntityRelationSpan(IEnumerable<EntityRelation> relationsToAdd)
        {
            List<EntityRelation> relations = new List<EntityRelation> { EntityRelations.NctsDeclaration_NctsDeclarationHeader};
            relations.AddRange(relationsToAdd);
            return relations.ToArray();
        }

        /// <summary>
        /// Makes a item entity relation span by prepending the NCTS Declaration and NCTS Declaration Header Item relations to the list of relations for the span.
        /// </summary>
        /// <param name="relationsToAdd">The relations to add.</param>
        /// <returns></returns>
        private static EntityRelation[] MakeItemEntityRelationSpan(IEnumerable<EntityRelation> relationsToAdd)
        {
            List<EntityRelation> relations = new List<EntityRelation> { EntityRelations.NctsDeclarationHeader_NctsDeclarationItem };
            relations.AddRange(relationsToAdd);
            return MakeHeaderEntityRelationSpan(relations);
        }
    }
}
