namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum AccountNoteAlertLevel
    {
        /// <summary>
        /// Critical alerts contain text which is highlighted. Text highlighted is red.
        /// </summary>
        Critical = 0,
        /// <summary>
        /// Warning alerts contain text which is highlighted. Text highlighted is amber.
        /// </summary>
        Warning = 1,
        /// <summary>
        /// Information alerts contain text which is highlighted. Text highlighted is blue.
        /// </summary>
        Information = 2
    }
}
