/*
 * A seal on a declaration. Its identification number is cleaned up when set, and an Order places
 * the seal among others.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    public class CdsDeclarationSeal : ICdsDeclarationSeal
    {
        #region ICdsDeclarationSeal Members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        private string m_IdentificationNumber;

        public string IdentificationNumber
        {
            get { return m_IdentificationNumber; }
            // Non-null input goes through RemoveCarriageReturnLineFeed before being stored. The
            // null check keeps the extension from being called on null, so null stays null.
            set { m_IdentificationNumber = (value != null) ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        public int Order { get; set; }

        #endregion
    }
}
