/*
 * Flat list-row object for a DEP entry: plain settable properties hold header, declaration,
 * arrival, customs status, destination, transport and audit values, and the row's primary key is
 * its DepHeaderID.
 */
using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.Export.DepMainPage
{
    public class DepListViewObject : IDepListItem
    {
        /// <summary>
        /// Has no backing field of its own; it reads DepHeaderID, so it always matches that
        /// property, including after DepHeaderID is reassigned.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return DepHeaderID; }
        }

        public Guid DepHeaderID { get; set; }
        public Guid DepStateID { get; set; }
        public string DepLocation { get; set; }
        public string JobReference { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public DateTime? ArrivalDateTime { get; set; }
        public string StatusOfEntry { get; set; }
        public string Ics { get; set; }
        public string CustomsStatusCode { get; set; }
        public string CustomsStatus { get; set; }
        public DateTime? StatusDateTime { get; set; }
        public string State { get; set; }
        public DateTime? DestinationDateTime { get; set; }
        public string DestinationPort { get; set; }
        public string DestinationShed { get; set; }
        public string TransportIdentity { get; set; }
        public string TransportModeDescription { get; set; }
        public string TransportNationality { get; set; }
        public bool IsDeleted { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Returns the instance itself, so code that can only bind to a property value can still
        /// reach the whole row object.
        /// </summary>
        public DepListViewObject Self
        {
            get { return this; }
        }
    }
}
