/*
 * Collects the ICdsMessageDutyVat detail entries for one item, identified by ItemNumber. The
 * constructor creates an empty TaxDetails list so entries can be added without a null check.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsItemLevelTax), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsItemLevelTax : ICdsItemLevelTax
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public int ItemNumber { get; set; }
        public IList<ICdsMessageDutyVat> TaxDetails { get; set; }

        public CdsItemLevelTax()
        {
            TaxDetails = new List<ICdsMessageDutyVat>();
        }
    }
}
