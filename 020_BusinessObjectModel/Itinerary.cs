/*
 * Sealed Itinerary entity tied to a SadHeader. It is created through the internal Create factory,
 * which makes the row in the header's PersistenceManager and links it. Public Delete is blocked,
 * so removal goes through the internal RemoveItinerary. Clone copies the row into another manager
 * under a new parent and imports its Country alongside.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;
using FensaFen.Persistence;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class Itinerary : ItineraryDataRow, IEmpty
    {
        private Itinerary() : this(null) { }

        public Itinerary(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {

        }

        [EntityListGridColumn(true)]
        [CYRETIXIncludeInTemplate]
        public override Country Country
        {
            get { return base.Country; }
            set { base.Country = value; }
        }


        internal static Itinerary Create(SadHeader sadHeaderToRelateTo)
        {
            var itinerary = Create<Itinerary>(sadHeaderToRelateTo.PersistenceManager);
            itinerary.SadHeader = sadHeaderToRelateTo;
            return itinerary;
        }

        public override void Delete()
        {
            // Always throws. The internal RemoveItinerary is the only path shown that reaches
            // base.Delete.
            throw new InvalidOperationException("Itineraries should be deleted from the SadHeader record using DeleteItinerary");
        }

        internal void RemoveItinerary()
        {
            base.Delete();
        }


        public Boolean IsEmpty()
        {
            // The itinerary counts as empty exactly when IsBusinessObjectNull reports its Country
            // as null.
            return BusinessObjectFunctions.IsBusinessObjectNull(Country);
        }

        
        internal Itinerary Clone(SadHeader parent, PersistenceManager persistenceManager)
        {
            // The copy is made in the target manager and re-parented to the given SadHeader. The
            // source's Country is then imported into that manager with PreserveChanges.
            var item = BusinessObjectHelperFunctions.CloneObject<Itinerary>(this, persistenceManager);
            item.SadHeader = parent;
            var country =new System.Collections.Generic.List<Entity>() {this.Country};
            persistenceManager.ImportEntities(country, MergeStrategy.PreserveChanges);
            return item;
        }
    }
}
