/*
 * Declares an empty class with a parameterless constructor and no fields, properties or other
 * methods.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Common.Extensions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class DeclarationDocumentSanitizer
    {
        public DeclarationDocumentSanitizer()
        {

        }
    }
}
