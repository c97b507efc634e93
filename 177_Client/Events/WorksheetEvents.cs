// Written for the build: the worksheet list's events (published by 223's worksheet main page, create and import presenters;
// subscribed by the module controllers of 079 (worksheets) and 184 (CDS worksheets), each opening or finalising the
// worksheets of its own types).
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    /// <summary>Asks the module that edits worksheets of the given type to open one.</summary>
    public class OpenWorksheetEvent : CompositeEvent<OpenWorksheetEventArgs>
    {
    }

    public class OpenWorksheetEventArgs
    {
        public OpenWorksheetEventArgs(string worksheetType, string worksheetReference, IEntityIdentifier worksheetIdentifier)
        {
            WorksheetType = worksheetType;
            WorksheetReference = worksheetReference;
            WorksheetIdentifier = worksheetIdentifier;
        }

        public string WorksheetType { get; private set; }

        public string WorksheetReference { get; private set; }

        public IEntityIdentifier WorksheetIdentifier { get; private set; }
    }

    /// <summary>Asks the module that owns each worksheet's type to toggle the finalisation of the listed worksheets.</summary>
    public class FinaliseWorksheetEvent : CompositeEvent<List<FinaliseWorksheetEventArgs>>
    {
    }

    public class FinaliseWorksheetEventArgs
    {
        public string WorksheetType { get; set; }

        public string WorksheetReference { get; set; }
    }

    /// <summary>Asks the worksheet module to start the creation of a new worksheet.</summary>
    public class CreateNewWorksheetEvent : CompositeEvent<object>
    {
    }
}
