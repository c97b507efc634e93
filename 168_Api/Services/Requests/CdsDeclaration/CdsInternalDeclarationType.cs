/*
 * Names nine internal declaration kinds, import variants before export ones, numbered implicitly
 * from zero in declared order.
 */
namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
  internal enum CdsInternalDeclarationType
  {
    ImportFullDeclaration, 
    SimplifiedFrontierDeclaration, 
    ImportClearanceRequest, 
    ImportSupplementaryDeclaration, 
    /// <summary>
    /// ExportFullDeclaration shares this line but still takes the next value, five.
    /// </summary>
    ImportEidrDeclaration, ExportFullDeclaration, 
    SimplifiedDeclaration, 
    ExportClearanceRequest, 
    ExportSupplementaryDeclaration
  }
}
