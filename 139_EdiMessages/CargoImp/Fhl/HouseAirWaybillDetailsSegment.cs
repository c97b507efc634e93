/*
 * Writes the house air waybill details by handing the shared builder to four sub-segments in a
 * fixed order: waybill, goods description, harmonised tariff codes, then other control
 * information. The constructor gives every property a fresh instance, so a new object can build at
 * once; callers fill or replace those instances before calling BuildSegment.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl
{
    [Serializable]
    public class HouseAirWaybillDetailsSegment
    {
        private readonly List<OtherControlInformationSegment> m_OtherControlInformationSegments = new List<OtherControlInformationSegment>();

        public HouseAirWaybillSegment HouseAirWaybillSegment { get; set; }
        public DescriptionOfGoodsSegment DescriptionOfGoodsSegment { get; set; }
        public HarmonisedTariffScheduleInformationSegment HarmonisedTariffScheduleInformationSegment { get; set; }
        public OtherControlInformationSegment OtherControlInformationSegment { get; set; }
        
        public HouseAirWaybillDetailsSegment() 
        {
            // The properties are settable and BuildSegment calls each one without a null check, so
            // setting any of them to null makes building throw.
            HouseAirWaybillSegment = new HouseAirWaybillSegment();
            DescriptionOfGoodsSegment = new DescriptionOfGoodsSegment();
            HarmonisedTariffScheduleInformationSegment = new HarmonisedTariffScheduleInformationSegment();
            OtherControlInformationSegment = new OtherControlInformationSegment();
        }

        internal void BuildSegment(StringBuilder message)
        {
            // This call order fixes the order of the lines in the output.
            HouseAirWaybillSegment.BuildSegment(message);
            DescriptionOfGoodsSegment.BuildSegment(message);
            HarmonisedTariffScheduleInformationSegment.BuildSegment(message);
            OtherControlInformationSegment.BuildSegment(message);
        }

    }
}
