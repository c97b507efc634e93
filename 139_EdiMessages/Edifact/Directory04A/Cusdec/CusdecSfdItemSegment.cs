using System;
using System.Collections.ObjectModel;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	/// <summary>
	/// Represents the SFD goods item.
	/// </summary>
	[System.Serializable]
	public class CusdecSfdItemSegment : CusdecCstItemBaseSegment
	{
		#region Fields

		private CusdecMeaMeasurementSegment m_MeaMeasurements;
		private CusdecLocCountrySegment m_LocOrigin;
		private CusdecMoaValueSegment m_MoaItemPrice;
		private Collection<CusdecGeiProcessingInstructionSegment> m_GeiProcessInstructions;
		private CusdecRffDangerousGoodsCodeSegment m_RffDangerousGoods;
		private CusdecRffGoodsDescriptionSegment m_RffGoodsDescription;
		private CusdecNadSegment m_NadConsignee;
		private CusdecNadSegment m_NadConsignor;
		private CusdecNadSegment m_NadSupervisingOffice;
		private Collection<CusdecLocCountrySegment> m_LocRoutingCountries;

		#endregion

		#region Properties

		/// <summary>
		/// Gets the MEA measurement segment.
		/// </summary>
		/// <value>The MEA measuration segment.</value>
		public CusdecMeaMeasurementSegment MeaMeasurements
		{
			get { return m_MeaMeasurements; }
		}

		/// <summary>
		/// Gets the LOC location segment.
		/// </summary>
		/// <value>The LOC location segment.</value>
		public CusdecLocCountrySegment LocOrigin
		{
			get { return m_LocOrigin; }
		}

		/// <summary>
		/// Gets the MOA value segment.
		/// </summary>
		/// <value>The MOA segment.</value>
		public CusdecMoaValueSegment MoaItemPrice
		{
			get { return m_MoaItemPrice; }
		}

		/// <summary>
		/// Gets the collection of GEI processing instructions.
		/// </summary>
		/// <value>The GEI processing instructions collection.</value>
		public ReadOnlyCollection<CusdecGeiProcessingInstructionSegment> GeiProcessInstructions
		{
			get { return new ReadOnlyCollection<CusdecGeiProcessingInstructionSegment>(m_GeiProcessInstructions); }
		}

		/// <summary>
		/// Gets the RFF + AAR Goods description segment.
		/// </summary>
		/// <value>The RFF + AAR segment.</value>
		public CusdecRffGoodsDescriptionSegment RffGoodsDescription
		{
			get { return m_RffGoodsDescription; }
		}

		/// <summary>
		/// Gets the RFF + DG Dangerous goods code segment.
		/// </summary>
		/// <value>The RFF + DG segment.</value>
		public CusdecRffDangerousGoodsCodeSegment RffDangerousGoods
		{
			get { return m_RffDangerousGoods; }
		}

		/// <summary>
		/// Gets the NAD consignee segment.
		/// </summary>
		/// <value>The NAD segment.</value>
		public CusdecNadSegment NadConsignee
		{
			get { return m_NadConsignee; }
		}

		/// <summary>
		/// Gets the NAD consignor segment.
		/// </summary>
		/// <value>The NAD segment.</value>
		public CusdecNadSegment NadConsignor
		{
			get { return m_NadConsignor; }
		}

		/// <summary>
		/// Gets the NAD supervising office segment.
		/// </summary>
		/// <value>The NAD segment.</value>
		public CusdecNadSegment NadSupervisingOffice
		{
			get { return m_NadSupervisingOffice; }
		}

		/// <summary>
		/// Gets the collection of LOC + 49 segments.
		/// </summary>
		public ReadOnlyCollection<CusdecLocCountrySegment> LocRoutingCountries
		{
			get { return new ReadOnlyCollection<CusdecLocCountrySegment>(m_LocRoutingCountries); }
		}

		#endregion

		#region Construction / Finalisation

		/// <summary>
		/// Initialises a new instance of the <see cref="CusdecSfdItemSegment"/> class.
		/// </summary>
		/// <param name="characterSet">EDIFACT character set.</param>
		public CusdecSfdItemSegment(IEdiCharacterSet characterSet) : base(characterSet)
		{
			m_MeaMeasurements = new CusdecMeaMeasurementSegment(CharacterSet);
			m_LocOrigin = new CusdecLocCountrySegment(CharacterSet, "27");
			m_MoaItemPrice = new CusdecMoaValueSegment(CharacterSet, "38");
			m_GeiProcessInstructions = new Collection<CusdecGeiProcessingInstructionSegment>();
			m_RffDangerousGoods = new CusdecRffDangerousGoodsCodeSegment(CharacterSet);
			m_RffGoodsDescription = new CusdecRffGoodsDescriptionSegment(CharacterSet);
			m_NadConsignee = new CusdecNadSegment(CharacterSet, "CN");
			m_NadConsignor = new CusdecNadSegment(CharacterSet, "CZ");
			m_NadSupervisingOffice = new CusdecNadSegment(CharacterSet, "CM");
			m_LocRoutingCountries = new Collection<CusdecLocCountrySegment>();
		}

		#endregion

		#region Interface

		/// <summary>
		/// Adds a processing instruction to the collection of GEI segments.
		/// </summary>
		/// <param name="instruction">Processing instruction.</param>
		public void AddGeiProcessInstruction(string instruction)
		{
			if (m_GeiProcessInstructions.Count >= 3)
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
					Resources.MaximumNumberOfSegmentsExceededForX, "GEI"));

			CusdecGeiProcessingInstructionSegment gei = new CusdecGeiProcessingInstructionSegment(CharacterSet);
			gei.Instruction = instruction;
			m_GeiProcessInstructions.Add(gei);
		}

		/// <summary>
		/// Adds to the collection of LOC + 49 segments.
		/// </summary>
		/// <param name="countryCode">Country code (+ 49).</param>
		public void AddLocRoutingCountry(string countryCode)
		{
			if (m_LocRoutingCountries.Count >= 9)
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
					Resources.MaximumNumberOfSegmentsExceededForX, "LOC"));

			CusdecLocCountrySegment locSegment = new CusdecLocCountrySegment(CharacterSet, "49");
			locSegment.Country = countryCode;
			m_LocRoutingCountries.Add(locSegment);
		}

		#endregion
	}
}
