/*
 * Authorisation holder entry: a code, an identifier and an integer Order value.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsAuthorisationHolderData
    {
        public string Code { get; set; }

        public string Identifier { get; set; }

        public int Order { get; set; }
    }
}
