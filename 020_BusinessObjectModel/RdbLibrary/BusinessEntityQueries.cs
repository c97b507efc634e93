/*
 * Builds persistence queries for declarations, declaration types, document codes and statuses, and
 * ERTS goods-on-hand rows. Each static method returns a new RdbQuery or IEntityQuery; the caller
 * runs it. A query names a root entity type and adds clauses on its columns, spans that name
 * related entities as relation paths from the root, and subqueries that filter the root through a
 * related entity. GetAllDeclarationsModifiedSince starts from GetAllNonRemovalAndOleDeclarations
 * and appends to it; the other methods share no state and need no call order.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary

{
    /// <summary>
    /// Query builders whose root entity is Declaration.
    /// </summary>
    public static class DeclarationQueries
    {
        /// <summary>
        /// Returns a list query for declarations whose IsDeleted column is false. Spans cover the
        /// type, status and SAD header, and from the header its parties, badge, items, countries,
        /// transport modes, responses and warehouse site. A span with several relations is a path
        /// from the root, so each deeper span repeats the links that lead to it.
        /// </summary>
        public static RdbQuery GetDeclarationListQueryWithSpans()
        {   
            //setup the base query with the clauses :
            var query = new RdbQuery(typeof(Declaration));
            //add the spans :
            query.AddSpan(EntityRelations.DeclarationType_Declaration);
            query.AddSpan(EntityRelations.Declaration_DeclarationStatus);
            query.AddSpan(EntityRelations.Declaration_SadHeader);
            // The four party spans share the header and header-party links. Each then ends in one
            // party role and that role's party type.
            query.AddSpan(EntityRelations.Declaration_SadHeader,
                EntityRelations.SadHeader_SadHeaderParty,
                EntityRelations.ConsigneeParty_SadHeaderParty,
                EntityRelations.PartyType_ConsigneeParty);
            query.AddSpan(EntityRelations.Declaration_SadHeader,
                EntityRelations.SadHeader_SadHeaderParty, 
                EntityRelations.ConsignorParty_SadHeaderParty,
                EntityRelations.PartyType_ConsignorParty);
            query.AddSpan(EntityRelations.Declaration_SadHeader,
                EntityRelations.SadHeader_SadHeaderParty,
                EntityRelations.DeclarantParty_SadHeaderParty,
                EntityRelations.PartyType_DeclarantParty);
            query.AddSpan(EntityRelations.Declaration_SadHeader,
                EntityRelations.SadHeader_SadHeaderParty,
                EntityRelations.PremisesParty_SadHeaderParty,
                EntityRelations.PartyType_PremisesParty);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_Badge);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_Badge, EntityRelations.UnLocation_Badge);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_DeclarationItem);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_Representation);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_TransportCountry);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_BorderTransportMode);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_DispatchCountry);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_InlandTransportMode);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_SadResponse);
            // Each acceptance-response lookup needs the whole path header, response, acceptance
            // response, then the lookup relation.
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_SadResponse, EntityRelations.SadResponse_SadAcceptanceResponse);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_SadResponse, EntityRelations.SadResponse_SadAcceptanceResponse, EntityRelations.IcsCode_SadAcceptanceResponse);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_SadResponse, EntityRelations.SadResponse_SadAcceptanceResponse, EntityRelations.StatusOfExportEntry_SadAcceptanceResponse);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_SadResponse, EntityRelations.SadResponse_SadAcceptanceResponse, EntityRelations.EntryRoute_SadAcceptanceResponse);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_SadResponse, EntityRelations.SadResponse_SadAcceptanceResponse, EntityRelations.Shed_SadAcceptanceResponse);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_DeclaredWarehouseSite);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_DeclaredWarehouseSite, EntityRelations.CustomsWarehouseSite_DeclaredWarehouseSite);

            // The spans only choose what else is fetched, so this clause is the only row filter.
            query.AddClause(DeclarationDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);   
            return query;
        }

        /// <summary>
        /// Matches declarations through their SAD header: the header's UCR must equal the argument
        /// and its part number must be null. Declarations stored with a part number are therefore
        /// not matched; GetDeclarationByUcrAndPartNumber finds those.
        /// </summary>
        public static RdbQuery GetDeclarationByUcr(string declarationUcr)
        {
            RdbQuery query = new RdbQuery(typeof(Declaration));

            // The subquery walks Declaration_SadHeader as a child query, so its clauses use
            // SadHeader property names rather than Declaration columns.
            RdbSubquery sub = new RdbSubquery(EntityRelationLink.From(EntityRelations.Declaration_SadHeader, QueryDirection.ChildQuery));
            sub.AddClause(EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, EntityQueryOp.EQ ,
                          declarationUcr);
            sub.AddClause(EntityPropertyDescriptors.SadHeader.DeclartionUcrPartNumber.Name, EntityQueryOp.IsNull);

            query.AddSubquery(sub);
            return query;
        }

        public static RdbQuery GetDeclarationById(Guid declarationId)
        {
            return new RdbQuery(typeof (Declaration), DeclarationDataRow.DeclarationIDEntityColumn, EntityQueryOp.EQ, declarationId);
        }

        /// <summary>
        /// Selects one declaration by ID and spans whatever relations the declaration reports in
        /// GetFullDeclarationSpan. A null declaration throws when DeclarationID is read. Unlike the
        /// other queries here, it sets the query strategy explicitly.
        /// </summary>
        public static RdbQuery GetFullDeclarationQuery(Declaration declaration)
        {
            RdbQuery query = new RdbQuery(typeof(Declaration),
                EntityPropertyDescriptors.Declaration.DeclarationID.Name,
                EntityQueryOp.EQ,
                declaration.DeclarationID);
            query.QueryStrategy = QueryStrategy.DataSourceThenCache;

            foreach (var relation in declaration.GetFullDeclarationSpan())
            {
                query.AddSpan(relation);
            }
            return query;
        }

        /// <summary>
        /// Returns declarations that are not deleted and are linked through a JobDeclaration row to
        /// the job header with the given reference.
        /// </summary>
        public static RdbQuery GetDeclarationByJobReference(string jobReference)
        {
            var query = new RdbQuery(typeof(Declaration),
                                        DeclarationDataRow.IsDeletedEntityColumn,
                                        EntityQueryOp.EQ,
                                        false
                                    );

            // The second AddSubquery is called on the first subquery's result, so joinToParent is
            // the job-header level. The reference clause on it filters job headers, not
            // declarations.
            var joinToParent =  query.AddSubquery(EntityRelations.Declaration_JobDeclaration)
                                     .AddSubquery(EntityRelations.JobHeader_JobDeclaration) ;
            joinToParent.AddClause(JobHeaderDataRow.JobReferenceEntityColumn, 
                                    EntityQueryOp.EQ, 
                                    jobReference
                                  );
            return query;
        }

        /// <summary>
        /// Matches the SAD header on both UCR and part number, so it selects one part of a UCR
        /// rather than the whole-UCR declaration.
        /// </summary>
        public static RdbQuery GetDeclarationByUcrAndPartNumber(string declarationUcr, string partNumber)
        {
            RdbQuery query = new RdbQuery(typeof(Declaration));
            RdbSubquery sub = new RdbSubquery(EntityRelationLink.From(EntityRelations.Declaration_SadHeader, QueryDirection.ChildQuery));
            var sadHeaderDescriptors = EntityPropertyDescriptors.SadHeader;
            sub.AddClause(sadHeaderDescriptors.DeclarationUcr.Name, EntityQueryOp.EQ, declarationUcr);
            sub.AddClause(sadHeaderDescriptors.DeclartionUcrPartNumber.Name, EntityQueryOp.EQ, partNumber);
            query.AddSubquery(sub);
            return query;
        }

        /// <summary>
        /// Declarations that are not deleted and whose declaration type code is none of the four
        /// listed.
        /// </summary>
        public static RdbQuery GetAllNonRemovalAndOleDeclarations()
        {
            RdbQuery query = new RdbQuery(typeof(Declaration),
                                           DeclarationDataRow.IsDeletedEntityColumn,
                                          EntityQueryOp.EQ,
                                          false);

            // The subquery goes from Declaration to its DeclarationType. The NE clauses below are
            // therefore tested against the type's Code column.
            var subquery = query.AddSubquery(new RdbSubquery(EntityRelationLink.From(EntityRelations.Declaration_DeclarationType, QueryDirection.ChildQuery)));
            subquery.AddClause(DeclarationTypeDataRow.CodeEntityColumn, EntityQueryOp.NE, "IAR");
            subquery.AddClause(DeclarationTypeDataRow.CodeEntityColumn, EntityQueryOp.NE, "TSR");
            subquery.AddClause(DeclarationTypeDataRow.CodeEntityColumn, EntityQueryOp.NE, "ISR");
            subquery.AddClause(DeclarationTypeDataRow.CodeEntityColumn, EntityQueryOp.NE, "OLE");
            return query;
        }

        /// <summary>
        /// Adds type and header spans and a date filter to the base query from
        /// GetAllNonRemovalAndOleDeclarations. A declaration counts if it was created at or after
        /// modifiedSince, or if its ModifiedOn is non-null and at or after modifiedSince.
        /// </summary>
        public static RdbQuery GetAllDeclarationsModifiedSince(DateTime modifiedSince)
        {
            RdbQuery query = GetAllNonRemovalAndOleDeclarations();
            
            query.AddSpan(EntityRelations.DeclarationType_Declaration);
            query.AddSpan(EntityRelations.Declaration_SadHeader);

            query.AddClause(DeclarationDataRow.CreatedOnEntityColumn, EntityQueryOp.GE, modifiedSince);
            query.AddClause(DeclarationDataRow.ModifiedOnEntityColumn, EntityQueryOp.GE, modifiedSince);
            query.AddClause(DeclarationDataRow.ModifiedOnEntityColumn, EntityQueryOp.IsNotNull);
            // And is added before Or, so it joins the two ModifiedOn clauses. Or then joins that
            // pair with the CreatedOn clause. Reversing the two calls changes the grouping.
            query.AddOperator(EntityBooleanOp.And);
            query.AddOperator(EntityBooleanOp.Or);
            return query;
        }

        /// <summary>
        /// Selects one declaration by ID with its type, header, header badge, that badge's
        /// BadgeGateway rows and each row's Gateway. The path repeats the badge links at every
        /// depth.
        /// </summary>
        public static RdbQuery GetDeclarationDetailsForSendingToCsp(Guid declarationId)
        {
            RdbQuery query = new RdbQuery(typeof (Declaration),
                                          DeclarationDataRow.DeclarationIDEntityColumn,
                                          EntityQueryOp.EQ, declarationId);
            query.AddSpan(EntityRelations.DeclarationType_Declaration);
            query.AddSpan(EntityRelations.Declaration_SadHeader);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_Badge);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_Badge, EntityRelations.Badge_BadgeGateway);
            query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_Badge, EntityRelations.Badge_BadgeGateway, EntityRelations.Gateway_BadgeGateway);
            return query;
        }
    }

    /// <summary>
    /// Query builders whose root entity is DeclarationType.
    /// </summary>
    public static class DeclarationTypeQueries
    {
        /// <summary>
        /// Matches declaration types by Code. The result is typed as IEntityQuery rather than
        /// RdbQuery.
        /// </summary>
        public static IEntityQuery GetDeclarationTypeByCode(string code)
        {
            IEntityQuery query = new RdbQuery(typeof(DeclarationType), DeclarationTypeDataRow.CodeEntityColumn, EntityQueryOp.EQ, code);
            return query;
        }
    }

    /// <summary>
    /// Query builders for DocumentCode and DocumentStatus lookups.
    /// </summary>
    public static class DocumentQueries
    {
        /// <summary>
        /// Private helper behind the four level and direction methods below. Each flag picks one
        /// boolean DocumentCode property that must be true. For example, headerLevel false and
        /// import true require IsItemLevel = true and IsImport = true.
        /// </summary>
        static RdbQuery DocumentCodeLookupQuery(bool headerLevel, bool import)
        {
            RdbQuery query = new RdbQuery(typeof (DocumentCode));
            string propertyName;
            propertyName =
                headerLevel
                ? EntityPropertyDescriptors.DocumentCode.IsHeaderLevel.Name
                : EntityPropertyDescriptors.DocumentCode.IsItemLevel.Name;
            query.AddClause(propertyName, EntityQueryOp.EQ, true);

            propertyName =
                import
                ? EntityPropertyDescriptors.DocumentCode.IsImport.Name
                : EntityPropertyDescriptors.DocumentCode.IsExport.Name;
            query.AddClause(propertyName, EntityQueryOp.EQ, true);

            return query;
        }

        /// <summary>
        /// Parameterless overload: all document codes, with no clause.
        /// </summary>
        public static RdbQuery DocumentCodeLookupQuery()
        {
            return new RdbQuery(typeof (DocumentCode));
        }

        /// <summary>
        /// All document statuses, with no clause.
        /// </summary>
        public static RdbQuery DocumentStatusLookupQuery()
        {
            return new RdbQuery(typeof(DocumentStatus));
        }

        /// <summary>
        /// Matches document codes by their Code property.
        /// </summary>
        public static RdbQuery DocumentCodeLookupQueryByCode(string code)
        {
            RdbQuery query = new RdbQuery(typeof(DocumentCode),
                                          EntityPropertyDescriptors.DocumentCode.Code.Name,
                                          EntityQueryOp.EQ,
                                          code);
            return query;
        }

        public static RdbQuery ImportHeaderLevelDocumentCodeLookupQuery()
        {
            return DocumentCodeLookupQuery(true, true);
        }

        public static RdbQuery ImportItemLevelDocumentCodeLookupQuery()
        {
            return DocumentCodeLookupQuery(false, true);
        }

        public static RdbQuery ExportHeaderLevelDocumentCodeLookupQuery()
        {
            return DocumentCodeLookupQuery(true, false);
        }

        public static RdbQuery ExportItemLevelDocumentCodeLookupQuery()
        {
            return DocumentCodeLookupQuery(false, false);
        }

        /// <summary>
        /// Returns the statuses allowed for a given document code. A null or null-entity code
        /// returns the unfiltered query, so every status is returned.
        /// </summary>
        public static RdbQuery DocumentStatusLookupQuery(DocumentCode documentCode)
        {
            RdbQuery query = new RdbQuery(typeof(DocumentStatus));
            if (documentCode == null || documentCode.IsNullEntity)
                return query;

            // Walks DocumentStatus to AllowedDocumentStatus, then to DocumentCode. The ID clause
            // therefore selects statuses linked to this code through the allowed-status rows.
            var subQuery = query.AddSubquery(EntityRelations.DocumentStatus_AllowedDocumentStatus).AddSubquery(EntityRelations.DocumentCode_AllowedDocumentStatus);

            subQuery.AddClause(EntityPropertyDescriptors.DocumentCode.DocumentCodeID.Name,
                                EntityQueryOp.EQ,
                                documentCode.DocumentCodeID);
            return query;
        }

        /// <summary>
        /// Matches document statuses by their Code property.
        /// </summary>
        public static RdbQuery DocumentStatusLookupQueryByCode(string code)
        {
            RdbQuery query = new RdbQuery(typeof(DocumentStatus),
                                          EntityPropertyDescriptors.DocumentStatus.Code.Name,
                                          EntityQueryOp.EQ,
                                          code);
            return query;
        }

        /// <summary>
        /// All codes with IsImport true, at header or item level.
        /// </summary>
        public static RdbQuery GetAllImportDocumentCodes()
        {
            RdbQuery query = new RdbQuery(typeof (DocumentCode),
                                          EntityPropertyDescriptors.DocumentCode.IsImport.Name,
                                          EntityQueryOp.EQ,
                                          true);
            return query;
        }


        /// <summary>
        /// All codes with IsExport true, at header or item level.
        /// </summary>
        public static RdbQuery GetAllExportDocumentCodes()
        {
            RdbQuery query = new RdbQuery(typeof(DocumentCode),
                                          EntityPropertyDescriptors.DocumentCode.IsExport.Name,
                                          EntityQueryOp.EQ,
                                          true);
            return query;
        }
   }

     /// <summary>
     /// Query builders whose root entity is ErtsGoodsOnHand.
     /// </summary>
     public static class ErtsGoodsOnHandQueries
    {
         /// <summary>
         /// Returns goods-on-hand rows whose Available is above zero, with inventory and
         /// warehouse-location spans. Rows are limited to badges drawn from the user's ErtsRole
         /// roles. Only the first entry of each role's Settings is read for badges.
         /// </summary>
         public static RdbQuery GetErtsGoodsOnHand(User userToGetListFor)
         {
             RdbQuery query = new RdbQuery(typeof(ErtsGoodsOnHand),
                                     ErtsGoodsOnHandDataRow.AvailableEntityColumn,
                                     EntityQueryOp.GT,
                                     0);
             query.AddSpan(EntityRelations.ErtsGoodsOnHand_ErtsInventory);
             query.AddSpan(EntityRelations.ErtsGoodsOnHand_ErtsWarehouseLocation);

             // The list is not de-duplicated. A badge granted by two roles adds two equal clauses.
             var ownedBadges = new List<Guid>();

             foreach (ErtsRole ertsRole in userToGetListFor.RolesOfType<ErtsRole>())
             {
                 foreach (ErtsRoleBadge ertsRoleBadge in ertsRole.Settings[0].ErtsRoleBadges)
                 {
                     ownedBadges.Add(ertsRoleBadge.BadgeID);
                 }
             }

             if (ownedBadges.Count > 0)
             {
                 bool firstLoop = true;
                 // The first badge clause gets no operator. Each later clause is followed by Or,
                 // which joins it with the result so far. For badges A, B and C the sequence is A,
                 // B, Or, C, Or.
                 foreach (Guid badgeGuid in ownedBadges)
                 {
                     query.AddClause(ErtsGoodsOnHandDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, badgeGuid);
                     if (!firstLoop)
                         query.AddOperator(EntityBooleanOp.Or);
                     firstLoop = false;
                 }
             }
             else
             {
                 // Reached only when the user's roles yield no badges. This inventory-ID clause
                 // then takes the place of the badge clauses.
                 query.AddClause(ErtsGoodsOnHandDataRow.ErtsInventoryIDEntityColumn, EntityQueryOp.EQ, Guid.Empty);
             }
             return query;
         }

        /// <summary>
        /// Every ErtsGoodsOnHand row, with no clause or span, as a base for list views.
        /// </summary>
        public static RdbQuery GetBaseListErtsGoodsOnHandViewQuery()
        {
            RdbQuery query = new RdbQuery(typeof(ErtsGoodsOnHand));
            return query;
        }

    }
}
