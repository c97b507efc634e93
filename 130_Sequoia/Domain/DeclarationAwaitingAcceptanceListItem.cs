/*
 * Holds one declaration row awaiting acceptance as a flat set of settable properties. Its key
 * comes from whichever of two optional declaration IDs is present.
 */
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using System;

namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    public class DeclarationAwaitingAcceptanceListItem : IDeclarationAwaitingAcceptanceListItem
    {
        public Guid PrimaryKey
        {
            // DeclarationId wins whenever it has a value, and CdsDeclarationId is read only when
            // DeclarationId is null. For example, if DeclarationId is null and CdsDeclarationId
            // holds some Guid, the key is that Guid. If both are null, reading .Value throws
            // InvalidOperationException, so at least one must be set before the key is used.
            get { return DeclarationId == null ? CdsDeclarationId.Value : DeclarationId.Value; }
        }
        public Guid? DeclarationId
        {
            get;
            set;
        }
        public string WarehouseAuthorisation
        {
            get;
            set;
        }
        public string DeclarationType
        {
            get;
            set;
        }
        public string BadgeCode
        {
            get;
            set;
        }
        public string DeclarationUcr
        {
            get;
            set;
        }
        public string DeclarationUcrPartNumber
        {
            get;
            set;
        }
        public string TraderReference
        {
            get;
            set;
        }
        public string DefermentNumber
        {
            get;
            set;
        }
        public string ConsignorName
        {
            get;
            set;
        }
        public string ConsigneeName
        {
            get;
            set;
        }
        public string DeclarantName
        {
            get;
            set;
        }
        public string DeclarationStatus
        {
            get;
            set;
        }
        public string StockNumber
        {
            get;
            set;
        }
        public DateTime CreatedOn
        {
            get;
            set;
        }
        /// <summary>
        /// Non-nullable here, unlike ModifiedOn on the other list items, so it reads
        /// DateTime.MinValue until assigned, just like CreatedOn.
        /// </summary>
        public DateTime ModifiedOn
        {
            get;
            set;
        }
        /// <summary>
        /// A non-nullable Guid, while DeclarationStatus above is stored as free text; nothing links
        /// the two.
        /// </summary>
        public Guid RemovalStateID
        {
            get;
            set;
        }
        public Guid? CdsDeclarationId
        {
            get;
            set;
        }
    }
}
