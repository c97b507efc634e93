/*
 * Declares one condition detail as three plain strings: a code, a requirement and an action, with
 * no typed values.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff
{
    public interface ICommodityMeasureConditionDetail : ISequoiaEntity
    {
        string Code { get; set; }

        string Requirement { get; set; }

        string Action { get; set; }
    }
}
