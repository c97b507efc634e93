/*
 * Declares the settable values for the duty and VAT calculation error report: error message rows
 * as string-to-object dictionaries, plus header strings for Ducr, DucrPart, page, entry date and
 * time, and the Eori and name of three parties.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.DutyAndVatCalculationErrorTextReport
{
    public interface IDutyAndVatCalculationErrorReportTags
    {
        //details
        IList<IDictionary<string, object>> ErrorMessages { get; set; }

        //header
        string Ducr { get; set; }
        string DucrPart { get; set; }
        string PageRef { get; set; }  
        string EntDate { get; set; } 
        string EntTime { get; set; } 
        string DeclarantEori { get; set; }
        string DeclarantName { get; set; } 
        string ConsignorEori { get; set; }
        string ConsignorName { get; set; }
        string ConsigneeEori { get; set; }
        string ConsigneeName { get; set; }
    }
}
