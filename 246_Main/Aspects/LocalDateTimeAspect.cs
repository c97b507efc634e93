/*
 * Keeps DateTime and nullable DateTime properties stored in UTC while callers see local time.
 * Reads convert the stored value to local time and writes convert the assigned value to UTC, both
 * through DateTimeSanitiser. Properties of any other type go to the base behaviour unchanged.
 */
namespace CYRETIX.Sequoia.Common.AopPatterns.Aspects
{
    using PostSharp.Aspects;
    using System;
    using System.Reflection;

    [Serializable]
    public class LocalDateTimeAspect : LocationInterceptionAspect
    {
        public override void OnGetValue(LocationInterceptionArgs args)
        {
            if (args.Location.PropertyInfo.PropertyType == typeof(DateTime))
            {
                // GetCurrentValue reads the stored UTC value, and setting args.Value changes only
                // what the caller receives, not what is stored.
                var utcDate = (DateTime)args.GetCurrentValue();
                args.Value = DateTimeSanitiser.ConverUtcTimeToLocalDate(utcDate);
            }
            else if (args.Location.PropertyInfo.PropertyType == typeof(DateTime?))
            {
                var utcDate = (DateTime?)args.GetCurrentValue();
                args.Value = DateTimeSanitiser.ConverUtcTimeToLocalDate(utcDate);
            }
            else
            {
                base.OnGetValue(args);
            }
        }

        public override void OnSetValue(LocationInterceptionArgs args)
        {
            if (args.Location.PropertyInfo.PropertyType == typeof(DateTime))
            {
                var localDateTime = (DateTime)args.Value;
                // SetNewValue writes the converted UTC value to the backing storage, so a later
                // get converts it back to local time.
                args.SetNewValue(DateTimeSanitiser.ConvertLocalDateTimeToUtc(localDateTime));
            }
            else if (args.Location.PropertyInfo.PropertyType == typeof(DateTime?))
            {
                var localDateTime = (DateTime?)args.Value;
                args.SetNewValue(DateTimeSanitiser.ConvertLocalDateTimeToUtc(localDateTime));
            }
            else
            {
                base.OnSetValue(args);
            }
        }
    }

    public static class DateTimeSanitiser
    {
        public static DateTime ConvertLocalDateTimeToUtc(DateTime localDateTime)
        {
            // Copying only the ticks gives Kind Unspecified, which ToUniversalTime treats as
            // local, so an input already marked Utc is still shifted: 12:00 Utc on a UTC+2 machine
            // becomes 10:00.
            var sanitisedTime = new DateTime(localDateTime.Ticks);
            return sanitisedTime.ToUniversalTime();
        }

        public static DateTime ConverUtcTimeToLocalDate(DateTime utcDateTime)
        {
            // With Kind Unspecified, ToLocalTime treats the ticks as UTC whatever Kind the
            // caller's value carried.
            var sanatisedTime = new DateTime(utcDateTime.Ticks);
            return sanatisedTime.ToLocalTime();
        }

        public static DateTime? ConvertLocalDateTimeToUtc(DateTime? localDateTime)
        {
            // Null returns null, so an unset nullable date stays unset both ways.
            if (localDateTime == null) return null;
            var sanitisedTime = new DateTime(localDateTime.Value.Ticks);
            return sanitisedTime.ToUniversalTime();
        }

        public static DateTime? ConverUtcTimeToLocalDate(DateTime? utcDateTime)
        {
            if (utcDateTime == null) return null;
            var sanatisedTime = new DateTime(utcDateTime.Value.Ticks);
            return sanatisedTime.ToLocalTime();
        }
    }
}
