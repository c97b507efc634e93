using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Declaration
{
    public class CtcGuarantees : ICtcGuarantees
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Entity references a parent, used in complex entity structures
        /// It is automatically set by the Unity frammework
        /// </summary>
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public int? SequenceNumber { get; set; }
        public string GuaranteeType { get; set; }
        public string OtherGuaranteeReference { get; set; }
        public List<ICtcGuaranteeReference> GuaranteeReferences { get; set; } = new List<ICtcGuaranteeReference>();
    }
}
