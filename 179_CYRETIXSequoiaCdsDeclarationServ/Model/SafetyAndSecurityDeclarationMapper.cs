/*
 * Extension methods that turn a safety and security declaration domain object, together with its
 * items, into the data-layer classes defined below. Each party (consignor, consignee, lodging
 * person, carrier, notify party) is reduced to its AssociatedAccountId, which is null when that
 * party is absent, and consignor and consignee also keep their names. Items are mapped one at a
 * time through the item overload of ToData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    internal static class SafetyAndSecurityDeclarationMapper
    {
        internal static ISafetyAndSecurityDeclarationData ToData(this ISafetyAndSecurityDeclaration declaration)
        {
            // Items is projected without a null check, so declaration.Items must not be null.
            // StatusDescription and LastSubmittingUserId are not set here.
            var data = new SafetyAndSecurityDeclarationData
            {
                SafetyAndSecurityDeclarationId = declaration.Id,
                LocalReferenceNumber = declaration.LocalReferenceNumber,
                MovementReferenceNumber = declaration.MovementReferenceNumber,
                ConsignorId = declaration.Consignor == null ? (Guid?) null : declaration.Consignor.AssociatedAccountId,
                ConsigneeId = declaration.Consignee == null ? (Guid?) null : declaration.Consignee.AssociatedAccountId,
                PersonLodgingEnsId =
                    declaration.LodgingSummaryDeclarationPerson == null
                        ? (Guid?) null
                        : declaration.LodgingSummaryDeclarationPerson.AssociatedAccountId,
                CarrierId =
                    declaration.EntryCarrierTrader == null ? (Guid?) null : declaration.EntryCarrierTrader.AssociatedAccountId,
                NotifyPartyId =
                    declaration.NotifyParty == null ? (Guid?)null : declaration.NotifyParty.AssociatedAccountId,
                ConsignorName = declaration.Consignor == null ? null : declaration.Consignor.Name,
                ConsigneeName = declaration.Consignee == null ? null : declaration.Consignee.Name,
                TraderReference = declaration.TraderReference,
                Items = declaration.Items.Select(x => x.ToData()).ToList()
            };

            // The data class holds StatusCode, StatusDateTime and CreatedOn as non-nullable
            // values, so a null on the domain side leaves the default: 0 for StatusCode and
            // DateTime.MinValue for the two dates.
            if (declaration.StatusCode != null)
                data.StatusCode = declaration.StatusCode.Value;
            if (declaration.StatusDateTime != null)
                data.StatusDateTime = declaration.StatusDateTime.Value;
            if (declaration.CreatedOn != null)
                data.CreatedOn = declaration.CreatedOn.Value;

            return data;
        }

        /// <summary>
        /// Keeps only the item number and the three party account ids; a missing party gives null
        /// for its id.
        /// </summary>
        internal static ISafetyAndSecurityDeclarationItemData ToData(this ISafetyAndSecurityDeclarationItem item)
        {
            var data = new SafetyAndSecurityDeclarationItemData
            {
                ItemNumber = item.ItemNumber,
                ConsignorId = item.Consignor == null ? (Guid?)null : item.Consignor.AssociatedAccountId,
                ConsigneeId = item.Consignee == null ? (Guid?)null : item.Consignee.AssociatedAccountId,
                NotifyPartyId = item.NotifyParty == null ? (Guid?)null : item.NotifyParty.AssociatedAccountId,
            };

            return data;
        }
    }

    /// <summary>
    /// Data-layer record of a declaration. StatusDescription and LastSubmittingUserId exist here,
    /// but ToData leaves them at their defaults.
    /// </summary>
    internal class SafetyAndSecurityDeclarationData : ISafetyAndSecurityDeclarationData
    {
        public Guid SafetyAndSecurityDeclarationId { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public int StatusCode { get; set; }

        public string StatusDescription { get; set; }

        public DateTime StatusDateTime { get; set; }

        public Guid? ConsignorId { get; set; }

        public Guid? ConsigneeId { get; set; }

        public Guid? CarrierId { get; set; }

        public Guid? PersonLodgingEnsId { get; set; }

        public Guid? NotifyPartyId { get; set; }

        public string TraderReference { get; set; }

        public string ConsignorName { get; set; }

        public string ConsigneeName { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid? LastSubmittingUserId { get; set; }

        public IList<ISafetyAndSecurityDeclarationItemData> Items { get; set; }
    }

    /// <summary>
    /// Data-layer record of one declaration item, filled by the item overload of ToData.
    /// </summary>
    internal class SafetyAndSecurityDeclarationItemData : ISafetyAndSecurityDeclarationItemData
    {
        public int ItemNumber { get; set; }

        public Guid? ConsignorId { get; set; }

        public Guid? ConsigneeId { get; set; }

        public Guid? NotifyPartyId { get; set; }
    }
}
