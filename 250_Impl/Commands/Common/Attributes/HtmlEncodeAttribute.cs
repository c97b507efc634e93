using System;
using System.Net;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Commands.Common.Attributes
{
    /// <summary>
    /// HTML-encodes the text set on a property (tariff texts are shown as HTML).
    /// A PostSharp aspect: it is not woven in this build (stubs/PostSharp).
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    [MulticastAttributeUsage(MulticastTargets.Property)]
    public class HtmlEncodeAttribute : LocationInterceptionAspect
    {
        public override void OnSetValue(LocationInterceptionArgs args)
        {
            var text = args.Value as string;
            if (text != null)
            {
                args.Value = WebUtility.HtmlEncode(text);
            }

            args.ProceedSetValue();
        }
    }
}
