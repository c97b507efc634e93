using System;
using System.Collections.Generic;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.C88
{
    /// <summary>
    /// Represents the class containing the definition of the tags for C88 report
    /// </summary>
    [Serializable]
    public class DeclarationHeaderTags : Dictionary<string, object>, IDeclarationHeaderTags
    {

        /// <summary>
        /// Gets or Sets Sub Division Code
        /// </summary>
        public string SubDivision
        {
            get { return this[this.GetMemberName(o => o.SubDivision)].ToString(); }
            set { this[this.GetMemberName(o => o.SubDivision)] = value; }
        }

        /// <summary>
        /// Gets or Sets Entry Processing Unit
        /// </summary>
        public string EntryProcessingUnit
        {
            get { return this[this.GetMemberName(o => o.EntryProcessingUnit)].ToString(); }
            set { this[this.GetMemberName(o => o.EntryProcessingUnit)] = value; }
        }


        /// <summary>
        /// Gets or Sets Entry Number
        /// </summary>
        public string EntryNumber
        {
            get { return this[this.GetMemberName(o => o.EntryNumber)].ToString(); }
            set { this[this.GetMemberName(o => o.EntryNumber)] = value; }
        }

        /// <summary>
        /// Gets or Sets Date of Entry
        /// </summary>
        public string DateOfEntry
        {
            get { return this[this.GetMemberName(o => o.DateOfEntry)].ToString(); }
            set { this[this.GetMemberName(o => o.DateOfEntry)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box2PartyTid
        /// </summary>
        public string Box02PartyTid
        {
            get { return this[this.GetMemberName(o => o.Box02PartyTid)].ToString(); }
            set { this[this.GetMemberName(o => o.Box02PartyTid)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box2PartyName
        /// </summary>
        public string Box02PartyName
        {
            get { return this[this.GetMemberName(o => o.Box02PartyName)].ToString(); }
            set { this[this.GetMemberName(o => o.Box02PartyName)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box2PartyStreet
        /// </summary>
        public string Box02PartyStreet
        {
            get { return this[this.GetMemberName(o => o.Box02PartyStreet)].ToString(); }
            set { this[this.GetMemberName(o => o.Box02PartyStreet)] = value; }
        }


        /// <summary>
        /// Gets or Sets Box2PartyCity
        /// </summary>
        public string Box02PartyCity
        {
            get { return this[this.GetMemberName(o => o.Box02PartyCity)].ToString(); }
            set { this[this.GetMemberName(o => o.Box02PartyCity)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box2PostCode
        /// </summary>
        public string Box02PostCode
        {
            get { return this[this.GetMemberName(o => o.Box02PostCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Box02PostCode)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box2CountryCode
        /// </summary>
        public string Box02CountryCode
        {
            get { return this[this.GetMemberName(o => o.Box02CountryCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Box02CountryCode)] = value; }
        }

        /// <summary>
        /// Gets or Sets PageCount
        /// </summary>
        public string PageCount
        {
            get { return this[this.GetMemberName(o => o.PageCount)].ToString(); }
            set { this[this.GetMemberName(o => o.PageCount)] = value; }
        }

        /// <summary>
        /// Gets or Sets TotalItems
        /// </summary>
        public int TotalItems
        {
            get { return (int)this[this.GetMemberName(o => o.TotalItems)]; }
            set { this[this.GetMemberName(o => o.TotalItems)] = value; }
        }

        /// <summary>
        /// Gets or Sets TotalPackages
        /// </summary>
        public int? TotalPackages
        {
            get { return (int?)this[this.GetMemberName(o => o.TotalPackages)]; }
            set { this[this.GetMemberName(o => o.TotalPackages)] = value; }
        }

        /// <summary>
        /// Gets or Sets TradersOwnReference
        /// </summary>
        public string TradersOwnReference
        {
            get { return this[this.GetMemberName(o => o.TradersOwnReference)].ToString(); }
            set { this[this.GetMemberName(o => o.TradersOwnReference)] = value; }
        }

        /// <summary>
        /// Gets or Sets DispatchCountryCode
        /// </summary>
       public string DispatchCountryCode
        {
            get { return this[this.GetMemberName(o => o.DispatchCountryCode)].ToString(); }
            set { this[this.GetMemberName(o => o.DispatchCountryCode)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box8PartyTid
        /// </summary>
        public string Box08PartyTid
        {
            get { return this[this.GetMemberName(o => o.Box08PartyTid)].ToString(); }
            set { this[this.GetMemberName(o => o.Box08PartyTid)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box8PartyName
        /// </summary>
        public string Box08PartyName
        {
            get { return this[this.GetMemberName(o => o.Box08PartyName)].ToString(); }
            set { this[this.GetMemberName(o => o.Box08PartyName)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box8PartyStreet
        /// </summary>
        public string Box08PartyStreet
        {
            get { return this[this.GetMemberName(o => o.Box08PartyStreet)].ToString(); }
            set { this[this.GetMemberName(o => o.Box08PartyStreet)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box8PartyCity
        /// </summary>
        public string Box08PartyCity
        {
            get { return this[this.GetMemberName(o => o.Box08PartyCity)].ToString(); }
            set { this[this.GetMemberName(o => o.Box08PartyCity)] = value; }
        }

        /// <summary>
        ///  Gets or Sets Box8PostCode
        /// </summary>
        public string Box08PostCode
        {
            get { return this[this.GetMemberName(o => o.Box08PostCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Box08PostCode)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box8CountryCode
        /// </summary>
        public string Box08CountryCode
        {
            get { return this[this.GetMemberName(o => o.Box08CountryCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Box08CountryCode)] = value; }
        }

        /// <summary>
        /// Gets or Sets TransportIdentification
        /// </summary>
        public string TransportIdentification
        {
            get { return this[this.GetMemberName(o => o.TransportIdentification)].ToString(); }
            set { this[this.GetMemberName(o => o.TransportIdentification)] = value; }
        }

        /// <summary>
        /// Gets or Sets TransportCountryCode
        /// </summary>
        public string TransportCountryCode
        {
            get { return this[this.GetMemberName(o => o.TransportCountryCode)].ToString(); }
            set { this[this.GetMemberName(o => o.TransportCountryCode)] = value; }
        }

        /// <summary>
        /// Gets or Sets InvoiceCurrency
        /// </summary>
        public string InvoiceCurrency
        {
            get { return this[this.GetMemberName(o => o.InvoiceCurrency)].ToString(); }
            set { this[this.GetMemberName(o => o.InvoiceCurrency)] = value; }
        }

        /// <summary>
        /// Gets or Sets TotalAmountInvoiced
        /// </summary>
        public string TotalAmountInvoiced
        {
            get { return this[this.GetMemberName(o => o.TotalAmountInvoiced)].ToString(); }
            set { this[this.GetMemberName(o => o.TotalAmountInvoiced)] = value; }
        }

        /// <summary>
        /// Gets or Sets BorderTransportMode
        /// </summary>
        public string BorderTransportMode
        {
            get { return this[this.GetMemberName(o => o.BorderTransportMode)].ToString(); }
            set { this[this.GetMemberName(o => o.BorderTransportMode)] = value; }
        }

        /// <summary>
        /// Gets or Sets InlandModeOfTransport
        /// </summary>
        public string InlandModeOfTransport
        {
            get { return this[this.GetMemberName(o => o.InlandModeOfTransport)].ToString(); }
            set { this[this.GetMemberName(o => o.InlandModeOfTransport)] = value; }
        }

        /// <summary>
        /// Gets or Sets RepresentationType
        /// </summary>
        public string RepresentationType
        {
            get { return this[this.GetMemberName(o => o.RepresentationType)].ToString(); }
            set { this[this.GetMemberName(o => o.RepresentationType)] = value; }
        }


        /// <summary>
        /// Gets or Sets LocationOfGoods
        /// </summary>
        public string LocationOfGoods
        {
            get { return this[this.GetMemberName(o => o.LocationOfGoods)].ToString(); }
            set { this[this.GetMemberName(o => o.LocationOfGoods)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box14PartyTid
        /// </summary>
        public string Box14PartyTid
        {
            get { return this[this.GetMemberName(o => o.Box14PartyTid)].ToString(); }
            set { this[this.GetMemberName(o => o.Box14PartyTid)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box14PartyName
        /// </summary>
        public string Box14PartyName
        {
            get { return this[this.GetMemberName(o => o.Box14PartyName)].ToString(); }
            set { this[this.GetMemberName(o => o.Box14PartyName)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box14PartyStreet
        /// </summary>
        public string Box14PartyStreet
        {
            get { return this[this.GetMemberName(o => o.Box14PartyStreet)].ToString(); }
            set { this[this.GetMemberName(o => o.Box14PartyStreet)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box14PartyCity
        /// </summary>
        public string Box14PartyCity
        {
            get { return this[this.GetMemberName(o => o.Box14PartyCity)].ToString(); }
            set { this[this.GetMemberName(o => o.Box14PartyCity)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box14PostCode
        /// </summary>
        public string Box14PostCode
        {
            get { return this[this.GetMemberName(o => o.Box14PostCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Box14PostCode)] = value; }
        }

        /// <summary>
        /// Gets or Sets Box14CountryCode
        /// </summary>
        public string Box14CountryCode
        {
            get { return this[this.GetMemberName(o => o.Box14CountryCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Box14CountryCode)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box31Line1
        /// </summary>
        public string Item1Box31Line1
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line1)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line1)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box31Line2
        /// </summary>
        public string Item1Box31Line2
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line2)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line2)] = value; }
        }

        /// <summary>
        ///  Gets or Sets Item1Box31Line3
        /// </summary>
        public string Item1Box31Line3
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line3)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line3)] = value; }
        }


        /// <summary>
        /// Gets or Sets Item1Box31Line4
        /// </summary>
        public string Item1Box31Line4
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line4)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line4)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box31Line5
        /// </summary>
        public string Item1Box31Line5
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line5)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line5)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box31Line6
        /// </summary>
        public string Item1Box31Line6
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line6)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line6)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box31Line7
        /// </summary>
        public string Item1Box31Line7
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line7)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line7)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1ItemNumber
        /// </summary>
        public string Item1ItemNumber
        {
            get { return this[this.GetMemberName(o => o.Item1ItemNumber)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1ItemNumber)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1CommodityCode
        /// </summary>
        public string Item1CommodityCode
        {
            get { return this[this.GetMemberName(o => o.Item1CommodityCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1CommodityCode)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1EcSupplement
        /// </summary>
        public string Item1EcSupplement
        {
            get { return this[this.GetMemberName(o => o.Item1EcSupplement)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1EcSupplement)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1EcSupplement2
        /// </summary>
        public string Item1EcSupplement2
        {
            get { return this[this.GetMemberName(o => o.Item1EcSupplement2)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1EcSupplement2)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1OriginCountryCode
        /// </summary>
        public string Item1OriginCountryCode
        {
            get { return this[this.GetMemberName(o => o.Item1OriginCountryCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1OriginCountryCode)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Gwt
        /// </summary>
        public string Item1Gwt
        {
            get { return this[this.GetMemberName(o => o.Item1Gwt)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Gwt)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1PreferenceCode
        /// </summary>
        public string Item1PreferenceCode
        {
            get { return this[this.GetMemberName(o => o.Item1PreferenceCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1PreferenceCode)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Cpc
        /// </summary>
        public string Item1Cpc
        {
            get { return this[this.GetMemberName(o => o.Item1Cpc)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Cpc)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1NetMass
        /// </summary>
        public string Item1NetMass
        {
            get { return this[this.GetMemberName(o => o.Item1NetMass)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1NetMass)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Quota
        /// </summary>
        public string Item1Quota
        {
            get { return this[this.GetMemberName(o => o.Item1Quota)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Quota)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1FirstPrevDocClass
        /// </summary>
        public string Item1FirstPrevDocClass
        {
            get { return this[this.GetMemberName(o => o.Item1FirstPrevDocClass)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1FirstPrevDocClass)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1FirstPrevDocType
        /// </summary>
        public string Item1FirstPrevDocType
        {
            get { return this[this.GetMemberName(o => o.Item1FirstPrevDocType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1FirstPrevDocType)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1FirstPrevDocReference
        /// </summary>
        public string Item1FirstPrevDocReference
        {
            get { return this[this.GetMemberName(o => o.Item1FirstPrevDocReference)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1FirstPrevDocReference)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1SupplementaryUnits
        /// </summary>
        public string Item1SupplementaryUnits
        {
            get { return this[this.GetMemberName(o => o.Item1SupplementaryUnits)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1SupplementaryUnits)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Price
        /// </summary>
        public string Item1Price
        {
            get { return this[this.GetMemberName(o => o.Item1Price)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Price)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1ValuationMethodCode
        /// </summary>
        public string Item1ValuationMethodCode
        {
            get { return this[this.GetMemberName(o => o.Item1ValuationMethodCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1ValuationMethodCode)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1AdjustmentCode
        /// </summary>
        public string Item1AdjustmentCode
        {
            get { return this[this.GetMemberName(o => o.Item1AdjustmentCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1AdjustmentCode)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1AdjustmentValue
        /// </summary>
        public string Item1AdjustmentValue
        {
            get { return this[this.GetMemberName(o => o.Item1AdjustmentValue)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1AdjustmentValue)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1StatisticalValue
        /// </summary>
        public string Item1StatisticalValue
        {
            get { return this[this.GetMemberName(o => o.Item1StatisticalValue)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1StatisticalValue)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box44Line1
        /// </summary>
        public string Item1Box44Line1
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line1)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line1)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box44Line2
        /// </summary>
        public string Item1Box44Line2
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line2)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line2)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box44Line3
        /// </summary>
        public string Item1Box44Line3
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line3)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line3)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box44Line4
        /// </summary>
        public string Item1Box44Line4
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line4)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line4)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box44Line5
        /// </summary>
        public string Item1Box44Line5
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line5)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line5)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box44Line6
        /// </summary>
        public string Item1Box44Line6
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line6)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line6)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box44Line7
        /// </summary>
        public string Item1Box44Line7
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line7)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line7)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box44Line8
        /// </summary>
        public string Item1Box44Line8
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line8)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line8)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box44Line9
        /// </summary>
        public string Item1Box44Line9
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line9)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line9)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box44Line10
        /// </summary>
        public string Item1Box44Line10
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line10)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line10)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box44Line11
        /// </summary>
        public string Item1Box44Line11
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line11)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line11)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1Box44Line12
        /// </summary>
        public string Item1Box44Line12
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line12)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line12)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1FirstDanPrefix
        /// </summary>
        public string Item1FirstDanPrefix
        {
            get { return this[this.GetMemberName(o => o.Item1FirstDanPrefix)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1FirstDanPrefix)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1FirstDanNumber
        /// </summary>
        public string Item1FirstDanNumber
        {
            get { return this[this.GetMemberName(o => o.Item1FirstDanNumber)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1FirstDanNumber)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1SecondDanPrefix
        /// </summary>
        public string Item1SecondDanPrefix
        {
            get { return this[this.GetMemberName(o => o.Item1SecondDanPrefix)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1SecondDanPrefix)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1SecondDanNumber
        /// </summary>
        public string Item1SecondDanNumber
        {
            get { return this[this.GetMemberName(o => o.Item1SecondDanNumber)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1SecondDanNumber)] = value; }
        }

        /// <summary>
        /// Gets or Sets WarehouseTid
        /// </summary>
        public string WarehouseTid
        {
            get { return this[this.GetMemberName(o => o.WarehouseTid)].ToString(); }
            set { this[this.GetMemberName(o => o.WarehouseTid)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1TaxLine1TaxType
        /// </summary>
        public string Item1TaxLine1TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine1TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine1TaxType)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1TaxLine2TaxType
        /// </summary>
        public string Item1TaxLine2TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine2TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine2TaxType)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1TaxLine3TaxType
        /// </summary>
        public string Item1TaxLine3TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine3TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine3TaxType)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1TaxLine4TaxType
        /// </summary>
        public string Item1TaxLine4TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine4TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine4TaxType)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1TaxLine5TaxType
        /// </summary>
        public string Item1TaxLine5TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine5TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine5TaxType)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1TaxLine6TaxType
        /// </summary>
        public string Item1TaxLine6TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine6TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine6TaxType)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1TaxLine7TaxType
        /// </summary>
        public string Item1TaxLine7TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine7TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine7TaxType)] = value; }
        }

        /// <summary>
        /// Gets or Sets Item1TaxLine8TaxType
        /// </summary>
        public string Item1TaxLine8TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine8TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine8TaxType)] = value; }
        }

        /// <summary>
        /// Gets or Sets TotalDuty
        /// </summary>
        public string TotalDuty
        {
            get { return this[this.GetMemberName(o => o.TotalDuty)].ToString(); }
            set { this[this.GetMemberName(o => o.TotalDuty)] = value; }
        }

        /// <summary>
        /// Gets or Sets TotalVat
        /// </summary>
        public string TotalVat
        {
            get { return this[this.GetMemberName(o => o.TotalVat)].ToString(); }
            set { this[this.GetMemberName(o => o.TotalVat)] = value; }
        }

        /// <summary>
        /// Gets or Sets TotalOther1
        /// </summary>
        public string TotalOther1
        {
            get { return this[this.GetMemberName(o => o.TotalOther1)].ToString(); }
            set { this[this.GetMemberName(o => o.TotalOther1)] = value; }
        }

        /// <summary>
        ///  Gets or Sets TotalOther2
        /// </summary>
        public string TotalOther2
        {
            get { return this[this.GetMemberName(o => o.TotalOther2)].ToString(); }
            set { this[this.GetMemberName(o => o.TotalOther2)] = value; }
        }

        /// <summary>
        /// Gets or Sets PlaceAndDate
        /// </summary>
        public string PlaceAndDate
        {
            get { return this[this.GetMemberName(o => o.PlaceAndDate)].ToString(); }
            set { this[this.GetMemberName(o => o.PlaceAndDate)] = value; }
        }

        /// <summary>
        /// Gets or Sets RepresentativeName
        /// </summary>
        public string RepresentativeName
        {
            get { return this[this.GetMemberName(o => o.RepresentativeName)].ToString(); }
            set { this[this.GetMemberName(o => o.RepresentativeName)] = value; }
        }

        /// <summary>
        /// Gets or Sets  EnterpriseName
        /// </summary>
        public string EnterpriseName
        {
            get { return this[this.GetMemberName(o => o.EnterpriseName)].ToString(); }
            set { this[this.GetMemberName(o => o.EnterpriseName)] = value; }
        }

        /// <summary>
        /// Gets or Sets SitePhone
        /// </summary>
        public string SitePhone
        {
            get { return this[this.GetMemberName(o => o.SitePhone)].ToString(); }
            set { this[this.GetMemberName(o => o.SitePhone)] = value; }
        }

        /// <summary>
        /// Gets or Sets Declaration Item Details List
        /// </summary>
        public IList<IDictionary<string, object>> DeclarationItemDetails
        {
            get { return (IList<IDictionary<string, object>>) this[this.GetMemberName(o => o.DeclarationItemDetails)]; }
            set { this[this.GetMemberName(o => o.DeclarationItemDetails)] = value; }
        }

        /// <summary>
        /// Gets or Sets Work Sheet Item Details List
        /// </summary>
        public IList<IDictionary<string, object>> WorkSheetDetails
        {
            get { return (IList<IDictionary<string, object>>)this[this.GetMemberName(o => o.WorkSheetDetails)]; }
            set { this[this.GetMemberName(o => o.WorkSheetDetails)] = value; }
        }
        /// <summary>
        /// overloaded constructor
        /// </summary>
        public DeclarationHeaderTags() { }
        /// <summary>
        /// overloaded constructor
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        protected DeclarationHeaderTags(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
