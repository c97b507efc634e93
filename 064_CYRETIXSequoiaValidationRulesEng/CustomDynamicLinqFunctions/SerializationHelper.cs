using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;
using System.Linq.Dynamic.Core.CustomTypeProviders;

namespace CYRETIX.Sequoia.ValidationRulesEngine.CustomDynamicLinqFunctions
{
	/// <summary>
	/// Class SerializationHelper.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed", Justification = "Making static helpers sealed causes all kinds of binder issues when trying to resolve things dynamically.")]
	[DynamicLinqType]
	public static class SerializationHelper
	{
		/// <summary>
		/// Called to serialize property value.
		/// </summary>
		/// <param name="objectToSerialize">The object to serialize.</param>
		/// <returns>System.String.</returns>
		public static string SerializePropertyValue(object objectToSerialize)
		{
			// We cheat here because we have some string custom functions and we want hello world to become "Hello World" not Hello World.
			var value = objectToSerialize as string;
			if (value != null)
			{
				return value;
			}

			return JsonConvert.SerializeObject(objectToSerialize, Newtonsoft.Json.Formatting.None);
		}
	}
}
