namespace CYRETIX.Sequoia.Client.Interface.Authorisation
{
    /// <summary>
    /// Wraps up an object to ask for auditor authorisation, can be sub-classed to create appropriate messages,
    /// key will be passed to server, must be mapped to an SecureMethod in the case of FlowCdsShortCode, that
    /// is DeclarationTypeLookupAuthorisationKe
    /// </summary>
    public interface IAuthorisationWrapper
    {
        object ObjectToCreateFrom
        {
            get;
        }

        string AuthorisationKey
        {
            get;
        }
    }
}
