/*
 * Pairs a movement reference number with the per-item report data sources; Items stays null until
 * it is assigned.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.SafetyAndSecurityDeclarationReport
{
    public class SafetyAndSecurityLoiDataSource
    {
        public string MovementReferenceNumber  {get;set;}
        public IList<SafetyAndSecurityDeclarationLoiDataSource> Items{get;set;}

        public SafetyAndSecurityLoiDataSource()
        {

        }
    }
}
