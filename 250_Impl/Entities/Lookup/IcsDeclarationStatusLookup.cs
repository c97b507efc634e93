/*
 * Status entry for IIcsDeclarationStatusLookup: an int Code and a Description plus four boolean
 * flags, all plain auto-properties that default to 0 or false.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    public class IcsDeclarationStatusLookup : IIcsDeclarationStatusLookup
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public int Code { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Each flag is stored on its own; nothing here links CanSend to CanDelete or to the two
        /// publishing flags.
        /// </summary>
        public bool CanSend { get; set; }
        public bool CanDelete { get; set; }
        public bool ShouldPublishStatusUpdatedEvent { get; set; }
        public bool ShouldPublishToastNotification { get; set; }
    }
}
