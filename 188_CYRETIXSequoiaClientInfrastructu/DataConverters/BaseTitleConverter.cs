/*
 * Generic base for read-only title converters. It registers T as the data type with NotEditable.
 * For string requests on non-null values it casts the value to T and calls the subclass Format;
 * every other request falls back to the base DataConverter.
 */
using System;

using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters {

    public abstract class BaseTitleConverter<T> : DataConverter {

        public BaseTitleConverter()
            : base(typeof (T), Editability.NotEditable) {
        }

        protected override object FormatCore(System.Type desiredType, object value) {
            if (desiredType == typeof (string) && !IsNull(value)) {
                // A non-null value that is not a T makes this cast throw InvalidCastException.
                return Format((T) value);
            }
            return base.FormatCore(desiredType, value);
        }

        protected abstract string Format(T pValue);

        public override Type DataType {
            get {
                return typeof (T);
            }
        }
    }
}
