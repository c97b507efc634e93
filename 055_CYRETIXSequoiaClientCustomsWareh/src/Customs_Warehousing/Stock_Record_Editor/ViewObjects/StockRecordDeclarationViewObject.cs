/*
 * Setters store nullable decimal amounts in the fields um and un and raise a property-changed
 * notification only when the value changes; a getter reads un back.
 */
using System;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{

    public partial class StockRecordDeclarationViewObject
    {
        private void SetOtherChargesAmount(decimal? value)
        {
            // Nullable.Equals counts two nulls as equal, so writing null over null raises no
            // notification.
            if (Nullable.Equals(um, value))
            {
                return;
            }
            um = value;
            RaisePropertyChanged("OtherChargesAmount");
        }

        private void SetVatAdjustmentAmount(decimal? value)
        {
            if (Nullable.Equals(un, value))
            {
                return;
            }
            un = value;
            RaisePropertyChanged("VatAdjustmentAmount");
        }

        private decimal? GetVatAdjustmentAmount()
        {
            return un;
        }
    }
}
