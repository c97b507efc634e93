/*
 * Party entity used for the header's consignee, consignor and declarant, holding an optional
 * account id, an Eori string and a name.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

    public class DeclarationParty : IDeclarationParty
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid? AccountId { get; set; }
        public string Eori { get; set; }
        public string Name { get; set; }
    }
}
