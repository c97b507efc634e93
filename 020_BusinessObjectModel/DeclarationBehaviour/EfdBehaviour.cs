/*
 * Gives a declaration the shared spans plus a wide set of header spans: payment method,
 * destination, goods location, both transport modes, invoice currency, shed, seal, office of exit
 * and itinerary. Its item spans cover destination, dispatch and origin country, plus tax lines
 * with their override code, payment method, rate and type. Its preferred subdivision is "EXD".
 */
using System.Collections.Generic;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour
{
    /// <summary>
    /// Behaviour with the broadest span list of these export kinds. It is the only one in this
    /// document that adds origin country per item.
    /// </summary>
    internal class EfdBehaviour : DeclarationBehaviourBase
    {
        internal EfdBehaviour(Declaration declarationToManage) : base(declarationToManage)
        {
            // GetDefaultSubDivision returns the allowed subdivision with this code, or the first
            // allowed one if none matches.
            DefaultSubDivision = "EXD";
        }

        /// <summary>
        /// Adds its spans after GetBaseSpan, so the returned list is the base list followed by
        /// these.
        /// </summary>
        internal override List<EntitySpan> GetFullDeclarationSpan()
        {
            var entitySpans = new List<EntitySpan>();
            GetBaseSpan(entitySpans);

            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_MethodOfPayment}));

            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_DestinationCountry}));

            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_GoodsLocation}));

            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_InlandTransportMode}));

            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_BorderTransportMode}));

            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_InvoiceCurrency}));

            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_Shed}));

            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_Seal}));

            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_OfficeOfExit}));

            // Itinerary alone, followed by itinerary plus Country.
            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_Itinerary}));
            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_Itinerary,
                                EntityRelations.Itinerary_Country}));

            entitySpans.Add(MakeItemSpan(new[] {
                                EntityRelations.DeclarationItem_DestinationCountry}));

            entitySpans.Add(MakeItemSpan(new[] {
                                EntityRelations.DeclarationItem_DispatchCountry}));

            entitySpans.Add(MakeItemSpan(new[] {
                                EntityRelations.DeclarationItem_OriginCountry}));

            // Tax line alone first. The four spans after it each extend this path with one tax
            // lookup, and MakeItemSpan gives each of them the header and item prefix.
            entitySpans.Add(MakeItemSpan(new[] {
                                EntityRelations.DeclarationItem_Taxline}));

            entitySpans.Add(MakeItemSpan(new[] {
                                EntityRelations.DeclarationItem_Taxline,
                                EntityRelations.Taxline_TaxOverrideCode}));

            entitySpans.Add(MakeItemSpan(new[] {
                                EntityRelations.DeclarationItem_Taxline,
                                EntityRelations.Taxline_TaxPaymentMethod}));

            entitySpans.Add(MakeItemSpan(new[] {
                                EntityRelations.DeclarationItem_Taxline,
                                EntityRelations.Taxline_TaxRate}));

            entitySpans.Add(MakeItemSpan(new[] {
                                EntityRelations.DeclarationItem_Taxline,
                                EntityRelations.Taxline_TaxType}));

            return entitySpans;
        }
    }
}
