/*
 * Pairs an AirWaybillType value with an IsCancelled flag as plain settable properties.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public class UserChosenAirWaybillType
    {
        public AirWaybillType AirWaybillType { get; set; }

        /// <summary>
        /// Defaults to false until explicitly set.
        /// </summary>
        public Boolean IsCancelled { get; set; }
    }
}
