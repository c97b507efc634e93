/*
 * Document record attached through Parent, holding status, code, part, reference and reason as
 * strings plus an optional quantity.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

    public class DeclarationDocument : IDeclarationDocument
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Status { get; set; }
        public string Code { get; set; }
        public string Part { get; set; }
        /// <summary>
        /// Stored as double, unlike the decimal amounts on the header and item; null is allowed.
        /// </summary>
        public double? Quantity { get; set; }
        public string Reference { get; set; }
        public string Reason { get; set; }
    }
}
