namespace CYRETIX.Common
{
    public static class BooleanExtensions
    {
        /// <summary>Writes a flag the way CSV files and the customs messages hold it: "Y" or "N".</summary>
        public static string ToYorNString(this bool value)
        {
            return value ? "Y" : "N";
        }
    }
}
