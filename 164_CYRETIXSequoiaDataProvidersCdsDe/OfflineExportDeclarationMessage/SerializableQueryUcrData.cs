/*
 * Holds a Ducr and Mucr string pair as a plain serializable value.
 */
namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.OfflineExportDeclarationMessage
{
    public class SerializableQueryUcrData
    {
        public string Ducr { get; set; }
        public string Mucr { get; set; }
    }
}
