/*
 * Sets the gross weight of an agent inventory from a CUSCAR MEA segment, converting pounds to
 * kilograms when the weight code starts with L.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory912.Cuscar
{
    internal static class MeaSegmentTranslator
    {
        internal static void TranslateWeight(AgentInventory agentInventory, CuscarMeaSegment segment)
        {
            // A missing weight leaves the existing gross weight untouched.
            if (segment.Weight == null)
            {
                return;
            }

            agentInventory.GrossWeight = Convert.ToDecimal(segment.Weight);

            // Only the first character is checked; a null code keeps the value as given.
            if (segment.WeightCode != null && segment.WeightCode.Substring(0, 1) == "L")
            {
                agentInventory.GrossWeight = WeightConverter.PoundsToKilograms(agentInventory.GrossWeight.Value);
            }
        }
    }
}
