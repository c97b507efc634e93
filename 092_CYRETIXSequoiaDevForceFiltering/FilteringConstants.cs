using System;

namespace CYRETIX.Sequoia.DevForce.Filtering
{
    /// <summary>
    /// Class containing constant values employed within Filtering package.
    /// </summary>
    internal class FilteringConstants
    {
        /// <summary>
        /// DAY token that will be parametrised (i.e. @DAY-X).
        /// </summary>
        internal const string ParamteriseableDay = "@DAY";

        /// <summary>
        /// MONTH token that will be parametrised (i.e. @MONTH-X).
        /// </summary>
        internal const string ParamteriseableMonth = "@MONTH";

        /// <summary>
        /// YEAR token that will be parametrised (i.e. @YEAR-X).
        /// </summary>
        internal const string ParamteriseableYear = "@YEAR";

        /// <summary>
        /// HOUR token that will be parametrised (i.e. @HOUR-X).
        /// </summary>
        internal const string ParamteriseableHour = "@HOUR";

        /// <summary>
        /// MINUTE token that will be parametrised (i.e. @MINUTE-X).
        /// </summary>
        internal const string ParameteriseableMinute = "@MINUTE";

        /// <summary>
        /// Minus character that may optionally come after a parameterisable token (i.e. @DAY-X).
        /// </summary>
        internal const char ParamteriseableMinus = '-';

        /// <summary>
        /// Add character that may optionally come after a parameterisable token (i.e. @DAY+X).
        /// </summary>
        internal const char ParamteriseableAdd = '+';

        /// <summary>
        /// Nullable English text.
        /// </summary>
        internal const string NullableText = "NULLABLE";

        /// <summary>
        /// System.Guid English text.
        /// </summary>
        internal const string SystemGuid = "SYSTEM.GUID";
    }
}
