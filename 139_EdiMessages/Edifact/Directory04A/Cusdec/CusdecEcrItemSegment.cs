namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    #region Using Directives

    using System;

    #endregion

    /// <summary>
	/// Represents the segment group level 1 within the CUSDEC message.  ECR (Goods Item)
	/// </summary>
	[Serializable]
	public class CusdecEcrItemSegment : CusdecCstItemBaseSegment
	{
		#region Constructors

		private readonly CusdecRffDangerousGoodsCodeSegment m_RffDangerousGoodsCodeSegment;
		private readonly CusdecRffGoodsDescriptionSegment m_RffGoodsDescriptionSegment;
		private readonly CusdecMeaMeasurementSegment m_MeaMeasurements;

		/// <summary>
		/// Gets the RffDangerousGoodsCodeSegment.
		/// </summary>
		public CusdecRffDangerousGoodsCodeSegment RffDangerousGoodsCodeSegment
		{
			get { return m_RffDangerousGoodsCodeSegment; }
		}

		/// <summary>
		/// Gets the RffGoodsDescriptionSegment.
		/// </summary>
		public CusdecRffGoodsDescriptionSegment RffGoodsDescription
		{
			get { return m_RffGoodsDescriptionSegment; }
		}

		/// <summary>
		/// Gets the MeaMeasurementSegment.
		/// </summary>
		public CusdecMeaMeasurementSegment MeaMeasurements
		{
			get { return m_MeaMeasurements; }
		}

		/// <summary>
		/// Initialises a new instance of the <see cref="CusdecEcrItemSegment"/> class.
		/// </summary>
		public CusdecEcrItemSegment(IEdiCharacterSet characterSet) : base(characterSet)
		{
			m_RffDangerousGoodsCodeSegment = new CusdecRffDangerousGoodsCodeSegment(CharacterSet);
			m_RffGoodsDescriptionSegment = new CusdecRffGoodsDescriptionSegment(CharacterSet);
			m_MeaMeasurements = new CusdecMeaMeasurementSegment(characterSet);
		}

		#endregion
	}
}
