/*
 * Tax line entity holding a tax type and a tax rate, both as strings, so the rate is kept as text
 * and is not parsed here.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

    public class DeclarationTaxLine : IDeclarationTaxLine
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string TaxType { get; set; }
        public string TaxRate { get; set; }
    }
}
