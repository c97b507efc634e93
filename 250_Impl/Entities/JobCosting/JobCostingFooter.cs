/*
 * Stores a site configuration footer: a currency code string, an IsDefault flag and a logo as a
 * raw byte array. The array is held by reference, so changing its contents after assignment
 * changes what the footer holds, and null means no logo. Nothing here stops several footers from
 * being marked IsDefault.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class SiteConfigurationFooter : ISiteConfigurationFooter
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

        #region Implementation of ISiteConfigurationFooter

        /// <summary>
        /// A plain string rather than a currency lookup, so it is not validated here.
        /// </summary>
        public string CurrencyCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets default footer
        /// </summary>
        public bool IsDefault
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or Sets FooterLogo
        /// </summary>
        public byte[] FooterLogo
        {
            get;
            set;
        }
        #endregion

  
    }
}
