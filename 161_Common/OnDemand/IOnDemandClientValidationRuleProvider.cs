namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand
{
    /// <summary>
    /// Marks a rule provider that ValidationInitialiser registers when validation runs on the client
    /// (<see cref="ValidationRegistrationType.Client"/>).
    /// </summary>
    public interface IOnDemandClientValidationRuleProvider : IOnDemandValidationRuleProvider
    {
    }
}
