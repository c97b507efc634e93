/*
 * Adds each commodity code from a list to the harmonised tariff schedule segment.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfhl
{
    public class FhlTsiPopulator
    {
        internal void PopulateMessage(HarmonisedTariffScheduleInformationSegment segment, IList<string> tariffScheduleInformation)
        {
            // A null list adds no codes.
            if (tariffScheduleInformation == null)
            {
                return;
            }

            // Codes are added one by one, in list order.
            foreach (string commodityCode in tariffScheduleInformation)
            {
                segment.AddCommodityCode(commodityCode);
            }
        }
    }
}
