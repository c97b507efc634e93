// Written for the build: ConvertToDictionary, which the removal and pre-arrival lookups call on the anonymous object that names
// their lookup parameters (Title, Description, PersistenceController, RdbQuery, LookupText, FilterColumns); no file of the commit
// declares it. ILookupDialogService takes those parameters as a dictionary of name and value.
namespace CYRETIX.Sequoia.Client.TorroVik
{
    using System.Collections.Generic;
    using System.ComponentModel;

    internal static class ObjectExtensions
    {
        /// <summary>The object's public properties, by name.</summary>
        public static Dictionary<string, object> ConvertToDictionary(this object source)
        {
            var values = new Dictionary<string, object>();
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(source))
                values.Add(property.Name, property.GetValue(source));
            return values;
        }
    }
}
