/*
 * Builds the description of which related entities form a full declaration of this type. The
 * constructor sets the default subdivision after the base constructor receives the declaration.
 * GetFullDeclarationSpan produces an ordered list of entity spans: base spans from GetBaseSpan,
 * then header, value buildup and item spans from MakeHeaderSpan and MakeItemSpan. The entries
 * added here match IfdBehaviour's one for one and in the same order, so a change meant for both
 * has to be made in both files.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour
{
    using System.Collections.Generic;

    using FensaFen.Persistence;

    using CYRETIX.Common;

    /// <summary>
    /// Defines the declaration structure for ISD declarations.
    /// </summary>
    internal class IsdBehaviour : DeclarationBehaviourBase
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructs an instance of <see cref="IsdBehaviour"/>
        /// </summary>
        /// <param name="declarationToManage">The declaration to be managed.</param>
        internal IsdBehaviour(Declaration declarationToManage)
            : base(declarationToManage)
        {
            // This is assigned after base construction. IfdBehaviour and IfwBehaviour use the same
            // code, while IswBehaviour uses a different one.
            DefaultSubDivision = "IMA";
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
            // The list is handed to GetBaseSpan before the 23 entries below, so base spans lead.
            // Then 7 header, 7 value buildup and 9 item spans follow.
            GetBaseSpan(entitySpans);

            // Header
            entitySpans.Add(MakeHeaderSpan(EntityRelations.SadHeader_GoodsLocation)); 
            entitySpans.Add(MakeHeaderSpan(EntityRelations.SadHeader_InlandTransportMode));
            entitySpans.Add(MakeHeaderSpan(EntityRelations.SadHeader_BorderTransportMode));
            entitySpans.Add(MakeHeaderSpan(EntityRelations.SadHeader_InvoiceCurrency));
            entitySpans.Add(MakeHeaderSpan(EntityRelations.SadHeader_FirstDanPrefix));
            entitySpans.Add(MakeHeaderSpan(EntityRelations.SadHeader_SecondDanPrefix));
            entitySpans.Add(MakeHeaderSpan(EntityRelations.SadHeader_Shed));

            // Header
            entitySpans.Add(MakeHeaderSpan(EntityRelations.SadHeader_ValueBuildup));
            // Two-relation spans reach from the header to its value buildup and then on to one
            // entity related to it.
            entitySpans.Add(
                MakeHeaderSpan(
                    EntityRelations.SadHeader_ValueBuildup, EntityRelations.ValueBuildup_AirportOfLoadingUnLocation)); 
            entitySpans.Add(
                MakeHeaderSpan(
                    EntityRelations.SadHeader_ValueBuildup, EntityRelations.ValueBuildup_DiscountCurrency)); 
            entitySpans.Add(
                MakeHeaderSpan(
                    EntityRelations.SadHeader_ValueBuildup, EntityRelations.ValueBuildup_FreightChargeCurrency)); 
            entitySpans.Add(
                MakeHeaderSpan(
                    EntityRelations.SadHeader_ValueBuildup, EntityRelations.ValueBuildup_InsuranceCurrency)); 
            entitySpans.Add(
                MakeHeaderSpan(
                    EntityRelations.SadHeader_ValueBuildup, EntityRelations.ValueBuildup_OtherChargesCurrency)); 
            entitySpans.Add(
                MakeHeaderSpan(
                    EntityRelations.SadHeader_ValueBuildup, EntityRelations.ValueBuildup_VatValueAdjustmenCurrency)); 


            // Items
            entitySpans.Add(MakeItemSpan(EntityRelations.DeclarationItem_OriginCountry)); 
            entitySpans.Add(MakeItemSpan(EntityRelations.DeclarationItem_PreferenceCode)); 
            entitySpans.Add(MakeItemSpan(EntityRelations.DeclarationItem_ValuationAdjustment)); 
            entitySpans.Add(MakeItemSpan(EntityRelations.DeclarationItem_ValuationMethod)); 
            entitySpans.Add(MakeItemSpan(EntityRelations.DeclarationItem_Taxline)); 
            // Taxline children follow the Taxline span itself, with the same two-step shape as the
            // value buildup group.
            entitySpans.Add(
                MakeItemSpan(EntityRelations.DeclarationItem_Taxline, EntityRelations.Taxline_TaxOverrideCode)); 
            entitySpans.Add(
                MakeItemSpan(EntityRelations.DeclarationItem_Taxline, EntityRelations.Taxline_TaxPaymentMethod)); 
            entitySpans.Add(
                MakeItemSpan(EntityRelations.DeclarationItem_Taxline, EntityRelations.Taxline_TaxRate)); 
            entitySpans.Add(
                MakeItemSpan(EntityRelations.DeclarationItem_Taxline, EntityRelations.Taxline_TaxType)); 

            // The list is returned as built, one new list per call.
            return entitySpans;
        }

        #endregion
    }
}
