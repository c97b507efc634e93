/*
 * Copies the header data of CUSCAR BGM segments onto an agent inventory record, splitting the air
 * waybill number into prefix and master and setting the house bill and timestamps. Of the two
 * variants, the FRC one also copies the split number, clears Status1Set when no status is given,
 * and keeps an existing IsMaster value.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory912.Cuscar
{
    internal static class BgmSegmentTranslator
    {
        internal static void TranslateBgmSegment(AgentInventory agentInventory, CuscarBgmSegment segment)
        {
            // The first three characters become the prefix and the rest the master, so the number
            // must hold at least three characters; "12345678901" gives prefix "123" and master
            // "45678901".
            agentInventory.AirWaybillMaster = segment.AirWaybillNumber.Substring(3);
            agentInventory.AirWaybillPrefix = segment.AirWaybillNumber.Substring(0, 3);
            if (!string.IsNullOrEmpty(segment.HouseBillNumber))
            {
                agentInventory.AirWaybillHouse = segment.HouseBillNumber;
            }
            agentInventory.CcsCreationTime = EdiMessageDateTimeConverter.GetDateTime(segment.CreationDateTime,
                                                                                     DateTimeFormat.YearMonthDayHourMinute);
            // An empty status time leaves any earlier Status1Set value in place.
            if (!string.IsNullOrEmpty(segment.Status1DateTime))
            {
                agentInventory.Status1Set = EdiMessageDateTimeConverter.GetDateTime(segment.Status1DateTime,
                                                                                    DateTimeFormat.YearMonthDayHourMinute);
            }
            // This variant always marks the record as not master, overwriting any prior value.
            agentInventory.IsMaster = false;
        }

        internal static void TranslateFrcBgmSegment(AgentInventory agentInventory, CuscarFrcBgmSegment segment)
        {
            agentInventory.AirWaybillMaster = segment.AirWaybillNumber.Substring(3);
            agentInventory.AirWaybillPrefix = segment.AirWaybillNumber.Substring(0, 3);

            if (!string.IsNullOrEmpty(segment.HouseBillNumber))
            {
                agentInventory.AirWaybillHouse = segment.HouseBillNumber;
            }

            if (!string.IsNullOrEmpty(segment.SplitNumber))
            {
                agentInventory.AirWaybillSplitReference = segment.SplitNumber;
            }

            // Unlike the plain BGM path, a missing status here clears Status1Set.
            if (string.IsNullOrEmpty(segment.Status1))
            {
                agentInventory.Status1Set = null;
            }
            else
            {
                agentInventory.Status1Set = EdiMessageDateTimeConverter.GetDateTime(segment.Status1, DateTimeFormat.YearMonthDayHourMinute);
            }

            // Only a null IsMaster is defaulted; an existing true is kept.
            if (agentInventory.IsMaster == null)
            {
                agentInventory.IsMaster = false;
            }
        }
    }
}
