/*
 * Adds eight persisted properties to the worksheet Row, each kept in a private object field rather
 * than a typed one so the field can hold either a plain boxed value or a persistence proxy. Every
 * getter first raises a read notification through FirePropertyGet, then either unwraps a proxy
 * through _ProxyHelper or casts the boxed value directly. Every setter raises FirePropertySetting
 * with the incoming value and only then passes the field by reference to _ProxyHelper.SetValue, so
 * the notification runs while the old value is still stored. The string passed to these calls is
 * the property name, while the PersistentMember attribute carries the persistent name, and the two
 * differ only for ItemStatisticalValue.
 */
namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    public partial class Row
    {
        #region public decimal? ItemStatisticalValue { get; set; }

        /// <summary>
        /// Typed as object so it can hold a proxy; PropertyType on the attribute records the real
        /// value type decimal?, and Volatile = true is set on this and every other backing field
        /// here.
        /// </summary>
        [PersistenceVariable(PropertyType = typeof(decimal?), Volatile = true)]
        private object __ItemStatisticalValue;

        /// <summary>
        /// Maps to the persistent virtual property SourceStatisticalValue, not
        /// ItemStatisticalValue; the notification and helper calls below still use the C# name, so
        /// a rename has to update the two names separately.
        /// </summary>
        [PersistentMember(
            PersistentMemberType.PersistentEntityVirtualProperty,
            "SourceStatisticalValue")]
        public decimal? ItemStatisticalValue
        {
            get
            {
                // Raised before the value is read, whether the value then comes from a proxy or
                // straight from the field.
                this.FirePropertyGet("ItemStatisticalValue");

                // A proxy is unwrapped by the helper and anything else is cast directly; a null
                // field casts to null, but a boxed value of another numeric type, such as a boxed
                // int, would throw InvalidCastException at this cast.
                if (this.__ItemStatisticalValue is IPersistenceProxy)
                    return _ProxyHelper.GetValueFromProxy<decimal?>(this.__ItemStatisticalValue);
                else
                    return ((decimal?)this.__ItemStatisticalValue);
            }
            set
            {
                // Runs before the store, so handlers receive the new value as an argument while
                // this field still holds the old one.
                this.FirePropertySetting <decimal?>("ItemStatisticalValue", value);
                // The field is passed by ref so the helper writes to the field itself rather than
                // to a copy; the property name and this are passed along with it.
                _ProxyHelper.SetValue(ref this.__ItemStatisticalValue, value, "ItemStatisticalValue", this);
            }
        }

        #endregion

        #region public decimal? ValuationAdjustmentPercentage { get; set; }

        [PersistenceVariable(PropertyType = typeof(decimal?), Volatile = true)]
        private object __ValuationAdjustmentPercentage;

        /// <summary>
        /// Here the persistent name matches the property name, as it does for every property after
        /// the first.
        /// </summary>
        [PersistentMember(
            PersistentMemberType.PersistentEntityVirtualProperty,
            "ValuationAdjustmentPercentage")]
        public decimal? ValuationAdjustmentPercentage
        {
            get
            {
                this.FirePropertyGet("ValuationAdjustmentPercentage");

                if (this.__ValuationAdjustmentPercentage is IPersistenceProxy)
                    return _ProxyHelper.GetValueFromProxy<decimal?>(this.__ValuationAdjustmentPercentage);
                else
                    return ((decimal?)this.__ValuationAdjustmentPercentage);
            }
            set
            {
                this.FirePropertySetting<decimal?>("ValuationAdjustmentPercentage", value);
                _ProxyHelper.SetValue(ref this.__ValuationAdjustmentPercentage, value, "ValuationAdjustmentPercentage", this);
            }
        }

        #endregion

        #region public string UnDangerousGoodsCode { get; set; }

        /// <summary>
        /// String properties follow the same pattern; a null field casts to a null string, and a
        /// null value given to the setter is passed to the helper as is.
        /// </summary>
        [PersistenceVariable(PropertyType = typeof(string), Volatile = true)]
        private object __UnDangerousGoodsCode;

        [PersistentMember(
            PersistentMemberType.PersistentEntityVirtualProperty,
            "UnDangerousGoodsCode")]
        public string UnDangerousGoodsCode
        {
            get
            {
                this.FirePropertyGet("UnDangerousGoodsCode");

                if (this.__UnDangerousGoodsCode is IPersistenceProxy)
                    return _ProxyHelper.GetValueFromProxy<string>(this.__UnDangerousGoodsCode);
                else
                    return ((string)this.__UnDangerousGoodsCode);
            }
            set
            {
                this.FirePropertySetting<string>("UnDangerousGoodsCode", value);
                _ProxyHelper.SetValue(ref this.__UnDangerousGoodsCode, value, "UnDangerousGoodsCode", this);
            }
        }

        #endregion

        #region public string DutyType { get; set; }

        [PersistenceVariable(PropertyType = typeof(string), Volatile = true)]
        private object __DutyType;

        [PersistentMember(
            PersistentMemberType.PersistentEntityVirtualProperty,
            "DutyType")]
        public string DutyType
        {
            get
            {
                this.FirePropertyGet("DutyType");

                if (this.__DutyType is IPersistenceProxy)
                    return _ProxyHelper.GetValueFromProxy<string>(this.__DutyType);
                else
                    return ((string)this.__DutyType);
            }
            set
            {
                this.FirePropertySetting<string>("DutyType", value);
                _ProxyHelper.SetValue(ref this.__DutyType, value, "DutyType", this);
            }
        }

        #endregion

        #region public string DutyRate { get; set; }

        /// <summary>
        /// Held as a string rather than a number, so no numeric parsing or range check happens in
        /// this property.
        /// </summary>
        [PersistenceVariable(PropertyType = typeof(string), Volatile = true)]
        private object __DutyRate;

        [PersistentMember(
            PersistentMemberType.PersistentEntityVirtualProperty,
            "DutyRate")]
        public string DutyRate
        {
            get
            {
                this.FirePropertyGet("DutyRate");

                if (this.__DutyRate is IPersistenceProxy)
                    return _ProxyHelper.GetValueFromProxy<string>(this.__DutyRate);
                else
                    return ((string)this.__DutyRate);
            }
            set
            {
                this.FirePropertySetting<string>("DutyRate", value);
                _ProxyHelper.SetValue(ref this.__DutyRate, value, "DutyRate", this);
            }
        }

        #endregion

        #region public string VatRate { get; set; }

        [PersistenceVariable(PropertyType = typeof(string), Volatile = true)]
        private object __VatRate;

        [PersistentMember(
            PersistentMemberType.PersistentEntityVirtualProperty,
            "VatRate")]
        public string VatRate
        {
            get
            {
                this.FirePropertyGet("VatRate");

                if (this.__VatRate is IPersistenceProxy)
                    return _ProxyHelper.GetValueFromProxy<string>(this.__VatRate);
                else
                    return ((string)this.__VatRate);
            }
            set
            {
                this.FirePropertySetting<string>("VatRate", value);
                _ProxyHelper.SetValue(ref this.__VatRate, value, "VatRate", this);
            }
        }

        #endregion

        #region public int? PackagesNumberOf { get; set; }

        /// <summary>
        /// For int? fields the direct cast in the getter needs either a boxed int or null in the
        /// field.
        /// </summary>
        [PersistenceVariable(PropertyType = typeof(int?), Volatile = true)]
        private object __PackagesNumberOf;

        [PersistentMember(
            PersistentMemberType.PersistentEntityVirtualProperty,
            "PackagesNumberOf")]
        public int? PackagesNumberOf
        {
            get
            {
                this.FirePropertyGet("PackagesNumberOf");

                if (this.__PackagesNumberOf is IPersistenceProxy)
                    return _ProxyHelper.GetValueFromProxy<int?>(this.__PackagesNumberOf);
                else
                    return ((int?)this.__PackagesNumberOf);
            }
            set
            {
                this.FirePropertySetting<int?>("PackagesNumberOf", value);
                _ProxyHelper.SetValue(ref this.__PackagesNumberOf, value, "PackagesNumberOf", this);
            }
        }

        #endregion

        #region public int? BaseUnitOfMeasureDecimalPlaces { get; set; }

        [PersistenceVariable(PropertyType = typeof(int?), Volatile = true)]
        private object __BaseUnitOfMeasureDecimalPlaces;

        [PersistentMember(
            PersistentMemberType.PersistentEntityVirtualProperty,
            "BaseUnitOfMeasureDecimalPlaces")]
        public int? BaseUnitOfMeasureDecimalPlaces
        {
            get
            {
                this.FirePropertyGet("BaseUnitOfMeasureDecimalPlaces");

                // Same unwrap-or-cast choice as the other getters; for example, a field holding a
                // boxed 3 returns 3, while a proxy returns whatever the helper reads from it.
                if (this.__BaseUnitOfMeasureDecimalPlaces is IPersistenceProxy)
                    return _ProxyHelper.GetValueFromProxy<int?>(this.__BaseUnitOfMeasureDecimalPlaces);
                else
                    return ((int?)this.__BaseUnitOfMeasureDecimalPlaces);
            }
            set
            {
                this.FirePropertySetting<int?>("BaseUnitOfMeasureDecimalPlaces", value);
                // The last setter keeps the same order as all the others: notify with the new
                // value first, then store through the helper.
                _ProxyHelper.SetValue(ref this.__BaseUnitOfMeasureDecimalPlaces, value, "BaseUnitOfMeasureDecimalPlaces", this);
            }
        }

        #endregion
    }
}
