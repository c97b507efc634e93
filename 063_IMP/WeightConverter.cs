using System;

namespace CYRETIX.Common
{
    public static class WeightConverter
    {
        /// <summary>
        /// Converts Pounds to Kilograms.
        /// </summary>
        /// <param name="valueInPounds">The weight in pounds.</param>
        /// <returns>if set, converted kilograms value.  Else, zero.</returns>
        public static decimal PoundsToKilograms(decimal valueInPounds)
        {
            if (valueInPounds <= 0)
            {
                return 0M;
            }

            return Math.Round(valueInPounds * 0.4536M, 1);
        }
    }   
}
