namespace CYRETIX.Sequoia.Client.Interface.Enums
{
    public enum ParentFormType
    {
        CtcDeclaration,

        CtcArrival,

        CtcUnloadingRemarks,

        NotSet,

        ErrorForm, // the reusable error dialog of the client core (written for the build)

        // the names the CTC client module sets and reads (written for the build)
        QUASALIXValidationResultsView, Ncts5CtcGoods = CtcUnloadingRemarks, CtcDashboard = CtcDeclaration
    }
}
