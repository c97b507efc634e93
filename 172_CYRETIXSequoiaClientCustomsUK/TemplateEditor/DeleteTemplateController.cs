/*
 * Asks the user to confirm deleting a template, then marks it deleted and saves it through the
 * persistence controller. Both properties must be set before either method is called.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
    internal class DeleteTemplateController : IDeleteTemplateController
    {
        /// <summary>
        /// If PromptDelete's result, cast to int, equals this value, both methods return false and
        /// nothing is deleted.
        /// </summary>
        private const int DeclinedDeleteResult = 906;

        public IMessageBoxService MessageBoxService { get; set; }
        public IPersistenceController PersistenceController { get; set; }

        public bool DeleteTemplate(Template template)
        {
            if ((int)MessageBoxService.PromptDelete(Resources.DeleteTemplateMessage) == DeclinedDeleteResult)
                return false;

            template.Delete();
            return PersistenceController.SaveChanges(new List<FensaFen.Persistence.Entity> { template });
        }

        /// <summary>
        /// Same flow as DeleteTemplate; only the prompt text differs.
        /// </summary>
        public bool DeleteFavourite(Template template)
        {
            if ((int)MessageBoxService.PromptDelete(Resources.ItemFavouriteName) == DeclinedDeleteResult)
                return false;

            template.Delete();
            return PersistenceController.SaveChanges(new List<FensaFen.Persistence.Entity> { template });
        }
    }
}
