using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto
{ 
    /// <summary>
    /// DTO for representing a single row in the tariffbrowser.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class TariffBrowserRowDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Text { get; set; }

        /// <summary>
        /// Determines the relative placement of the row in the Tariff Browser Tree
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Int32 DisplayOrder { get; set; }

		/// <summary>
		/// Determines the relative display level of the node
		/// </summary>
		[DataMember]
        [ProtoMember(30)]
        public Int32 DisplayLevel { get; set; }         

		/// <summary>
		/// Determines the chapter number
		/// </summary>
		[DataMember]
        [ProtoMember(40)]
        public Int32 Chapter { get; set; }

		/// <summary>
		/// Determines the chapter sub head number
		/// </summary>
		[DataMember]
        [ProtoMember(50)]
        public Int32 ChapterSubHeading { get; set; }

		/// <summary>
		/// Commodity code
		/// </summary>        
		[DataMember]
        [ProtoMember(60)]
        public string CommodityCode { get; set; }

		/// <summary>
		/// Specific provisions
		/// </summary>
		[DataMember]
        [ProtoMember(70)]
        public string SpecificProvisions { get; set; }


		/// <summary>
		/// Units
		/// </summary>        
		[DataMember]
        [ProtoMember(80)]
        public IList<string> Units { get; set; }

		/// <summary>
		/// Full rate
		/// </summary>        
		[DataMember]
        [ProtoMember(90)]
        public string FullRate { get; set; }

		/// <summary>
		/// Value added tax
		/// </summary>        
		[DataMember]
        [ProtoMember(100)]
        public string ValueAddedTax { get; set; }

		/// <summary>
		/// Preferential rates
		/// </summary>       
		[DataMember]
        [ProtoMember(110)]
        public string PreferentialRates { get; set; }

		/// <summary>
		/// The number of foot notes associated to this commodity code
		/// </summary>        
		[DataMember]
        [ProtoMember(120)]
        public int FootNoteCount { get; set; }

        /// <summary>
        /// Constructs an instance of this type.
        /// </summary>
        public TariffBrowserRowDto()
        {
            Units = new List<string>();
        }
    }
}
