using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Declaration
{
    /// <summary>
    /// Entity representative
    /// </summary>
    public class CtcRepresentative: ICtcRepresentative
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Entity references a parent, used in complex entity structures
        /// It is automatically set by the Unity frammework
        /// </summary>
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public Guid? AssociatedAccountId { get; set; }
        public string IdentificationNumber { get; set; }
        public int? Status { get; set; }
        public ICtcContactPerson ContactDetails { get; set; }
        public string Name { get; set; }
        public string ShortCode { get; set; }
    }
}
