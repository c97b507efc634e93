namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Specifies identifiers to indicate the return value of a dialog box.
    /// </summary>
    public enum MessageDialogResult
    {
        /// <summary>
        /// The dialog's "button 1" was clicked, such as a OK or Yes.
        /// </summary>
// ReSharper disable InconsistentNaming
        Button1 = 0,

        /// <summary>
        /// The dialog's "button 2" was clicked, such as a Cancel or No.
        /// </summary>
        Button2 = 1,


        /// <summary>
        /// The dialog box return value was Cancel. This is typically sent from a dialog box when the user clicks the Close button on the dialog box. 
        /// </summary>
        Cancelled = 2,

        /// <summary>
        /// The dialog box return value is OK (usually sent from a button labeled OK).
        /// </summary>
        OK = Button1,

        /// <summary>
        /// The dialog box return value is Yes (usually sent from a button labeled Yes).
        /// </summary>
        Yes = Button1,

        /// <summary>
        /// The dialog box return value is No (usually sent from a button labeled No).
        /// </summary>
        No = Button2,

        /// <summary>
        /// The dialog box return value is Save 
        /// </summary>
        Save = Button1,

        /// <summary>
        /// The dialog box return value is Don't save 
        /// </summary>
        DontSave = Button2,

        // the names the client core's modal dialog service and commodity code lookup read (written for the build)
        Ok = Button1,

        Cancel = Cancelled,

        OKButton = Button1 // the name the job module's job creation dialog reads (written for the build)
// ReSharper restore InconsistentNaming
    }
}
