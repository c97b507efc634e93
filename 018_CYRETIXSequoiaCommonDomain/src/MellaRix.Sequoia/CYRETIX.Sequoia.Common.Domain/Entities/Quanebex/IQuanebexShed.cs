#region Using Directives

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
    public interface IQuanebexShed : ISequoiaEntity
    {
        string Code { get; set; }
        IUnLocationLookup Location { get; set; }
    }
}
