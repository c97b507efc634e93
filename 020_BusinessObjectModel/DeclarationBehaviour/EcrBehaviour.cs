/*
 * Gives a declaration the shared spans plus header spans for destination country, office of exit
 * and itinerary, and item spans for destination and dispatch country. Its preferred subdivision is
 * "EXK".
 */
using System.Collections.Generic;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour
{
    /// <summary>
    /// Behaviour whose span list adds export routing data to the base set.
    /// </summary>
    internal class EcrBehaviour : DeclarationBehaviourBase
    {
        internal EcrBehaviour(Declaration declarationToManage) : base(declarationToManage)
        {
            // GetDefaultSubDivision looks for this code first and falls back to the first allowed
            // subdivision.
            DefaultSubDivision = "EXK";
        }

        /// <summary>
        /// Starts from the base spans, so everything here comes on top of them in the returned
        /// list.
        /// </summary>
        internal override List<EntitySpan> GetFullDeclarationSpan()
        {
            var entitySpans = new List<EntitySpan>();
            GetBaseSpan(entitySpans);

            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_DestinationCountry}));

            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_OfficeOfExit}));

            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_Itinerary}));
            // Itinerary alone, then the itinerary with its Country, in the same shorter-path-first
            // order the base class uses.
            entitySpans.Add(MakeHeaderSpan(new[] {
                                EntityRelations.SadHeader_Itinerary,
                                EntityRelations.Itinerary_Country}));
                                
            entitySpans.Add(MakeItemSpan(new[] {
                                EntityRelations.DeclarationItem_DestinationCountry}));

            entitySpans.Add(MakeItemSpan(new[] {
                                EntityRelations.DeclarationItem_DispatchCountry}));

            return entitySpans;
        }
    }
}
