/*
 * One customer-defined code and value pair for a declaration. It carries an Order value so a set
 * of entries can be sequenced.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    public class CdsCustomerDefinedInformation : ICdsCustomerDefinedInformation
    {
        #region ICdsCustomerDefinedInformation Members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string Code { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// Order defaults to 0. Nothing here stops two entries from sharing the same value.
        /// </summary>
        public int Order { get; set; }

        #endregion
    }
}
