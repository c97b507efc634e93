namespace CYRETIX.Sequoia.Reporting.Reports
{
    using System;

    // Thrown by the text report bases when the report template is not embedded in the assembly.
    [Serializable]
    public class MissingReportSourceException : Exception
    {
    }
}
