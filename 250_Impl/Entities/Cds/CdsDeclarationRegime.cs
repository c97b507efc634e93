/*
 * A declaration regime entry with a code, a description and an Order used for sequencing. It is a
 * plain mutable record.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    public class CdsDeclarationRegime : ICdsDeclarationRegime
    {
        #region ICdsDeclarationRegime Members

        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public int Order { get; set; }
        public ISequoiaEntity Parent { get; set; }

        #endregion
    }
}
