/*
 * Lookup entry for a location: a code, a name, several alternative port codes as strings, a
 * roll-on roll-off port string and the Id of its country.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    public class UnLocationLookup : IUnLocationLookup
    {
        #region Implementation of IUniqueIdentifier

        public Guid Id
        {
            get;
            set;
        }
        #endregion

        #region Implementation of ISequoiaEntity

        public ISequoiaEntity Parent
        {
            get;
            set;
        }
        #endregion

        #region Implementation of IUnLocationLookup

        public string Code
        {
            get;
            set;
        }

        public string ChiefCode
        {
            get;
            set;
        }

        /// <summary>
        /// IataPortCode, OceanPortCode and ChiefCode are independent strings, and any of them may
        /// be null.
        /// </summary>
        public string IataPortCode
        {
            get;
            set;
        }

        public string OceanPortCode
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// The country is held as a bare Guid rather than a lookup object, so it is never null; an
        /// unset value is Guid.Empty and finding the country is left to the caller.
        /// </summary>
        public Guid CountryId
        {
            get;
            set;
        }

        public string RoRoPort
        {
            get;
            set;
        }
        #endregion
    }
}
