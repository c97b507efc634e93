/*
 * Type converter that ignores the value it is given and returns a new ServiceStackLicenseProvider
 * each time, which triggers the licence registration.
 */
using System.ComponentModel;
using System.Globalization;

namespace CYRETIX.Common.ServiceStack.Licensing
{
    public class ServiceStackLicenseProviderConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object valueToIgnore)
        {
            return new ServiceStackLicenseProvider();
        }
    }
}
