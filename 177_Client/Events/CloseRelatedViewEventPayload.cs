/*
 * Holds a reference string and a parent form type, which subscribers compare before acting on a
 * close request.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    using CYRETIX.Sequoia.Client.Interface.Enums;

    public class CloseRelatedViewEventPayload
	{
		public string UniquieReference { get; set; }
        public ParentFormType ParentFormType { get; set; }
	}
}
