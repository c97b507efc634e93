namespace CYRETIX.Sequoia.Client.Ctc.Constants
{
    /// <summary>
    /// Class to hold constants for CTC.
    /// </summary>
    internal static class ViewNames
    {
        /// <summary>
        /// These are internal const values, so they are visible only inside this assembly and are
        /// copied into each using site at compile time.
        /// </summary>
        internal const string TransitMovementCreationView = "view://ctc/transitMovementCreationView/";
        internal const string TransitMovementEditorView = "view://ctc/transitMovementEditorView/";
        internal const string CtcDeclarationEditorView = "view://ctc/declarationEditorView/";
        internal const string CtcArrivedDeclarationEditorView = "view://ctc/arrivedDeclarationEditorView/";
        /// <summary>
        /// Unlike the keys around it, this one has no ctc/ path segment and no trailing slash, so
        /// it must be matched exactly as written.
        /// </summary>
        internal const string CtcDeclarationReportsDialogView = "view://ctcDeclarationReportsDialogView";
        internal const string CtcErrorDialogName = "dialog://ctcErrorDialog";
        internal const string CtcDeclarationTemplateEditorView = "view://ctc/declarationTemplateEditorView/";
        internal const string CtcArrivalEditorView = "view://ctc/arrivalEditorView/";
        internal const string CtcArrivalTemplateEditorView = "view://ctc/arrivalTemplateEditorView/";
        internal const string CtcUnloadingRemarksView = "view://ctc/unloadingRemarksEditor/";
        internal const string SetMovementStatusView = "view://ctc/manuallySetMovementStatusDialog/";
    }
}
