using System;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService
{
    /// <summary>
    /// Formats the dates sent to Helios
    /// </summary>
    public static class DateTimeFormatter
    {
        /// <summary>
        /// A date entered without a time element (midnight) gets the time of the request, in the given kind,
        /// so that Helios reads it as a moment of that day in that kind. A value with a time element is returned as it is.
        /// </summary>
        public static DateTime? AddTimeElementWhenRequestDateTimeDoesNotIncludeTimeElement(DateTime? requestDateTime, DateTimeKind dateTimeKind)
        {
            if (!requestDateTime.HasValue || requestDateTime.Value.TimeOfDay != TimeSpan.Zero)
            {
                return requestDateTime;
            }

            var now = dateTimeKind == DateTimeKind.Utc ? DateTime.UtcNow : DateTime.Now;
            return DateTime.SpecifyKind(requestDateTime.Value.Date + now.TimeOfDay, dateTimeKind);
        }
    }
}
