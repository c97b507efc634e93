namespace CYRETIX.Sequoia.Common {

    using System;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Interface for an attribute that adds additional
    /// validation functionality on top of the .NET <seealso cref="ValidationAttribute" />
    /// </summary>
    public interface IValidPropertyAttribute {

        /// <summary>
        /// Method to test whether a value is valid.
        /// </summary>
        /// <typeparam name="T">Type of the value to validate</typeparam>
        /// <param name="valueToBeTested">The value to be tested for validity</param>
        /// <returns>True if valid, otherwise false</returns>
        bool IsValid<T>(T valueToBeTested);
    }
}
