#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The Collection Note Summary data transfer object
    /// </summary>
    public interface ICollectionNoteSummaryData
    {
        /// <summary>
        ///     The Collection Note identifier
        /// </summary>
        Guid CollectionNoteId { get; set; }

        /// <summary>
        ///     The identifier of an entity which creates the collection note from.
        ///     If a collection note is created from Bookings then
        ///     CollectionNote.ParentEntityId refers to Bookings.BookingId and
        ///     CollectionNote.ParentEntityType equals to "bookings".
        /// </summary>
        Guid? ParentEntityId { get; set; }

        /// <summary>
        ///     The type of parent entity which creates the collection note from.
        ///     If a collection note is created from Bookings then
        ///     CollectionNote.ParentEntityId refers to Bookings.BookingId and
        ///     CollectionNote.ParentEntityType equals to "bookings".
        /// </summary>
        string ParentEntityType { get; set; }

        /// <summary>
        ///     The Collection Note identifier
        /// </summary>
        string Reference { get; set; }

        /// <summary>
        ///     The Consignor you want Helios to collect the goods from.
        /// </summary>
        string CollectFrom { get; set; }

        /// <summary>
        ///     The created on date and time
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        ///     The user name of creator
        /// </summary>
        string CreatedBy { get; set; }
    }
}
