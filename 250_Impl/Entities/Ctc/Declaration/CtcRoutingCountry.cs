using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Declaration
{
    public class CtcRoutingCountry: ICtcRoutingCountry
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Entity references a parent, used in complex entity structures
        /// It is automatically set by the Unity frammework
        /// </summary>
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public int? SequenceNumber { get; set; }
        public string Country { get; set; }
    }
}
