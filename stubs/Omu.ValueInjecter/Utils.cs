// Stand-in for Omu.ValueInjecter: reflection helpers of Omu.ValueInjecter.Utils.
using System;
using System.Reflection;

namespace Omu.ValueInjecter.Utils
{
    public static class Extensions
    {
        public static PropertyInfo[] GetProps(this Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
        }
    }
}
