/*
 * Data holder for ICdsDeclarationDataElementNameLookup pairing a Tag with its ElementText.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Lookup;

    public class CdsDeclarationDataElementNameLookup : ICdsDeclarationDataElementNameLookup
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// A plain Guid value rather than an object reference, so it can never be null.
        /// </summary>
        public Guid InternalCdsDeclarationTypeId { get; set; }

        public string Tag { get; set; }

        public string ElementText { get; set; }
    }
}
