namespace CYRETIX.Sequoia.Common.Properties
{
    /// <summary>
    /// The strings of this assembly's resources (the .resx is not in the source; the text is the one of
    /// CYRETIX.Sequoia.Common.Resources' EdiStringResources).
    /// </summary>
    internal static class Resources
    {
        internal static string XCannotAssignedToPropertyY
        {
            get { return "'{0}' cannot be assigned to property '{1}'"; }
        }
    }
}
