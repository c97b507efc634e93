/*
 * Records a default CPC code for one account, keyed by AccountId, together with a supervising
 * office lookup. AccountId is not nullable, so an unset record holds Guid.Empty.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public class CrmCpcDefault : ICrmCpcDefault
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string CpcCode { get; set; }
        public Guid AccountId { get; set; }
        public IQuasalixSupervisingOfficeLookup QuasalixSupervisingOffice { get; set; }
    }
}
