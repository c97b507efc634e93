/*
 * Describes one template that can be created: group and sub-group names, display text, type, an
 * authorisation key, and a Create method that takes source objects and returns a bool.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateCreation
{
	using System.Collections.Generic;

	public interface ITemplateCreationInfo
	{
		string GroupName { get; }

		string SubGroupName { get; }

		string DisplayText { get; }

		string TemplateType { get; }

		string TemplateCreationAuthorisationKey { get; }

		/// <summary>Populate the declaration with the new template values.</summary>
		bool Create(IEnumerable<object> objectsToCreateFrom);
	}
}
