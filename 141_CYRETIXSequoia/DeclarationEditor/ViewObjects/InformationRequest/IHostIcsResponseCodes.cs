/*
 * Marks a type that holds a settable list of response code view objects.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest
{
    public interface IHostIcsResponseCodes
    {
        IList<IcsResponseCodeViewObject> IcsResponseCodes { get; set; }
    }
}
