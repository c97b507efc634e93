/*
 * Pairs a BarcodeLabelType value with an IsCancelled flag as plain settable properties.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public class UserChosenBarCodeLabelType
    {
        public BarcodeLabelType BarcodeLabelType { get; set; }

        /// <summary>
        /// Defaults to false until explicitly set.
        /// </summary>
        public Boolean IsCancelled { get; set; }
    }
}
