namespace CYRETIX.Sequoia.Client.Crm
{
    /// <summary>
    /// Region names
    /// </summary>
    internal class RegionNames : Interface.Constants.RegionNames
    {
    }

}
