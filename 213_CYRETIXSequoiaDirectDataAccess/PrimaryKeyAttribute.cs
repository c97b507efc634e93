/*
 * Binds an enum field to a GUID given as a string and converts both ways by reflection over the
 * enum's public static fields. GetPrimaryKey finds the field whose value equals the argument and
 * returns its attribute's GUID. GetEnum finds the field whose attribute holds the GUID and returns
 * that field's value. Either method throws a plain Exception when nothing matches.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.DirectDataAccess
{
	[AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
	internal sealed class PrimaryKeyAttribute : Attribute
	{
		public PrimaryKeyAttribute(string primaryKeyGuid)
		{
			// A string that is not a GUID throws here, at the moment the attribute is read through
			// reflection.
			PrimaryKey = new Guid(primaryKeyGuid);
		}

		public Guid PrimaryKey { get; private set; }

		public static Guid GetPrimaryKey<TEnum>(TEnum value)
		{
		    var fieldInfos =
		        typeof (TEnum).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public |
		                                 System.Reflection.BindingFlags.GetField);

		    foreach (var fieldInfo in fieldInfos)
		        if (fieldInfo.GetValue(null).Equals(value))
		        {
		            var attribute =
		                (PrimaryKeyAttribute)
		                fieldInfo.GetCustomAttributes(typeof (PrimaryKeyAttribute), false).FirstOrDefault();

		            return attribute.PrimaryKey;
		        }
		    throw new Exception();
		}

		public static TEnum GetEnum<TEnum>(Guid id)
		{
			var fieldInfos = typeof(TEnum).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetField);

			foreach (var fieldInfo in fieldInfos)
			{
				var attribute = (PrimaryKeyAttribute)fieldInfo.GetCustomAttributes(typeof(PrimaryKeyAttribute), false).FirstOrDefault();

				if (attribute != null && attribute.PrimaryKey == id)
				{
					return (TEnum)fieldInfo.GetValue(null);
				}
			}
			throw new Exception();
		}

	}
}
