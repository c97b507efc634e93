/*
 * Declares a worksheets-namespace class whose only member is an empty constructor.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Worksheets
{
    using System.Xml.Serialization;

    public class cdsWorksheet
    {
        public cdsWorksheet()
        {
            
        }
    }
}
