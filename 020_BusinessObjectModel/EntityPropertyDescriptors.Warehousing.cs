using System;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    static public partial class EntityPropertyDescriptors {

        /// <summary>
        /// PropertyDescriptor for ValueBuildup business object.
        /// </summary>
        public partial class ValueBuildupPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {


            public AdaptedPropertyDescriptor OtherChargesDeductionsCurrencyID {
                get { return Get("OtherChargesDeductionsCurrencyID"); }
            }
            public AdaptedPropertyDescriptor VatValueAdjustmentAmount {
                get { return Get("VatValueAdjustmentAmount"); }
            }
            public AdaptedPropertyDescriptor VatValueAdjustmentCurrencyID {
                get { return Get("VatValueAdjustmentCurrencyID"); }
            }
            public AdaptedPropertyDescriptor FreightApportionmentCode {
                get { return Get("FreightApportionmentCode"); }
            }
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }
            /// <summary>
            /// PropertyDescriptor for SadHeader property on ValueBuildup.
            /// </summary>
            public SadHeaderPropertyDescriptor SadHeader {
                get { return Get<SadHeaderPropertyDescriptor>("SadHeader"); }
            }
            /// <summary>
            /// PropertyDescriptor for FreightChargeCurr property on ValueBuildup.
            /// </summary>
            public CurrencyPropertyDescriptor FreightChargeCurr {
                get { return Get<CurrencyPropertyDescriptor>("FreightChargeCurr"); }
            }
            /// <summary>
            /// PropertyDescriptor for DiscountCurr property on ValueBuildup.
            /// </summary>
            public CurrencyPropertyDescriptor DiscountCurr {
                get { return Get<CurrencyPropertyDescriptor>("DiscountCurr"); }
            }
            /// <summary>
            /// PropertyDescriptor for InsuranceCurr property on ValueBuildup.
            /// </summary>
            public CurrencyPropertyDescriptor InsuranceCurr {
                get { return Get<CurrencyPropertyDescriptor>("InsuranceCurr"); }
            }
            /// <summary>
            /// PropertyDescriptor for OtherChargesCurr property on ValueBuildup.
            /// </summary>
            public CurrencyPropertyDescriptor OtherChargesCurr {
                get { return Get<CurrencyPropertyDescriptor>("OtherChargesCurr"); }
            }
            /// <summary>
            /// PropertyDescriptor for VatValueAdjustmentCurr property on ValueBuildup.
            /// </summary>
            public CurrencyPropertyDescriptor VatValueAdjustmentCurr {
                get { return Get<CurrencyPropertyDescriptor>("VatValueAdjustmentCurr"); }
            }
            /// <summary>
            /// PropertyDescriptor for AirportOfLoading property on ValueBuildup.
            /// </summary>
            public UnLocationPropertyDescriptor AirportOfLoading {
                get { return Get<UnLocationPropertyDescriptor>("AirportOfLoading"); }
            }



            internal static ValueBuildupPropertyDescriptor Instance = new ValueBuildupPropertyDescriptor(typeof(BusinessObjectModel.ValueBuildup));
        }



        #region Custom PropertyDescriptors

        #region WarehousePremisesPropertyDescriptor

        /// <summary>
        /// PropertyDescriptor for WarehousePremises business object.
        /// </summary>
        public class WarehousePremisesPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

            /// <summary>
            /// Initializes a new instance of WarehousePremisesPropertyDescriptor.
            /// </summary>
            public WarehousePremisesPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }
            /// <summary>
            /// Initializes a new instance of WarehousePremisesPropertyDescriptor.
            /// </summary>
            protected WarehousePremisesPropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            /// <summary>
            /// PropertyDescriptor for WarehousePremisesID property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor WarehousePremisesID {
                get { return Get("WarehousePremisesID"); }
            }
            /// <summary>
            /// PropertyDescriptor for QuasalixSupervisingOfficeID property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor QuasalixSupervisingOfficeID {
                get { return Get("QuasalixSupervisingOfficeID"); }
            }
            /// <summary>
            /// PropertyDescriptor for CountryID property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor CountryID {
                get { return Get("CountryID"); }
            }

            /// <summary>
            /// PropertyDescriptor for Code property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor Code {
                get { return Get("Code"); }
            }
            /// <summary>
            /// PropertyDescriptor for Name property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor Name_ {
                get { return Get("Name"); }
            }
            /// <summary>
            /// PropertyDescriptor for Street1 property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor Street1 {
                get { return Get("Street1"); }
            }
            /// <summary>
            /// PropertyDescriptor for Street2 property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor Street2 {
                get { return Get("Street2"); }
            }
            /// <summary>
            /// PropertyDescriptor for Street3 property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor Street3 {
                get { return Get("Street3"); }
            }
            /// <summary>
            /// PropertyDescriptor for City property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor City {
                get { return Get("City"); }
            }
            /// <summary>
            /// PropertyDescriptor for State property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor State {
                get { return Get("State"); }
            }
            /// <summary>
            /// PropertyDescriptor for PostCode property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor PostCode {
                get { return Get("PostCode"); }
            }
            /// <summary>
            /// PropertyDescriptor for Telephone property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor Telephone {
                get { return Get("Telephone"); }
            }

            /// <summary>
            /// PropertyDescriptor for Fax property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor Fax {
                get { return Get("Fax"); }
            }
            /// <summary>
            /// PropertyDescriptor for IsActive property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor IsActive {
                get { return Get("IsActive"); }
            }
            /// <summary>
            /// PropertyDescriptor for CreatedBy property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor CreatedBy {
                get { return Get("CreatedBy"); }
            }
            /// <summary>
            /// PropertyDescriptor for CreatedOn property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor CreatedOn {
                get { return Get("CreatedOn"); }
            }
            /// <summary>
            /// PropertyDescriptor for ModifiedBy property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedBy {
                get { return Get("ModifiedBy"); }
            }
            /// <summary>
            /// PropertyDescriptor for ModifiedOn property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn {
                get { return Get("ModifiedOn"); }
            }
            /// <summary>
            /// PropertyDescriptor for RowVersion property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }

            /// <summary>
            /// PropertyDescriptor for CdsSupervisingOfficeCode property on WarehousePremises.
            /// </summary>
            public AdaptedPropertyDescriptor CdsSupervisingOfficeCode {
                get { return Get("CdsSupervisingOfficeCode"); }
            }






            /// <summary>
            /// PropertyDescriptor for QuasalixSupervisingOffice property on WarehousePremises.
            /// </summary>
            public QuasalixSupervisingOfficePropertyDescriptor QuasalixSupervisingOffice {
                get { return Get<QuasalixSupervisingOfficePropertyDescriptor>(CYRETIX.Common.Utilities.GetMemberName<BusinessObjectModel.WarehousePremises>(x => x.QuasalixSupervisingOffice)); }
            }
            /// <summary>
            /// PropertyDescriptor for WarehousePremises property on WarehousePremises.
            /// </summary>
            public WarehousePremisesPropertyDescriptor WarehousePremises {
                get { return Get<WarehousePremisesPropertyDescriptor>("WarehousePremises"); }
            }
            /// <summary>
            /// PropertyDescriptor for UserCreated property on WarehousePremises.
            /// </summary>
            public UserPropertyDescriptor UserCreated {
                get { return Get<UserPropertyDescriptor>("UserCreated"); }
            }
            /// <summary>
            /// PropertyDescriptor for UserModified property on WarehousePremises.
            /// </summary>
            public UserPropertyDescriptor UserModified {
                get { return Get<UserPropertyDescriptor>("UserModified"); }
            }
            /// <summary>
            /// PropertyDescriptor for Country property on WarehousePremises.
            /// </summary>
            public CountryPropertyDescriptor Country {
                get { return Get<CountryPropertyDescriptor>("Country"); }
            }

            internal static WarehousePremisesPropertyDescriptor Instance = new WarehousePremisesPropertyDescriptor(typeof(BusinessObjectModel.WarehousePremises));
        }
        #endregion

        #region WarehousingResponsePropertyDescriptor

        /// <summary>
        /// PropertyDescriptor for WarehousingResponse business object.
        /// </summary>
        public class WarehousingResponsePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

            /// <summary>
            /// Initializes a new instance of WarehousingResponsePropertyDescriptor.
            /// </summary>
            public WarehousingResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }
            /// <summary>
            /// Initializes a new instance of WarehousingResponsePropertyDescriptor.
            /// </summary>
            protected WarehousingResponsePropertyDescriptor(Type pComponentType) : base(pComponentType) {
            }
            /// <summary>
            /// PropertyDescriptor for WarehousingResponseID property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor WarehousingResponseID {
                get { return Get("WarehousingResponseID"); }
            }
            /// <summary>
            /// PropertyDescriptor for PremisesCode property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor PremisesCode {
                get { return Get("PremisesCode"); }
            }
            /// <summary>
            /// PropertyDescriptor for PremisesName property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor PremisesName {
                get { return Get("PremisesName"); }
            }
            /// <summary>
            /// PropertyDescriptor for PremisesStreet property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor PremisesStreet {
                get { return Get("PremisesStreet"); }
            }
            /// <summary>
            /// PropertyDescriptor for PremisesStreet2 property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor PremisesStreet2 {
                get { return Get("PremisesStreet2"); }
            }
            /// <summary>
            /// PropertyDescriptor for PremisesStreet3 property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor PremisesStreet3 {
                get { return Get("PremisesStreet3"); }
            }
            /// <summary>
            /// PropertyDescriptor for PremisesStreet4 property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor PremisesStreet4 {
                get { return Get("PremisesStreet4"); }
            }
            /// <summary>
            /// PropertyDescriptor for PremisesCity property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor PremisesCity {
                get { return Get("PremisesCity"); }
            }
            /// <summary>
            /// PropertyDescriptor for PremisesPostCode property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor PremisesPostCode {
                get { return Get("PremisesPostCode"); }
            }
            /// <summary>
            /// PropertyDescriptor for PremisesCountryCode property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor PremisesCountryCode {
                get { return Get("PremisesCountryCode"); }
            }
            /// <summary>
            /// PropertyDescriptor for SpoffName property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor SpoffName {
                get { return Get("SpoffName"); }
            }
            /// <summary>
            /// PropertyDescriptor for SpoffCode property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor SpoffCode {
                get { return Get("SpoffCode"); }
            }
            /// <summary>
            /// PropertyDescriptor for SpoffStreet property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor SpoffStreet {
                get { return Get("SpoffStreet"); }
            }
            /// <summary>
            /// PropertyDescriptor for SpoffStreet2 property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor SpoffStreet2 {
                get { return Get("SpoffStreet2"); }
            }
            /// <summary>
            /// PropertyDescriptor for SpoffStreet3 property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor SpoffStreet3 {
                get { return Get("SpoffStreet3"); }
            }
            /// <summary>
            /// PropertyDescriptor for SpoffStreet4 property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor SpoffStreet4 {
                get { return Get("SpoffStreet4"); }
            }
            /// <summary>
            /// PropertyDescriptor for SpoffCity property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor SpoffCity {
                get { return Get("SpoffCity"); }
            }
            /// <summary>
            /// PropertyDescriptor for SpoffPostCode property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor SpoffPostCode {
                get { return Get("SpoffPostCode"); }
            }
            /// <summary>
            /// PropertyDescriptor for SpoffCountryCode property on WarehousingResponse.
            /// </summary>
            public AdaptedPropertyDescriptor SpoffCountryCode {
                get { return Get("SpoffCountryCode"); }
            }



            internal static WarehousingResponsePropertyDescriptor Instance = new WarehousingResponsePropertyDescriptor(typeof(BusinessObjectModel.WarehousingResponse));
        }
        #endregion

        #endregion

    }
}
