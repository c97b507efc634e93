/*
 * Lists fixed removal state identifiers as GUID strings. They match the Guid RemovalStateId on the
 * removal classes, so a caller must parse them with Guid.Parse before comparing or assigning. As
 * const fields they are compiled into each caller. Being internal, they are visible only inside
 * this assembly.
 */
namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    internal class RemovalState
    {
        internal const string NotProcessed = "e2940fc1-b977-45cf-b17a-a46600bea1aa";
        internal const string Processing = "321edede-339c-4bdf-9b87-a46600beaf78";
        internal const string Processed = "4afe3fc5-8270-4a5e-9ca1-a46600becaa2";
        internal const string GroupingError = "0b94c27c-0aeb-4e45-891a-a46600bed884";
        internal const string DeclarationBuildError = "7541d65c-acfa-4725-ae6c-a46600bee81d";
        internal const string ConfigurationError = "b9df27cf-7bb6-4c0c-b2e6-8982cf1e951b";
        internal const string AwaitingExportDetails = "ec93bb15-bc05-4364-a42d-891c56f57cc7";
        internal const string Deleted = "976110c4-f7d4-4316-9a3e-920abff2f363";
    }
}
