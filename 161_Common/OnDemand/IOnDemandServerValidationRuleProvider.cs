namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand
{
    /// <summary>
    /// Marks a rule provider that ValidationInitialiser registers when validation runs on the server
    /// (<see cref="ValidationRegistrationType.Server"/>).
    /// </summary>
    public interface IOnDemandServerValidationRuleProvider : IOnDemandValidationRuleProvider
    {
    }
}
