// Written for the build: the view object property names that the value build-up and party-changed managers compare with
// PropertyChanged's name (the properties of CdsValueBuildUpViewObject and CdsDeclarationPartyViewObject).
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    /// <summary>
    /// Because each constant comes from nameof, renaming a view object property either updates the
    /// string with the rename or breaks the build here. Being const, the values can also serve as
    /// switch case labels.
    /// </summary>
    public static class ViewObjectMappingNames
    {
        /// <summary>
        /// Each value is the property's own identifier; for example, AirportOfLoading is the string
        /// "AirportOfLoading". It matches a PropertyChangedEventArgs name only when the view object
        /// raises the event with exactly that name.
        /// </summary>
        public static class ValueBuildUp
        {
            public const string AirportOfLoading = nameof(CdsValueBuildUpViewObject.AirportOfLoading);
            public const string TotalFreightCharges = nameof(CdsValueBuildUpViewObject.TotalFreightCharges);
            public const string TotalFreightChargesCurrency = nameof(CdsValueBuildUpViewObject.TotalFreightChargesCurrency);
            public const string AllowableDiscountCurrency = nameof(CdsValueBuildUpViewObject.AllowableDiscountCurrency);
            public const string InsuranceCurrency = nameof(CdsValueBuildUpViewObject.InsuranceCurrency);
            public const string OtherChargesAmount = nameof(CdsValueBuildUpViewObject.OtherChargesAmount);
            public const string OtherChargesCurrency = nameof(CdsValueBuildUpViewObject.OtherChargesCurrency);
            public const string VatAdjustmentCurrency = nameof(CdsValueBuildUpViewObject.VatAdjustmentCurrency);
            public const string SelectedApportionmentMode = nameof(CdsValueBuildUpViewObject.SelectedApportionmentMode);
        }

        /// <summary>
        /// AssociatedAccountId is the only party property given a constant.
        /// </summary>
        public static class DeclarationParty
        {
            public const string AssociatedAccountId = nameof(CdsDeclarationPartyViewObject.AssociatedAccountId);
        }
    }
}
