#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enumeration;
using CYRETIX.Sequoia.Common.Domain.Entities.Operational;
using CYRETIX.Sequoia.Common.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Document;
using CYRETIX.Sequoia.Common.Domain.Entities.Finance;
using CYRETIX.Sequoia.Common.Domain.Entities.Operational.Transport;
using CYRETIX.Sequoia.Platform.Services.Messaging.Tasks;
using CYRETIX.Sequoia.Common.Domain.Entities.Contact;
using CYRETIX.Sequoia.Common.Domain.Entities.Location;
using CYRETIX.Sequoia.Common.Domain.Entities.EventLogging;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Entities.Quanebex
{
    public interface IQuanebexInventoryRelease : ISequoiaEntity
    {
        Guid QuanebexReleaseNoteId { get; set; }
        Guid QuanebexInventoryReceiptId { get; set; }
        int PiecesDelivered { get; set; }
        DateTime? ModifiedOn { get; set; }
        Guid? ModifiedBy { get; set; }
    }
}
