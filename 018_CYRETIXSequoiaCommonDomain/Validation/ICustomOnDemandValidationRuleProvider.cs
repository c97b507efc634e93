namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    using System;

    public interface ICustomOnDemandValidationRuleProvider
    {
        /// <summary>
        /// Gets or sets the get custom validation rule provider.
        /// </summary>
        /// <value>
        /// The get custom validation rule provider.
        /// </value>
        Func<object> GetCustomValidationRuleProvider { get; set; }
    }
}
