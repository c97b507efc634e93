/*
 * Plain data holder for a bank account number and an identifier, tied to an owning entity through
 * Parent, with no validation.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public class CdsBankDetails : ICdsBankDetails
    {
        #region Implementation of ISequoiaEntity

        public System.Guid Id { get; set; }
        /// <summary>
        /// Auto-property with no constructor, so it stays null until a caller assigns the owner.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }

        #endregion

        public string AccountNumber { get; set; }

        public string Identifier { get; set; }
    }
}
