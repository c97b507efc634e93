/*
 * Bank account details for a declaration: an account number and an identifier held as plain
 * strings.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    public class CdsBankDetails : ICdsBankDetails
    {
        #region ICdsBankDetails Members

        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string AccountNumber { get; set; }
        public string Identifier { get; set; }

        #endregion
    }
}
