/*
 * Serialises any object to JSON with JavaScriptSerializer. It registers PropertyExclusionConverter
 * instances to drop null-valued properties, or named properties of chosen types.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace CYRETIX.Common.ExtensionMethods
{
    public static class ObjectExtensions
    {
        public static string ToJsonString(this object target, bool ignoreNulls = true)
        {
            var jsSerializer = new JavaScriptSerializer();
            // With ignoreNulls false, no converter is registered and the serializer's default
            // output is used. With it true, target must not be null, because its runtime type is
            // read to register the converter.
            if (ignoreNulls)
            {
                //Exclude the null valued properties from the JSON we produce
                jsSerializer.RegisterConverters(new[] { new PropertyExclusionConverter(target.GetType(), ignoreNulls) });
            }
            return jsSerializer.Serialize(target);
        }

        public static string ToJsonString(this object target, Dictionary<Type, List<string>> ignore, bool ignoreNulls = true)
        {
            var jsSerializer = new JavaScriptSerializer();

            // One converter is registered per type key, and ignoreNulls applies only to those
            // types. A null ignore dictionary throws here.
            foreach (var type in ignore.Keys)
            {
                jsSerializer.RegisterConverters(new[] { new PropertyExclusionConverter(type, ignore[type], ignoreNulls) });
            }

            return jsSerializer.Serialize(target);
        }
    }
}
