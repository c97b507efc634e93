/*
 * Builds the lists of entity spans for a declaration, where each span is a chain of relations
 * rooted at the Declaration type. It also picks the declaration's default subdivision. A subclass
 * sets DefaultSubDivision in its constructor and implements GetFullDeclarationSpan. That method
 * calls GetBaseSpan to add the spans common to every declaration, then appends spans of its own.
 * The Make*Span helpers put the fixed path from Declaration to the header, item or response in
 * front of each relation list they are given. As a result, callers list only the part of the path
 * below that level.
 */
using System;
using System.Collections.Generic;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour
{
    /// <summary>
    /// Shared base for the per-kind behaviours. It holds one declaration, reached through
    /// DeclarationToManage, and builds every span from the Declaration type.
    /// </summary>
    internal abstract class DeclarationBehaviourBase
    {
        /// <summary>
        /// Set once by the constructor and never replaced. No null check is made, so a null
        /// declaration only fails when a member first reads it.
        /// </summary>
        private readonly Declaration m_DeclarationToManage;
        /// <summary>
        /// Cache filled by the PersistenceManager property on its first read. It stays null until
        /// then.
        /// </summary>
        private PersistenceManager m_PersistenceManager;

        /// <summary>
        /// Returns the complete span list for this kind of declaration. Each implementation in this
        /// document creates a new list, passes it to GetBaseSpan, and then adds its own header and
        /// item spans.
        /// </summary>
        internal abstract List<EntitySpan> GetFullDeclarationSpan();

        /// <summary>
        /// Code of the subdivision to prefer. Subclass constructors assign it, and
        /// GetDefaultSubDivision reads it, so an unassigned value simply makes the first allowed
        /// subdivision the result.
        /// </summary>
        protected string DefaultSubDivision { get; set; }

        protected Declaration DeclarationToManage
        {
            get { return m_DeclarationToManage; }
        }

        /// <summary>
        /// Reads the declaration's PersistenceManager lazily and keeps it for later calls. If the
        /// declaration returns null, nothing is cached, and the next read asks again.
        /// </summary>
        protected PersistenceManager PersistenceManager
        {
            get
            {
                if (m_PersistenceManager == null)
                {
                    m_PersistenceManager = m_DeclarationToManage.PersistenceManager;
                }

                return m_PersistenceManager;
            }
        }

        protected DeclarationBehaviourBase(Declaration declarationToManage)
        {
            m_DeclarationToManage = declarationToManage;
        }

        /// <summary>
        /// Searches the declaration type's allowed subdivisions in list order and returns the first
        /// whose SubDivision equals DefaultSubDivision. For example, with DefaultSubDivision "EXK"
        /// and allowed entries [EXA, EXK], the EXK entry is returned. With [EXA, EXB] there is no
        /// match, and the EXA entry comes back from the fallback below.
        /// </summary>
        internal SubDivision GetDefaultSubDivision()
        {
            foreach (var subDivision in DeclarationToManage.DeclarationType.AllowedSubDivisions)
            {
                if (subDivision.SubDivision == DefaultSubDivision)
                {
                    return subDivision;
                }
            }

            // Reached only when no entry matched. An empty list throws InvalidOperationException
            // with a resource message instead of failing on the index below.
            if (DeclarationToManage.DeclarationType.AllowedSubDivisions.Count == 0)
            {
                throw new InvalidOperationException(ClientResources.NoValidSubDivisionsFoundUnableToCreateDeclaration);
            }

            // Fallback when the preferred code is absent: the first allowed entry, whatever its
            // code.
            return DeclarationToManage.DeclarationType.AllowedSubDivisions[0];
        }

        /// <summary>
        /// Appends the shared spans in a fixed order: declaration-level, then header, then
        /// response, then item. It adds to the caller's list without clearing it, so calling it
        /// twice on one list adds every span twice.
        /// </summary>
        protected void GetBaseSpan(List<EntitySpan> entitySpans)
        {
            PopulateDeclarationSpans(entitySpans);
            PopulateDefaultHeaderSpans(entitySpans);
            PopulateResponseSpans(entitySpans);
            PopulateDefaultItemSpans(entitySpans);
        }

        /// <summary>
        /// Spans that start directly at the declaration, with no prefix added. Each longer path
        /// here comes after the shorter path it extends. For example, DeclarationType appears
        /// alone, then DeclarationType followed by AllowedSubDivision.
        /// </summary>
        private void PopulateDeclarationSpans(List<EntitySpan> entitySpans)
        {
            // Single-step span to the header. This is the same relation that MakeHeaderSpan,
            // MakeItemSpan and MakeResponseSpan put first in their paths.
            entitySpans.Add(MakeBaseSpan(new[] {EntityRelations.Declaration_SadHeader}));
            entitySpans.Add(MakeBaseSpan(new[] {EntityRelations.Declaration_DeclarationType}));
            entitySpans.Add(MakeBaseSpan(new[] {EntityRelations.Declaration_DeclarationType, EntityRelations.DeclarationType_AllowedSubDivision}));
            entitySpans.Add(MakeBaseSpan(new[] { EntityRelations.Declaration_DeclarationType, EntityRelations.DeclarationType_AllowedCpc }));
            entitySpans.Add(MakeBaseSpan(new[] { EntityRelations.Declaration_DeclarationType, EntityRelations.DeclarationType_FecInstructionDeclarationType }));
            // Three-step path through the link entity to FecInstruction, extending the two-step
            // span added just before it.
            entitySpans.Add(MakeBaseSpan(new[] { EntityRelations.Declaration_DeclarationType, EntityRelations.DeclarationType_FecInstructionDeclarationType, EntityRelations.FecInstruction_FecInstructionDeclarationType }));
        }

        /// <summary>
        /// Spans below each declaration item. MakeItemSpan puts Declaration_SadHeader and
        /// SadHeader_DeclarationItem in front of each list, so the two-relation list here becomes a
        /// four-relation span.
        /// </summary>
        private void PopulateDefaultItemSpans(List<EntitySpan> entitySpans)
        {
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemAiStatement,
                                EntityRelations.AIStatement_DeclarationItemAiStatement}));
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemAiStatement,
                                EntityRelations.AIStatement_DeclarationItemAiStatement,
                                EntityRelations.AIStatement_AIStatementCode}));

            // Each party kind gets three spans: the link to the party, then the party's Country,
            // then its PartyType. Consignor and the supervising office below follow the same
            // pattern.
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemParty,
                                EntityRelations.ConsigneeParty_DeclarationItemParty}));
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemParty,
                                EntityRelations.ConsigneeParty_DeclarationItemParty,
                                EntityRelations.ConsigneeParty_Country}));
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemParty,
                                EntityRelations.ConsigneeParty_DeclarationItemParty,
                                EntityRelations.ConsigneeParty_PartyType}));

            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemParty,
                                EntityRelations.ConsignorParty_DeclarationItemParty}));
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemParty,
                                EntityRelations.ConsignorParty_DeclarationItemParty,
                                EntityRelations.ConsignorParty_Country}));
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemParty,
                                EntityRelations.ConsignorParty_DeclarationItemParty,
                                EntityRelations.ConsignorParty_PartyType}));

            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemParty,
                                EntityRelations.QuasalixSupervisingOfficeParty_DeclarationItemParty}));
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemParty,
                                EntityRelations.QuasalixSupervisingOfficeParty_DeclarationItemParty,
                                EntityRelations.Country_QuasalixSupervisingOfficeParty}));
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemParty,
                                EntityRelations.QuasalixSupervisingOfficeParty_DeclarationItemParty,
                                EntityRelations.PartyType_QuasalixSupervisingOfficeParty}));

            // Package alone, then Package with its PackageKind.
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_Package}));
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_Package,
                                EntityRelations.Package_PackageKind}));

            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_Container}));

            // FEC failures on the item, then the failure's FecInstruction.
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemFecFailure,
                                EntityRelations.FecFailure_DeclarationItemFecFailure}));
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemFecFailure,
                                EntityRelations.FecFailure_DeclarationItemFecFailure,
                                EntityRelations.FecFailure_FecInstruction}));

            // The previous document alone, then with its class, then with its type, all sharing
            // the item prefix.
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_PreviousDocument}));
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_PreviousDocument,
                                EntityRelations.PreviousDocument_PreviousDocumentClass}));
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_PreviousDocument,
                                EntityRelations.PreviousDocument_PreviousDocumentType}));

            // Item documents through the link entity, then each document's code and status.
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemDocument,
                                EntityRelations.Document_DeclarationItemDocument}));
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemDocument,
                                EntityRelations.Document_DeclarationItemDocument,
                                EntityRelations.Document_DocumentCode}));
            entitySpans.Add(MakeItemSpan(new[] { 
                                EntityRelations.DeclarationItem_DeclarationItemDocument,
                                EntityRelations.Document_DeclarationItemDocument,
                                EntityRelations.Document_DocumentStatus}));
        }

        /// <summary>
        /// Spans below the header. MakeHeaderSpan puts Declaration_SadHeader first, so a list with
        /// one relation becomes a two-relation span.
        /// </summary>
        private void PopulateDefaultHeaderSpans(List<EntitySpan> entitySpans)
        {
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderAiStatement,
                                EntityRelations.AIStatement_SadHeaderAiStatement}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderAiStatement,
                                EntityRelations.AIStatement_SadHeaderAiStatement,
                                EntityRelations.AIStatement_AIStatementCode}));

            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderDocument,
                                EntityRelations.Document_SadHeaderDocument}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderDocument,
                                EntityRelations.Document_SadHeaderDocument,
                                EntityRelations.Document_DocumentCode}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderDocument,
                                EntityRelations.Document_SadHeaderDocument,
                                EntityRelations.Document_DocumentStatus}));

            // Five party kinds follow, each with three spans: the link, the link plus Country, and
            // the link plus PartyType.
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.ConsigneeParty_SadHeaderParty}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.ConsigneeParty_SadHeaderParty,
                                EntityRelations.ConsigneeParty_Country}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.ConsigneeParty_SadHeaderParty,
                                EntityRelations.ConsigneeParty_PartyType}));

            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.ConsignorParty_SadHeaderParty}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.ConsignorParty_SadHeaderParty,
                                EntityRelations.ConsignorParty_Country}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.ConsignorParty_SadHeaderParty,
                                EntityRelations.ConsignorParty_PartyType}));

            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.DeclarantParty_SadHeaderParty}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.DeclarantParty_SadHeaderParty,
                                EntityRelations.DeclarantParty_Country}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.DeclarantParty_SadHeaderParty,
                                EntityRelations.DeclarantParty_PartyType}));

            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.PremisesParty_SadHeaderParty}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.PremisesParty_SadHeaderParty,
                                EntityRelations.PremisesParty_Country}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.PremisesParty_SadHeaderParty,
                                EntityRelations.PremisesParty_PartyType}));

            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.QuasalixSupervisingOfficeParty_SadHeaderParty}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.QuasalixSupervisingOfficeParty_SadHeaderParty,
                                EntityRelations.Country_QuasalixSupervisingOfficeParty}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderParty,
                                EntityRelations.QuasalixSupervisingOfficeParty_SadHeaderParty,
                                EntityRelations.PartyType_QuasalixSupervisingOfficeParty}));

            // From here, most entries are single-step header relations, such as amendment,
            // countries, currency and subdivision.
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_Amendment}));

            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderFecFailure,
                                EntityRelations.FecFailure_SadHeaderFecFailure}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadHeaderFecFailure,
                                EntityRelations.FecFailure_SadHeaderFecFailure,
                                EntityRelations.FecFailure_FecInstruction}));

            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_Representation}));

            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_Badge}));

            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_DispatchCountry}));

            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_TransportCountry}));

            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_DeclarationCurrency}));

            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SubDivision}));

            // As a header span this gives Declaration, SadHeader, DeclarationItem. That is the
            // same two-step prefix MakeItemSpan uses.
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_DeclarationItem}));

            // Likewise gives the Declaration, SadHeader, SadResponse path that MakeResponseSpan
            // uses as its prefix.
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_SadResponse}));

            // Extends the dispatch country span from above through group membership, and then on
            // to CountryGroup.
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_DispatchCountry,
                                EntityRelations.Country_CountryGroupMembership}));
            entitySpans.Add(MakeHeaderSpan(new[] { 
                                EntityRelations.SadHeader_DispatchCountry,
                                EntityRelations.Country_CountryGroupMembership,
                                EntityRelations.CountryGroup_CountryGroupMembership}));
        }

        /// <summary>
        /// Two kinds of response under SadResponse. Each becomes a three-relation span once the
        /// response prefix is added.
        /// </summary>
        private void PopulateResponseSpans(List<EntitySpan> entitySpans)
        {
            entitySpans.Add(MakeResponseSpan(new[] { 
                                EntityRelations.SadResponse_SadAcceptanceResponse}));
            entitySpans.Add(MakeResponseSpan(new[] { 
                                EntityRelations.SadResponse_SadErrorResponse}));
        }

        /// <summary>
        /// Copies the given relations into a new array of the same length, with no prefix. A
        /// zero-length input gives a span with no relations, and a null array throws at
        /// children.Length.
        /// </summary>
        protected EntitySpan MakeBaseSpan(params EntityRelation[] children)
        {
            var relations = new EntityRelation[children.Length];

            for (int i = 0; i < children.Length; i++)
            {
                relations[i] = children[i];
            }

            // Every span built here is rooted at the Declaration type.
            return new EntitySpan(typeof(Declaration), relations);
        }

        /// <summary>
        /// Builds an array one longer than the input, puts Declaration_SadHeader at index 0 and
        /// shifts each child up by one. For example, [SadHeader_Seal] becomes
        /// [Declaration_SadHeader, SadHeader_Seal].
        /// </summary>
        protected EntitySpan MakeHeaderSpan(params EntityRelation[] children)
        {
            var relations = new EntityRelation[children.Length + 1];
            relations[0] = EntityRelations.Declaration_SadHeader;

            for (int i = 0; i < children.Length; i++)
            {
                relations[i + 1] = children[i];
            }

            return new EntitySpan(typeof(Declaration), relations);
        }

        /// <summary>
        /// Same shifting with a two-relation prefix, header then item. For example,
        /// [DeclarationItem_Package, Package_PackageKind] becomes [Declaration_SadHeader,
        /// SadHeader_DeclarationItem, DeclarationItem_Package, Package_PackageKind].
        /// </summary>
        protected EntitySpan MakeItemSpan(params EntityRelation[] children)
        {
            var relations = new EntityRelation[children.Length + 2];
            relations[0] = EntityRelations.Declaration_SadHeader;
            relations[1] = EntityRelations.SadHeader_DeclarationItem;

            for (int i = 0; i < children.Length; i++)
            {
                relations[i + 2] = children[i];
            }

            return new EntitySpan(typeof (Declaration), relations);
        }

        /// <summary>
        /// Takes a plain array rather than params, so callers must pass an array. The child
        /// relations go after the Declaration_SadHeader, SadHeader_SadResponse prefix, starting at
        /// index 2.
        /// </summary>
        protected EntitySpan MakeResponseSpan(EntityRelation[] children)
        {
            var relations = new EntityRelation[children.Length + 2];
            relations[0] = EntityRelations.Declaration_SadHeader;
            relations[1] = EntityRelations.SadHeader_SadResponse;

            for (int i = 0; i < children.Length; i++)
            {
                relations[i + 2] = children[i];
            }

            return new EntitySpan(typeof(Declaration), relations);
        }
    }
}
