/*
 * Pairs a shed code with a location lookup object. It is a property bag with no behaviour.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex
{
    /// <summary>
    /// This object represents a QuanebexShed.
    /// </summary>
    public class QuanebexShed : IQuanebexShed
    {
        #region IQuanebexShed Members

        public string Code { get; set; }

        /// <summary>
        /// Location holds a lookup object rather than an id. It is not initialised, so it is null
        /// until assigned.
        /// </summary>
        public IUnLocationLookup Location { get; set; }

        #endregion

        #region ISequoiaEntity Members

        public Guid Id { get; set; }

        #endregion

        #region IUniqueIdentifier Members

        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        #endregion
    }
}
