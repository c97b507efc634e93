/*
 * A routing country entry for a declaration with an Order for sequencing. The only logic is in the
 * setter, which cleans up the country text before storing it.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    public class CdsDeclarationRoutingCountry : ICdsDeclarationRoutingCountry
    {
        #region ICdsDeclarationRoutingCountry Members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        private string m_Country;

        public string Country
        {
            get { return m_Country; }
            // Non-null values are passed through RemoveCarriageReturnLineFeed before storing. Null
            // skips the call and is stored as null. The getter returns the stored value unchanged.
            set { m_Country = (value != null) ? value.RemoveCarriageReturnLineFeed() : null; }
        }

        public int Order { get; set; }

        #endregion
    }
}
