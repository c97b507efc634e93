#region

using CYRETIX.Sequoia.BusinessObjectModel.BusinessObjects;
using CYRETIX.Sequoia.Reporting.Reports.Droits_de_plomb;

#endregion


namespace CYRETIX.Sequoia.Reporting.Reports.Ead
{
    internal class EadConstants
    {
        internal const string LinkUri = @"\declaration\ead";
    }
}
