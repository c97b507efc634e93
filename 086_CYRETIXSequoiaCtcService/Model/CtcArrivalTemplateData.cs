/*
 * Data-layer record of a named arrival template, holding the destination trader and the economic
 * operator taken from the template's goods location.
 */
using System;
using CYRETIX.Sequoia.CtcService;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CtcService.Model
{
    internal class CtcArrivalTemplateData : ICtcArrivalTemplateData
    {
        #region ICtcArrivalTemplateData Members

        public Guid CtcArrivalTemplateId { get; set; }

        public string Name { get; set; }

        public Guid? DestinationTraderId { get; set; }

        public Guid? EconomicOperatorId { get; set; }

        public Guid? ModifiedBy { get; set; }

        #endregion
    }
}
