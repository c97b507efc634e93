/*
 * Builds RdbQuery objects that select ReportDocument rows, mostly through the ReportDocumentLink
 * relation. A subquery on the link holds clauses comparing the link's Key column with the Guid of
 * an owner such as a declaration, shipment, consolidation, job header or NCTS declaration. The
 * Declaration, Shipment and Consolidation variants only read their owner's ID and delegate to
 * GetDocumentsByKeyWithoutThumbNail, so a change there affects all three. The WithThumbNail
 * builders add a span over ReportDocument_ReportDocumentThumbnail, which the WithoutThumbNail ones
 * leave out. Document lists are ordered by CreatedOn descending; GetReportById filters on
 * DocumentID and sets no order.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.ComponentModel;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class ReportDocumentQueries
    {
        /// <summary>
        /// Gets the documents by key without thumb nail.
        /// </summary>
        /// <param name="documentKey">The document key.</param>
        /// <returns></returns>
        public static RdbQuery GetDocumentsByKeyWithoutThumbNail(Guid documentKey)
        {
            // The key belongs to ReportDocumentLink, not ReportDocument, so the filter is placed
            // on a subquery over that relation rather than on this query directly.
            RdbQuery query = new RdbQuery(typeof(ReportDocument));

            RdbSubquery subquery = query.AddSubquery(
                EntityRelations.ReportDocument_ReportDocumentLink);

            // A single equality clause on the link key, so documents linked to documentKey are
            // selected.
            subquery.AddClause(ReportDocumentLinkDataRow.KeyEntityColumn,
                EntityQueryOp.EQ, documentKey);

            // Descending CreatedOn puts the newest document first.
            query.AddOrderBy(ReportDocumentDataRow.CreatedOnEntityColumn, ListSortDirection.Descending);

            return query;
        }

        /// <summary>
        /// Gets the documents by declaration without thumb nail.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        /// <returns></returns>
        public static RdbQuery GetDocumentsByDeclarationWithoutThumbNail(Declaration declaration)
        {
           // The declaration must not be null, since its DeclarationID is read before any query is
           // built; the same holds for the shipment and consolidation overloads below.
           return GetDocumentsByKeyWithoutThumbNail(declaration.DeclarationID);
        }

        /// <summary>
        /// Gets the documents by shipment without thumb nail.
        /// </summary>
        /// <param name="shipment">The shipment.</param>
        /// <returns></returns>
        public static RdbQuery GetDocumentsByShipmentWithoutThumbNail(Shipment shipment)
        {
            return GetDocumentsByKeyWithoutThumbNail(shipment.ShipmentID);
        }

        /// <summary>
        /// Gets the documents by consolidation without thumb nail.
        /// </summary>
        /// <param name="consolidation">The consolidation.</param>
        /// <returns></returns>
        public static RdbQuery GetDocumentsByConsolidationWithoutThumbNail(Consolidation consolidation)
        {
            return GetDocumentsByKeyWithoutThumbNail(consolidation.ConsolidationID);
        }

        /// <summary>
        /// Gets the report by identifier.
        /// </summary>
        /// <param name="reportId">The report identifier.</param>
        /// <returns></returns>
        public static RdbQuery GetReportById(Guid reportId)
        {
            var query = new RdbQuery(typeof(ReportDocument));

            // Matches the document's own DocumentID column, so no link subquery is involved and no
            // order is set.
            query.AddClause(ReportDocumentDataRow.DocumentIDEntityColumn, EntityQueryOp.EQ, reportId);

            return query;
        }

        /// <summary>
        /// Gets the documents by key with thumb nail.
        /// </summary>
        /// <param name="documentKey">The document key.</param>
        /// <returns></returns>
        private static RdbQuery GetDocumentsByKeyWithThumbNail(Guid documentKey)
        {
            RdbQuery query = new RdbQuery(typeof(ReportDocument));

            // The span asks for each document's thumbnail through
            // ReportDocument_ReportDocumentThumbnail together with the documents; apart from it,
            // the query is built like GetDocumentsByKeyWithoutThumbNail.
            query.AddSpan(new EntitySpan(typeof(ReportDocument),
                EntityRelations.ReportDocument_ReportDocumentThumbnail));

            RdbSubquery subquery = query.AddSubquery(
                EntityRelations.ReportDocument_ReportDocumentLink);

            subquery.AddClause(ReportDocumentLinkDataRow.KeyEntityColumn,
                EntityQueryOp.EQ, documentKey);

            query.AddOrderBy(ReportDocumentDataRow.CreatedOnEntityColumn, ListSortDirection.Descending);

            return query;
        }

        /// <summary>
        /// Gets the documents by JobHeader with thumb nail.
        /// </summary>
        /// <param name="jobHeader">JobHeader.</param>
        /// <returns>Query</returns>
        public static RdbQuery GetDocumentsByJobHeaderWithThumbNail(JobHeader jobHeader)
        {
            RdbQuery query = new RdbQuery(typeof(ReportDocument));

            query.AddSpan(new EntitySpan(typeof(ReportDocument),
                EntityRelations.ReportDocument_ReportDocumentThumbnail));

            RdbSubquery subquery = query.AddSubquery(
                EntityRelations.ReportDocument_ReportDocumentLink);

            // The order is set before the link clauses are added; it only sorts the result, newest
            // first.
            query.AddOrderBy(ReportDocumentDataRow.CreatedOnEntityColumn, ListSortDirection.Descending);

            // The job header's own clause comes first with no operator after it, and each later
            // clause is followed by an Or. For a job header with two declarations and a shipment,
            // the sequence is Key=J, Key=D1, Or, Key=D2, Or, Key=S, Or, so a link to any of the
            // four IDs matches.
            subquery.AddClause(ReportDocumentLinkDataRow.KeyEntityColumn,
                EntityQueryOp.EQ, jobHeader.JobHeaderID);

            foreach (Declaration declaration in jobHeader.Declarations)
            {
                subquery.AddClause(ReportDocumentLinkDataRow.KeyEntityColumn,
                    EntityQueryOp.EQ, declaration.DeclarationID);
                subquery.AddOperator(EntityBooleanOp.Or);
            }

            // IsBusinessObjectNull guards each optional owner; when one is null, both its clause
            // and its Or are skipped, so clauses and operators stay paired.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.Shipment))
            {
                subquery.AddClause(ReportDocumentLinkDataRow.KeyEntityColumn,
                EntityQueryOp.EQ, jobHeader.Shipment.ShipmentID);
                subquery.AddOperator(EntityBooleanOp.Or);
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.Shipment.Consolidation))
            {
                subquery.AddClause(ReportDocumentLinkDataRow.KeyEntityColumn,
                EntityQueryOp.EQ, jobHeader.Shipment.Consolidation.ConsolidationID);
                subquery.AddOperator(EntityBooleanOp.Or);
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.AgentInventory))
            {
                subquery.AddClause(ReportDocumentLinkDataRow.KeyEntityColumn,
                EntityQueryOp.EQ, jobHeader.AgentInventory.AgentInventoryID);
                subquery.AddOperator(EntityBooleanOp.Or);
            }

            return query;
        }

        /// <summary>
        /// Gets the documents by NctsDeclaration without thumb nail.
        /// </summary>
        /// <param name="nctsDeclaration">Ncts Declaration.</param>
        /// <returns>Query.</returns>
        public static RdbQuery GetDocumentsByNctsDeclarationWithoutThumbNail(NctsDeclaration nctsDeclaration)
        {
            RdbQuery query = new RdbQuery(typeof(ReportDocument));

            RdbSubquery subquery = query.AddSubquery(
                EntityRelations.ReportDocument_ReportDocumentLink);

            subquery.AddClause(ReportDocumentLinkDataRow.KeyEntityColumn,
                EntityQueryOp.EQ, nctsDeclaration.NctsDeclarationID);

            // NctsMovement is read directly, so it must be set on the NCTS declaration before this
            // is called.
            subquery.AddClause(ReportDocumentLinkDataRow.KeyEntityColumn,
                EntityQueryOp.EQ, nctsDeclaration.NctsMovement.NctsMovementID);

            // One Or joins the two clauses, so a link keyed by either the NCTS declaration ID or
            // its movement's ID selects the document.
            subquery.AddOperator(EntityBooleanOp.Or);

            query.AddOrderBy(ReportDocumentDataRow.CreatedOnEntityColumn, ListSortDirection.Descending);

            return query;
        }
    }
}
