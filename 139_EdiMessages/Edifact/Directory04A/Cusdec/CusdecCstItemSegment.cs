namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	using System;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using CYRETIX.Sequoia.Common;

	/// <summary>
    /// Represents the item CST in a Cusdec message.
	/// </summary>
	/// <remarks>
    /// Requires a character set defined externally.
	/// </remarks>
	[Serializable]
    public class CusdecCstItemSegment : CusdecCstItemBaseSegment
	{
		#region Private Fields

		private readonly CusdecLocCountrySegment m_LocOriginCountry;
		private readonly CusdecLocCountrySegment m_LocDestinationCountry;
		private readonly CusdecLocCountrySegment m_LocDispatchCountry;
		private readonly Collection<CusdecLocCountrySegment> m_LocRouteCountrySegments;
        private readonly CusdecMeaMeasurementSegment m_MeaMeasurementSegment;
        private readonly CusdecNadSegment m_NadConsignorSegment;
		private readonly CusdecNadSegment m_NadConsigneeSegment;
		private readonly CusdecNadSegment m_NadSupervisingOfficeSegment;
        private readonly CusdecMoaValueSegment m_MoaStatisticalValueSegment;
        private readonly CusdecMoaValueSegment m_MoaItemPriceSegment;
		private readonly CusdecRffQuotaCodeSegment m_RffQuotaSegment;
        private readonly CusdecRffDangerousGoodsCodeSegment m_RffDangerousGoodsCodeSegment;
        private readonly CusdecRffGoodsDescriptionSegment m_RffGoodsDescriptionSegment;
        private readonly CusdecGeiValuationMethodSegment m_GeiValuationMethodSegment;
        private readonly CusdecGeiValuationAdjustmentSegment m_GeiValuationAdjustmentSegment;
		#endregion

		#region Public Properties

		/// <summary>
        /// Gets the LOC Origin of Goods.
		/// </summary>
        public CusdecLocCountrySegment LocOriginCountry
        {
			get { return m_LocOriginCountry; }
		}

		/// <summary>
        /// Gets the LOC destination country.
		/// </summary>
        public CusdecLocCountrySegment LocDestinationCountry
        {
			get { return m_LocDestinationCountry; }
		}

	    public CusdecLocCountrySegment LocDispatchCountry
	    {
	        get { return m_LocDispatchCountry; }
	    }

	    /// <summary>
        /// Gets the LOC route countries.
		/// </summary>
        public ReadOnlyCollection<CusdecLocCountrySegment> LocRouteCountries
        {
			get { return new ReadOnlyCollection<CusdecLocCountrySegment>(m_LocRouteCountrySegments); }
		}

		/// <summary>
		/// Gets the MEA measurements.
		/// </summary>
		/// <value>The measurements.</value>
        public CusdecMeaMeasurementSegment MeaMeasurements
        {
			get { return m_MeaMeasurementSegment; }
		}

		/// <summary>
		/// Gets the NAD consignor.
		/// </summary>
		/// <value>The NAD consignor.</value>
        public CusdecNadSegment NadConsignor
        {
			get { return m_NadConsignorSegment; }
		}

		/// <summary>
        /// Gets the NAD consignee.
		/// </summary>
		/// <value>The NAD consignee.</value>
        public CusdecNadSegment NadConsignee
        {
			get { return m_NadConsigneeSegment; }
		}

        /// <summary>
        /// Gets the NAD supervising office.
        /// </summary>
        public CusdecNadSegment NadSupervisingOffice
        {
            get { return m_NadSupervisingOfficeSegment; }
        }

        /// <summary>
        /// Gets the moa statistical value.
        /// </summary>
        /// <value>The moa statistical value.</value>
        public CusdecMoaValueSegment MoaStatisticalValue
        {
            get { return m_MoaStatisticalValueSegment; }
        }

        public CusdecMoaValueSegment MoaItemPrice
        {
            get { return m_MoaItemPriceSegment; }
        }
		/// <summary>
		/// Gets the rff quota order number.
		/// </summary>
        public CusdecRffQuotaCodeSegment RffQuotaOrderNumber
        {
			get { return m_RffQuotaSegment; }
		}

        public CusdecRffDangerousGoodsCodeSegment RffDangerousGoodsCodeSegment
        {
            get { return m_RffDangerousGoodsCodeSegment; }
        }

        public CusdecRffGoodsDescriptionSegment RffGoodsDescription
        {
            get { return m_RffGoodsDescriptionSegment; }
        }

        public CusdecGeiValuationMethodSegment GeiValuationMethod
        {
            get { return m_GeiValuationMethodSegment; }
        }

        public CusdecGeiValuationAdjustmentSegment GeiValuationAdjustment
        {
            get { return m_GeiValuationAdjustmentSegment; }
        }

        #endregion

		#region Constructors

		/// <summary>
		/// Constructor. Must be attached to a message after that.
		/// </summary>
        /// <param name="characterSet"></param>
        internal CusdecCstItemSegment(IEdiCharacterSet characterSet) : base(characterSet)
		{
			m_LocOriginCountry = new CusdecLocCountrySegment(CharacterSet, "27");
			m_LocDestinationCountry = new CusdecLocCountrySegment(CharacterSet, "36");
		    m_LocDispatchCountry = new CusdecLocCountrySegment(CharacterSet, "35");
			m_LocRouteCountrySegments = new Collection<CusdecLocCountrySegment>();
            m_MeaMeasurementSegment = new CusdecMeaMeasurementSegment(CharacterSet);
			m_NadConsignorSegment = new CusdecNadSegment(CharacterSet, "CZ");
			m_NadConsigneeSegment = new CusdecNadSegment(CharacterSet, "CN");
			m_NadSupervisingOfficeSegment = new CusdecNadSegment(CharacterSet, "CM");
            m_MoaStatisticalValueSegment = new CusdecMoaValueSegment(CharacterSet, "123");
            m_MoaItemPriceSegment = new CusdecMoaValueSegment(CharacterSet, "38");
			m_RffQuotaSegment = new CusdecRffQuotaCodeSegment(CharacterSet);
            m_RffDangerousGoodsCodeSegment = new CusdecRffDangerousGoodsCodeSegment(CharacterSet);
            m_RffGoodsDescriptionSegment = new CusdecRffGoodsDescriptionSegment(CharacterSet);
            m_GeiValuationMethodSegment = new CusdecGeiValuationMethodSegment(CharacterSet);
            m_GeiValuationAdjustmentSegment = new CusdecGeiValuationAdjustmentSegment(CharacterSet);
		}
		#endregion

		#region Public Methods

		/// <summary>
        /// Adds an LOC route country code.  There is a maximum of 9 of these segments.
		/// </summary>
        /// <returns>Reference to the setup CusdecLocCountrySegment</returns>
        public CusdecLocCountrySegment AddLocRouteCountry(string countryCode)
		{
			if (m_LocRouteCountrySegments.Count >= 9)
			{
                throw new EdiMessageException(
					string.Format(CultureInfo.InvariantCulture, 
						Properties.Resources.MaximumNumberOfSegmentsExceededForX,
						"LOC"));
			}

			CusdecLocCountrySegment loc = new CusdecLocCountrySegment(CharacterSet, "49");
            loc.Country = countryCode;
			m_LocRouteCountrySegments.Add(loc);
			return loc;
		}

		#endregion
	}
}
