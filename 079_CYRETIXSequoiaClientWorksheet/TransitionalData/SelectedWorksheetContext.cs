/*
 * Holds two lists, one of worksheet headers and one of worksheet rows, both created empty by the
 * constructor. The setters are private, so the lists are never replaced from outside, but callers
 * can add and remove items.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;

namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData {
    public class SelectedWorksheetContext 
    {
        public List<TransitionalDataViewObject> SelectedWorksheetHeaders { get; private set; }

        public List<TransitionalRow> SelectedWorksheetRows { get; private set; }

        public SelectedWorksheetContext() 
        {
            SelectedWorksheetHeaders = new List<TransitionalDataViewObject>();
            SelectedWorksheetRows = new List<TransitionalRow>();
        }
    }
}
