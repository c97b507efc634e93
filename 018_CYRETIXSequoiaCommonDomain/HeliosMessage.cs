namespace CYRETIX.Sequoia.Common.Domain
{
    public enum ToastIconType
    {
        Info = 1,
        Information = Info, // written for the build: the name 022's toast creators use
        Warning = 2,
        Error = 3,
        Success = 4, // written for the build: the toast of a finished job (086's CT guarantee report, 249's ICS notifications); the client shows it with the Info icon
        DownArrow = 5, // written for the build: 163's "download scheduled report" toast; the client shows it with the Info icon
        SecuredServices = 6 // written for the build: 224's ICS2 status update toast; the client shows it with the Info icon
    }
}
