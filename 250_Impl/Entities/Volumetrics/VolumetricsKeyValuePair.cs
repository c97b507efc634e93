/*
 * Mutable data holder implementing IVolumetricsKeyValuePair with an identifier, a parent entity
 * and a string key and value.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Volumetrics;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Volumetrics
{
    public class VolumetricsKeyValuePair : IVolumetricsKeyValuePair
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Nothing here assigns Parent, so it stays null until a caller sets it.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
