/*
 * Defines a memberless class, a separate type from the serializable cdsWorksheetIdentifier.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Worksheets
{
    public class cdsWorksheetIdentitfier
    { 
        public cdsWorksheetIdentitfier()
        { }
    }
}
