using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CommodityMeasureV3Dto
    {
        /// <summary>
        /// Gets or sets the description of the duty.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 10)]
        [ProtoMember(10)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the measure code representing the import or export association of the current measure.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 20)]
        [ProtoMember(20)]
        public string Participant { get; set; }

        /// <summary>
        /// Gets or sets the abbreviated measure code representing the tax type of the measure.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 30)]
        [ProtoMember(30)]
        public string TaxType { get; set; }

        /// <summary>
        /// Gets or sets the duty amount applied at customs worldwide where the current measure is in effect.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 40)]
        [ProtoMember(40)]
        public string Duty { get; set; }

        /// <summary>
        /// Gets or sets the quota description referenced by the current measure.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 50)]
        [ProtoMember(50)]
        public string Quota { get; set; }

        /// <summary>
        /// Gets or sets the combined text of valid notes for the measure, including notes for associated measures.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 60)]
        [ProtoMember(60)]
        public string Notes { get; set; }

        /// <summary>
        /// Gets or sets the custom geographic area descriptions combined with country descriptions.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 70)]
        [ProtoMember(70)]
        public IList<CommodityMeasureCountryDto> RelatedCountries { get; set; }

        /// <summary>
        /// Gets or sets the custom measure group code.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 80)]
        [ProtoMember(80)]
        public string MeasureGroupCode { get; set; }

        /// <summary>
        /// Gets or sets the custom measure type code.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 90)]
        [ProtoMember(90)]
        public string MeasureTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the custom duty type code.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 100)]
        [ProtoMember(100)]
        public string DutyTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the custom conditions related to the current tariff rate.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 110)]
        [ProtoMember(110)]
        public IList<CommodityMeasureConditionDto> Conditions { get; set; }

        /// <summary>
        /// Specifies whether the measure is an ordinary customs tariff duty (Import Measure),
        /// VAT measure or Excise Measure (export measures are ignored).
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 120)]
        [ProtoMember(120)]
        public bool IsTariffMeasure { get; set; }

        public CommodityMeasureV3Dto()
        {
            RelatedCountries = new List<CommodityMeasureCountryDto>();
            Conditions = new List<CommodityMeasureConditionDto>();
        }   
    }
}
