// Written for the build: the converter ResultView's designer code binds a response's gross weight with; no file of the commit
// declares it. It shows the weight in kilograms ("12.50 kg", with the FormatString the designer sets) and reads a typed weight
// with or without the unit.
namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventory
{
    using System;
    using FensaFen.UI;

    public class WeightKgDataConverter : NumericConverter
    {
        private const string Unit = "kg";

        public WeightKgDataConverter(Type dataType, Editability editability) : base(dataType, editability)
        {
        }

        protected override string FormatText(object value)
        {
            return base.FormatText(value) + " " + Unit;
        }

        protected override object ParseText(Type type, string text)
        {
            text = text.Trim();
            if (text.EndsWith(Unit, StringComparison.OrdinalIgnoreCase))
                text = text.Substring(0, text.Length - Unit.Length).Trim();
            return base.ParseText(type, text);
        }
    }
}
