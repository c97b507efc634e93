/*
 * Plain data holder for two deferment values kept as strings and tied to a parent entity; no
 * validation or defaults are applied.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public class DefermentDetails : ICdsDefermentDetails
    {
        #region Implementation of ISequoiaEntity

        public System.Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        #endregion

        public string FirstDeferment { get; set; }

        public string SecondDeferment { get; set; }
    }
}
