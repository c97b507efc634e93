using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Licence;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Licence
{
    /// <summary>
    /// Contains details about an organisation marked as being present in the Sequoia Register of Licensees who can
    /// manage their own user accounts
    /// </summary>
    public class LicensedOrganisation : ILicensedOrganisation
    {
        #region ILicensedOrganisation members

        /// <summary>
        /// The name of the organisation
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The date on which the licence for this organisation expires
        /// </summary>
        public DateTime LicenseExpiryDate { get; set; }

        #endregion ILicensedOrganisation members

        #region ISequoiaEntity members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent
        {
            get { return null; }
            set { }
        }

        #endregion ISequoiaEntity members
    }
}
