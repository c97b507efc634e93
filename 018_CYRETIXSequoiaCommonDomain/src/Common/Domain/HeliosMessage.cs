namespace CYRETIX.Sequoia.Common.Domain
{
    public enum ToastIconType
    {
        Info = 1,
        Warning = 2,
        Error = 3
    }
}
