using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// CusdecIcrItemSegment is a class that represents an Edifact CusdecIcr Item Segment.
    /// </summary>
    [Serializable]
    public class CusdecIcrItemSegment : CusdecCstItemBaseSegment
    {
        private readonly CusdecRffDangerousGoodsCodeSegment m_RffDangerousGoodsCodeSegment;
        private readonly CusdecRffGoodsDescriptionSegment m_RffGoodsDescriptionSegment;
        private readonly CusdecMeaMeasurementSegment m_MeaMeasurements;

        /// <summary>
        /// Gets the RFF dangerous goods code.
        /// </summary>
        public CusdecRffDangerousGoodsCodeSegment RffDangerousGoodsCode
        {
            get { return m_RffDangerousGoodsCodeSegment; }
        }

        /// <summary>
        /// Gets the RFF Dangerous Goods Description.
        /// </summary>
        public CusdecRffGoodsDescriptionSegment RffGoodsDescription
        {
            get { return m_RffGoodsDescriptionSegment; }
        }

        /// <summary>
        /// Gets weight of all packages for the item in MEA segment.
        /// </summary>
        public CusdecMeaMeasurementSegment MeaMeasurements
        {
            get { return m_MeaMeasurements; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CusdecIcrItemSegment"/> class.
        /// </summary>
        /// <param name="characterSet">Character set of the EDI message.</param>
        public CusdecIcrItemSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_RffDangerousGoodsCodeSegment = new CusdecRffDangerousGoodsCodeSegment(CharacterSet);
            m_RffGoodsDescriptionSegment = new CusdecRffGoodsDescriptionSegment(CharacterSet);
            m_MeaMeasurements = new CusdecMeaMeasurementSegment(characterSet);
        }
    }
}
