/*
 * Declares a coded measure condition with a description and a list of detail entries.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff
{
    public interface ICommodityMeasureCondition : ISequoiaEntity
    {
        string Code { get; set; }

        string Description { get; set; }

        IList<ICommodityMeasureConditionDetail> Details { get; set; }
    }
}
