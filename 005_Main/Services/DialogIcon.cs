namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public enum DialogIcon:uint
    {
        None = 0,

        Warning = 1,

        Error = 2,

        Information = 3,

        Shield = 4,

        Question = 5,

        Lock = 6, // written for the build: the icon TaskDialogMessageBoxService maps to its footer icon

        Asterisk = Information, Exclamation = Warning, // the names the CTC client module reads (written for the build)
        Info = Information, // the name the UK customs module's revenue calculator reads (written for the build)
        OperationalError = Error, Critical = Error // the names the export module's finalise consolidation reads (written for the build)
    }
}
