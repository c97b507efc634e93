/*
 * Presents a specific circumstance lookup as "Code - Description", returned from ToString so list
 * controls show that text. With no lookup wrapped it gives empty text and a null Code.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public class SafetyAndSecuritySpecificCircumstanceTypeViewObject
    {
	    private readonly ISafetyAndSecuritySpecificCircumstanceTypeLookup m_WrappedEntity;

	    public string SpecificCircumstanceTypeDisplayValue => m_WrappedEntity != null ? $"{m_WrappedEntity.Code} - {m_WrappedEntity.Description}" : string.Empty;

	    public string Code => m_WrappedEntity?.Code;

	    public SafetyAndSecuritySpecificCircumstanceTypeViewObject(ISafetyAndSecuritySpecificCircumstanceTypeLookup wrappedEntity)
	    {
		    m_WrappedEntity = wrappedEntity;
	    }

	    public override string ToString()
	    {
		    return SpecificCircumstanceTypeDisplayValue;
	    }
	}
}
