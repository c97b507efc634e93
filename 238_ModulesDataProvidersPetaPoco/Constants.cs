namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco
{
    /// <summary>
    /// Names the CRM data provider builds its table names from (the [Crm] schema that its pocos name).
    /// </summary>
    internal static class Constants
    {
        public const string CrmSchemaName = "[Crm]";
    }
}
