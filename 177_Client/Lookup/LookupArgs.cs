/*
 * Immutable lookup request holding a filter, a property name, and whether the lookup was started
 * manually.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Lookup
{
    public class LookupArgs
    {
        public string Filter { get; }
        public string PropertyName { get; }
        public bool IsManualLookup { get; }

        /// <summary>
        /// The constructor takes the manual flag before the property name.
        /// </summary>
        public LookupArgs(string filter, bool isManualLookup, string propertyName)
        {
            Filter = filter;
            IsManualLookup = isManualLookup;
            PropertyName = propertyName;
        }
    }

}
