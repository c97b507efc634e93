/*
 * Builds the list of entity spans for this declaration kind, in a fixed order: the shared spans
 * from the base class first, then one header span, then item spans for origin country, valuation
 * method, the tax line and four tax-line children. The constructor also fixes a default
 * subdivision for every instance.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour
{
    using System.Collections.Generic;

    using FensaFen.Persistence;

    using CYRETIX.Common;

    /// <summary>
    /// Defines the declaration structure for SFD declarations.
    /// </summary>
    internal class SfdBehaviour : DeclarationBehaviourBase
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructs an instance of <see cref="SfdBehaviour"/>
        /// </summary>
        /// <param name="declarationToManage">The declaration to be managed.</param>
        internal SfdBehaviour(Declaration declarationToManage)
            : base(declarationToManage)
        {
            // Set once at construction and the same for every instance of this behaviour.
            DefaultSubDivision = "IMC";
        }

        #endregion

        #region Methods

        /// <summary>
        /// Return the declarations span.
        /// </summary>
        /// <returns>Returns a list of <see cref="EntitySpan"/> objects</returns>
        internal override List<EntitySpan> GetFullDeclarationSpan()
        {
            var entitySpans = new List<EntitySpan>();
            // The base helper appends to the list in place, so the shared spans always come before
            // the ones added here.
            GetBaseSpan(entitySpans);

            // Header
            entitySpans.Add(MakeHeaderSpan(EntityRelations.SadHeader_InvoiceCurrency));

            // Items
            entitySpans.Add(MakeItemSpan(EntityRelations.DeclarationItem_OriginCountry)); 
            entitySpans.Add(MakeItemSpan(EntityRelations.DeclarationItem_ValuationMethod)); 
            // The tax line gets its own span before the deeper paths that pass through it.
            entitySpans.Add(MakeItemSpan(EntityRelations.DeclarationItem_Taxline)); 
            // A two-argument call spans a two-step path, from item through tax line to one child
            // relation.
            entitySpans.Add(
                MakeItemSpan(EntityRelations.DeclarationItem_Taxline, EntityRelations.Taxline_TaxOverrideCode)); 
            entitySpans.Add(
                MakeItemSpan(EntityRelations.DeclarationItem_Taxline, EntityRelations.Taxline_TaxPaymentMethod)); 
            entitySpans.Add(
                MakeItemSpan(EntityRelations.DeclarationItem_Taxline, EntityRelations.Taxline_TaxRate)); 
            entitySpans.Add(
                MakeItemSpan(EntityRelations.DeclarationItem_Taxline, EntityRelations.Taxline_TaxType)); 

            return entitySpans;
        }

        #endregion
    }
}
