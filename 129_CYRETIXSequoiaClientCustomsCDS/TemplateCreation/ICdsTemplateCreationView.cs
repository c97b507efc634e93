/*
 * Declares a template creation view with a settable presenter property and a call that receives
 * the template infos to list.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Template;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation
{
    public interface ICdsTemplateCreationView
    {
        ICdsTemplateCreationPresenter Presenter { get; set; }
        void SetAvailableTemplates(IList<ICdsTemplateCreationInfo> availableTemplates);
    }
}
