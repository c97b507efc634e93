/*
 * Sets the NCTS movement's into-transit date from the Unb header of a Cusdec message.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

    /// <summary>
    /// Translates the Unb message header
    /// </summary>
    internal static class UnbSegmentTranslator
    {
        internal static void TranslateIntoTransitDate(
            NctsDeclaration nctsDeclaration,
            Cusdec029Message cusdec029Message)
        {
            // The header date and time strings are joined and parsed as one
            // year-month-day-hour-minute value, so the date must come first.
            nctsDeclaration.NctsMovement.IntoTransitDate = EdiMessageDateTimeConverter.GetDateTime(
                cusdec029Message.Unb.MessageDate + cusdec029Message.Unb.MessageTime,
                DateTimeFormat.YearMonthDayHourMinute);
        }
    }
}
