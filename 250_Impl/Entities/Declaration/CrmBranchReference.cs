/*
 * Pairs a branch reference code with an associated account name. CrmDeclarationDefaultData holds a
 * list of these.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public class CrmBranchReference : ICrmBranchReference
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string BranchReferenceCode { get; set; }
        public string AssociatedBranchReferenceAccountName { get; set; }
    }
}
