namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;
    using System.Collections.Generic;

    using Domain.Entities;
    using Domain.Entities.Cds;
    using Extensions;

    /// <summary>
    /// A domain representation for ValueBuildUp.
    /// </summary>
    public class CdsValueBuildUp : ICdsValueBuildUp
    {
        #region ICdsValueBuildUp Members

        /// <summary>
        /// Gets or sets the unique id for the ValueBuildUp, assigned by the database.
        /// </summary>
        /// <value>
        /// The unique id, as a <see cref="Guid"/> assigned by the database.
        /// </value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent container that this entity is contained within.
        /// </summary>
        /// <value>
        /// A <see cref="ISequoiaEntity" /> that is the parent container of this entity.
        /// </value>
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets the apportionment mode.
        /// </summary>
        /// <value>
        /// The apportionment mode.
        /// </value>
        public string ApportionmentMode
        {
            get
            {
                return this.m_ApportionmentMode;
            }

            set
            {
                this.m_ApportionmentMode = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }


        /// <summary>
        /// Gets or sets the airport of loading.
        /// </summary>
        /// <value>
        /// The airport of loading.
        /// </value>
        public string AirportOfLoading
        {
            get
            {
                return this.m_AirportOfLoading;
            }

            set
            {
                this.m_AirportOfLoading = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }


        /// <summary>
        /// Gets or sets the air transport costs.
        /// </summary>
        /// <value>
        /// The air transport costs.
        /// </value>
        public decimal? AirTransportCosts { get; set; }



        /// <summary>
        /// Gets or sets the air transport costs code.
        /// </summary>
        /// <value>
        /// The air transport costs code.
        /// </value>
        public string AirTransportCostsCode
        {
            get
            {
                return this.m_AirTransportCostsCode;
            }

            set
            {
                this.m_AirTransportCostsCode = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }


        /// <summary>
        /// Gets or sets the freight charges currency.
        /// </summary>
        /// <value>
        /// The freight charges currency.
        /// </value>
        public string
            FreightChargesCurrency
        {
            get
            {
                return this.m_FreightChargesCurrency;
            }

            set
            {
                this.m_FreightChargesCurrency = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }


        /// <summary>
        /// Gets or sets the freight charges.
        /// </summary>
        /// <value>
        /// The freight charges.
        /// </value>
        public decimal? FreightCharges { get; set; }


        /// <summary>
        /// Gets or sets the handling charges currency.
        /// </summary>
        /// <value>
        /// The handling charges currency.
        /// </value>
        public string
            HandlingChargesCurrency
        {
            get
            {
                return this.m_HandlingChargesCurrency;
            }

            set
            {
                this.m_HandlingChargesCurrency = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets the handling charges.
        /// </summary>
        /// <value>
        /// The handling charges.
        /// </value>
        public decimal? HandlingCharges { get; set; }

        /// <summary>
        /// Gets or sets the handling charges code.
        /// </summary>
        /// <value>
        /// The handling charges code.
        /// </value>
        public string
            HandlingChargesCode
        {
            get
            {
                return this.m_HandlingChargesCode;
            }

            set
            {
                this.m_HandlingChargesCode = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets the allowable discount currency.
        /// </summary>
        /// <value>
        /// The allowable discount currency.
        /// </value>
        public string
            AllowableDiscountCurrency
        {
            get
            {
                return this.m_AllowableDiscountCurrency;
            }

            set
            {
                this.m_AllowableDiscountCurrency = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets the allowable discount amount.
        /// </summary>
        /// <value>
        /// The allowable discount amount.
        /// </value>
        public decimal? AllowableDiscountAmount { get; set; }

        /// <summary>
        /// Gets or sets the allowable discount amount code.
        /// </summary>
        /// <value>
        /// The allowable discount amount code.
        /// </value>
        public string
            AllowableDiscountAmountCode
        {
            get
            {
                return this.m_AllowableDiscountAmountCode;
            }

            set
            {
                this.m_AllowableDiscountAmountCode = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets the allowable discount percentage.
        /// </summary>
        /// <value>
        /// The allowable discount percentage.
        /// </value>
        public decimal? AllowableDiscountPercentage { get; set; }

        /// <summary>
        /// Gets or sets the allowable discount percentage code.
        /// </summary>
        /// <value>
        /// The allowable discount percentage code.
        /// </value>
        public string
            AllowableDiscountPercentageCode
        {
            get
            {
                return this.m_AllowableDiscountPercentageCode;
            }

            set
            {
                this.m_AllowableDiscountPercentageCode = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets the insurance currency.
        /// </summary>
        /// <value>
        /// The insurance currency.
        /// </value>
        public string InsuranceCurrency
        {
            get
            {
                return this.m_InsuranceCurrency;
            }

            set
            {
                this.m_InsuranceCurrency = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets the insurance.
        /// </summary>
        /// <value>
        /// The insurance.
        /// </value>
        public decimal? Insurance { get; set; }

        /// <summary>
        /// Gets or sets the insurance code.
        /// </summary>
        /// <value>
        /// The insurance code.
        /// </value>
        public string
            InsuranceCode
        {
            get
            {
                return this.m_InsuranceCode;
            }

            set
            {
                this.m_InsuranceCode = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets the other charges currency.
        /// </summary>
        /// <value>
        /// The other charges currency.
        /// </value>
        public string
            OtherChargesCurrency
        {
            get
            {
                return this.m_OtherChargesCurrency;
            }

            set
            {
                this.m_OtherChargesCurrency = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets the other charges.
        /// </summary>
        /// <value>
        /// The other charges.
        /// </value>
        public decimal? OtherCharges { get; set; }

        /// <summary>
        /// Gets or sets the other charges code.
        /// </summary>
        /// <value>
        /// The other charges code.
        /// </value>
        public string
            OtherChargesCode
        {
            get
            {
                return this.m_OtherChargesCode;
            }

            set
            {
                this.m_OtherChargesCode = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets the vat adjustment currency.
        /// </summary>
        /// <value>
        /// The vat adjustment currency.
        /// </value>
        public string VatAdjustmentCurrency
        {
            get
            {
                return this.m_VatAdjustmentCurrency;
            }

            set
            {
                this.m_VatAdjustmentCurrency = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets the vat adjustment.
        /// </summary>
        /// <value>
        /// The vat adjustment.
        /// </value>
        public decimal? VatAdjustment { get; set; }

        /// <summary>
        /// Gets or sets the vat adjustment code.
        /// </summary>
        /// <value>
        /// The vat adjustment code.
        /// </value>
        public string VatAdjustmentCode
        {
            get
            {
                return this.m_VatAdjustmentCode;
            }

            set
            {
                this.m_VatAdjustmentCode = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets the other additions and deductions.
        /// </summary>
        /// <value>
        /// The other additions and deductions.
        /// </value>
        public IList<ICdsAdditionsDeductions> OtherAdditionsAndDeductions { get; set; }

        /// <summary>
        /// Gets or sets the air transport costs currency.
        /// </summary>
        /// <value>
        /// The air transport costs currency.
        /// </value>
        public string
            AirTransportCostsCurrency
        {
            get
            {
                return this.m_AirTransportCostsCurrency;
            }

            set
            {
                this.m_AirTransportCostsCurrency = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        #endregion

        private string m_ApportionmentMode;
        private string m_AirportOfLoading;
        private string m_AirTransportCostsCode;
        private string m_FreightChargesCurrency;
        private string m_HandlingChargesCurrency;
        private string m_HandlingChargesCode;
        private string m_AllowableDiscountCurrency;
        private string m_AllowableDiscountAmountCode;
        private string m_AllowableDiscountPercentageCode;
        private string m_InsuranceCurrency;
        private string m_InsuranceCode;
        private string m_OtherChargesCurrency;
        private string m_OtherChargesCode;
        private string m_VatAdjustmentCurrency;
        private string m_VatAdjustmentCode;
        private string m_AirTransportCostsCurrency;
    }
}
