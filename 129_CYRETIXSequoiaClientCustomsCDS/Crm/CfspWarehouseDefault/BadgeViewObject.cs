/*
 * Wraps a badge entity for display, exposing its id and a text built from its role and location,
 * which ToString also returns.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.CfspWarehouseDefault
{
    public class BadgeViewObject
    {
        public IBadge WrappedEntity { get; }

        public Guid BadgeId => WrappedEntity.Id;

        /// <summary>
        /// Role and location are joined by one space; a null part becomes empty text, leaving just
        /// the other part next to the space.
        /// </summary>
        public string BadgeCodeDisplayValue => $"{WrappedEntity.Role} {WrappedEntity.Location}";

        public BadgeViewObject(IBadge badgeToWrap)
        {
            WrappedEntity = badgeToWrap;
        }

        public override string ToString()
        {
            return BadgeCodeDisplayValue;
        }
    }
}
