// Written for the build: the value adaptation the message host dialog's error view uses
// (Resources.errorUnexpectedException.ToGui(ex.Adapt().By<CommonValueAdapter>().Got())) and no file holds:
// a value is adapted by an adapter class to its common (display) form, which the resource text is formatted with.
using System;

namespace CYRETIX.Sequoia.Client.Customs.CDS
{
    public interface IValueAdapter
    {
        object Adapt(object value);
    }

    /// <summary>Adapts a value to its common display form: an exception to its message, anything else to its text.</summary>
    public class CommonValueAdapter : IValueAdapter
    {
        public object Adapt(object value)
        {
            var exception = value as Exception;
            return exception != null ? exception.Message : value?.ToString();
        }
    }

    public class ValueAdaptation
    {
        private readonly object m_Value;
        private object m_Adapted;

        public ValueAdaptation(object value) { m_Value = m_Adapted = value; }

        public ValueAdaptation By<TAdapter>() where TAdapter : IValueAdapter, new()
        {
            m_Adapted = new TAdapter().Adapt(m_Value);
            return this;
        }

        public object Got() { return m_Adapted; }
    }

    public static class ValueAdaptationExtensions
    {
        public static ValueAdaptation Adapt(this object value) { return new ValueAdaptation(value); }

        /// <summary>The resource text for the user, with the adapted value put in its place holder.</summary>
        public static string ToGui(this string text, object value) { return string.Format(text ?? string.Empty, value); }
    }
}
