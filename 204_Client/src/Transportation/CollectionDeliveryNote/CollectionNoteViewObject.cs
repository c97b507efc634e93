/*
 * Holds the fields of a collection or delivery note as plain settable properties that satisfy the
 * ICollectionDeliveryNoteViewObject contract, with each property tagged with
 * CollectionDeliveryNoteValidationAspect.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.EntityDesign;
using CYRETIX.Sequoia.Common.Domain.BusinessObjects;
using CYRETIX.Sequoia.Common.Domain.Services;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public partial class CollectionNoteViewObject : ICollectionDeliveryNoteViewObject
    {
        /// <summary>
        /// Nullable, so a site that was never chosen stays null rather than becoming Guid.Empty.
        /// </summary>
        [CollectionDeliveryNoteValidationAspect]
        public Guid? SiteId { get; set; }

        [CollectionDeliveryNoteValidationAspect]
        public string Reference { get; set; }

        /// <summary>
        /// The date is nullable and kept apart from the time, which is a free string that this
        /// class neither parses nor checks.
        /// </summary>
        [CollectionDeliveryNoteValidationAspect]
        public DateTime? CollectionDeliveryDate { get; set; }

        [CollectionDeliveryNoteValidationAspect]
        public string CollectionDeliveryTime { get; set; }

        [CollectionDeliveryNoteValidationAspect]
        public string CustomerReference { get; set; }

        [CollectionDeliveryNoteValidationAspect]
        public string OurReference { get; set; }

        [CollectionDeliveryNoteValidationAspect]
        public string TransportCompany { get; set; }
    }
}
