/*
 * Declares tariff details for one commodity code: its measures, footnote and additional-code
 * strings, and supplementary units. Collections here are IList rather than the List used by the
 * Ctc entities.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff
{
    public interface ICommodityDetail : ISequoiaEntity
    {
        string CommodityCode { get; set; }

        IList<ICommodityMeasure> Measures { get; set; }

        IList<string> FootNotes { get; set; }

        IList<string> AdditionalCodes { get; set; }

        ICommoditySupplementaryUnits CommoditySupplementaryUnits { get; set; }
    }
}
