using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Licence;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Licence
{
    /// <summary>
    /// Contains details about whether a registered organisation is licensed to use
    /// specific Sequoia modules. It is used to ensure that organisations can only use the modules they are authorised to.
    /// </summary>
    public class SequoiaLicence : ISequoiaLicence
    {
        #region ISequoiaLicence members

        /// <summary>
        /// The date on which the licence was issued
        /// </summary>
        public DateTime IssuedDate { get; set; }

        /// <summary>
        /// The name of the organisation that issued this licence
        /// </summary>
        public string IssuedBy { get; set; }

        /// <summary>
        /// The name of the organisation the licence is being issued to 
        /// </summary>
        public string IssuedTo { get; set; }

        /// <summary>
        /// The date on which the licence expires
        /// </summary>
        public DateTime ExpiryDate { get; set; }

        /// <summary>
        /// The unique identifier of the <see cref="ILicensedOrganisation"/> for whom the licence is being issued to
        /// </summary>
        public Guid OrganisationId { get; set; }

        /// <summary>
        /// The modules that the organisation owning the unique identifier
        /// specified by the <see cref="OrganisationId"/> is authorised to use
        /// </summary>
        public IList<string> ModuleNames { get; set; }
        #endregion ISequoiaLicence members

        #region ISequoiaEntity members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion ISequoiaEntity members
    }
}
