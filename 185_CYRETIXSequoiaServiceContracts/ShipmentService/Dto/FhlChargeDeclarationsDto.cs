/*
 * Groups charge declaration values, as held by FhlManifestDto.ChargeDeclarationsData: a currency
 * code, two boolean indicators and three optional monetary amounts. Each property is backed by a
 * private field with no checks. Any consistency between the currency code and the amounts is left
 * to the code that fills the object.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    #region Using Directives

    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    #endregion

    [Serializable]
    [DataContract]
    [ProtoContract]
    public class FhlChargeDeclarationsDto
    {
        #region Member Accessor Field - _CurrencyCode

        private string _CurrencyCode;
        /// <summary>
        /// Gets or sets the CurrencyCode property
        /// </summary>
        [DataMember, ProtoMember(10)]
        public string CurrencyCode
        {
            get { return _CurrencyCode; }
            set { _CurrencyCode = value; }
        }

        #endregion

        #region Member Accessor Field - _WeightValuationIndicator

        /// <summary>
        /// Plain bools default to false. A payload that omits tag 20 or 30 therefore reads the same
        /// as one with an explicit false.
        /// </summary>
        private bool _WeightValuationIndicator;
        /// <summary>
        /// Gets or sets the WeightValuationIndicator property
        /// </summary>
        [DataMember, ProtoMember(20)]
        public bool WeightValuationIndicator
        {
            get { return _WeightValuationIndicator; }
            set { _WeightValuationIndicator = value; }
        }

        #endregion

        #region Member Accessor Field - _OtherChargesIndicator

        private bool _OtherChargesIndicator;
        /// <summary>
        /// Gets or sets the OtherChargesIndicator property
        /// </summary>
        [DataMember, ProtoMember(30)]
        public bool OtherChargesIndicator
        {
            get { return _OtherChargesIndicator; }
            set { _OtherChargesIndicator = value; }
        }

        #endregion

        #region Member Accessor Field - _ValueForCarriage

        /// <summary>
        /// This amount is nullable, so null is kept distinct from a real amount of 0. Converting it
        /// to a plain decimal when mapping would turn null into 0.
        /// </summary>
        private decimal? _ValueForCarriage;
        /// <summary>
        /// Gets or sets the ValueForCarriage property
        /// </summary>
        [DataMember, ProtoMember(40)]
        public decimal? ValueForCarriage
        {
            get { return _ValueForCarriage; }
            set { _ValueForCarriage = value; }
        }

        #endregion

        #region Member Accessor Field - _ValueForCustoms

        /// <summary>
        /// The same nullable rule as ValueForCarriage applies: leaving it unset keeps null, not 0.
        /// </summary>
        private decimal? _ValueForCustoms;
        /// <summary>
        /// Gets or sets the ValueForCustoms property
        /// </summary>
        [DataMember, ProtoMember(50)]
        public decimal? ValueForCustoms
        {
            get { return _ValueForCustoms; }
            set { _ValueForCustoms = value; }
        }

        #endregion

        #region Member Accessor Field - _AmountOfInsurance

        /// <summary>
        /// This is also nullable. Decimal values are exact, so amounts like 10.10 round-trip
        /// without binary rounding.
        /// </summary>
        private decimal? _AmountOfInsurance;
        /// <summary>
        /// Gets or sets the AmountOfInsurance property
        /// </summary>
        [DataMember, ProtoMember(60)]
        public decimal? AmountOfInsurance
        {
            get { return _AmountOfInsurance; }
            set { _AmountOfInsurance = value; }
        }

        #endregion
    }
}
