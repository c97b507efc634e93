/*
 * Holds one trigger's name and whether the import should disable it.
 */
namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    public class Trigger
    {
        public string Name { get; set; }

        public bool DisableDuringImport { get; set; }
    }
}
