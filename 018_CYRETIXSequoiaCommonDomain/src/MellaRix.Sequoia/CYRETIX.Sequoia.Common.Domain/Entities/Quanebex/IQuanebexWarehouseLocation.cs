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

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Entities.Quanebex
{
    public interface IQuanebexWarehouseLocation : ISequoiaEntity
    {
        Guid BadgeId { get; set; }
        string Location { get; set; }
        string Description { get; set; }
        bool IsActive { get; set; }
        DateTime CreatedOn { get; set; }
        string CreatedBy { get; set; }
        DateTime ModifiedOn { get; set; }
        string ModifiedBy { get; set; }
    }
}
