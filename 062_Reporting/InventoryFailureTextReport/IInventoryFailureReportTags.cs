/*
 * Declares the settable values for the inventory failure report. It holds a title and header
 * strings under short names as they stand, Irc with IrcDesc beside it, and response description
 * rows as string-to-object dictionaries. Being strings, TotPkgs and the dates must already be text
 * when set.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.InventoryFailureTextReport
{
    public interface IInventoryFailureReportTags
    {
        string ReportTitle { get; set; }
        
        string RepType { get; set; }
        
        string ReportTime { get; set; }
        
        string ReportDate { get; set; }
        
        string UserRef { get; set; }

        string PrintReference { get; set; }
        
        string EntEpuNo { get; set; }
        
        string EntNo { get; set; }
        
        string DtOfEnt { get; set; }
        
        string EntType { get; set; }
        
        string InvyCnsgtRef { get; set; }
        
        string TdrOwnRefEnt { get; set; }
        
        string GdsLocn { get; set; }
        
        string TotPkgs { get; set; }

        string Irc { get; set; }

        string IrcDesc { get; set; }
        
        IList<IDictionary<string, object>> InventoryResponseDescriptions { get; set; }
    }
}
