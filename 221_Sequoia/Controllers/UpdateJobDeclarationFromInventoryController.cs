/*
 * Offers to link an agent inventory that has no declaration to one of its job's frontier
 * declarations. The public method checks the inventory and collects the job header's IFD, SFD and
 * ICR declarations. The private method narrows these to distinct declarations in an editable
 * status and talks to the user through a message box service resolved from the Unity container. A
 * link is made only when there is exactly one candidate and the user answers Yes; otherwise an
 * alert explains why nothing was done.
 */
namespace CYRETIX.Sequoia.Client.Job.Controllers
{
    using System.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Job.Properties;
    using FensaFen.Persistence.Rdb;
    using Microsoft.Practices.Unity;
    using DialogResult = CYRETIX.Sequoia.Client.Interface.Services.PromptQuestionResult;

    /// <summary>
    /// Update Job Declaration From Inventory Controller
    /// </summary>
    public class UpdateJobDeclarationFromInventoryController
    {
        /// <summary>
        /// Gets or sets the unity container.
        /// </summary>
        protected IUnityContainer UnityContainer
        {
            get;
            // Set only by the constructor; the container must have an IMessageBoxService
            // registered, because the update path resolves one from it.
            private set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateJobDeclarationFromInventoryController"/> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public UpdateJobDeclarationFromInventoryController(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
        }

        /// <summary>
        /// Updates the job declaration from the inventory.
        /// </summary>
        /// <param name="agentInventory">The agent inventory.</param>
        public void UpdateJobDeclarationFromInventory(AgentInventory agentInventory)
        {
            // An inventory that already has a declaration is left alone; the flow continues only
            // when Declaration is business-object-null.
            if (!agentInventory.Declaration.IsBusinessObjectNull())
            {
                return;
            }

            JobHeader jobHeader = agentInventory.JobHeader;
            // Each type is looked up through the header's persistence manager, and ToArray fixes
            // the matched set before it is checked and passed on.
            var frontierDeclarations =
                jobHeader.Declarations.Where(
                    declaration => declaration.DeclarationType == DeclarationType.IFD(jobHeader.PersistenceManager)
                                   || declaration.DeclarationType == DeclarationType.SFD(jobHeader.PersistenceManager)
                                   || declaration.DeclarationType == DeclarationType.ICR(jobHeader.PersistenceManager)).ToArray();

            // With no frontier declarations the method returns silently, so no prompt or alert
            // appears.
            if (!frontierDeclarations.Any())
            {
                return;
            }

            UpdateExistingFrontierDeclaration(agentInventory, frontierDeclarations);
        }

        private void UpdateExistingFrontierDeclaration(AgentInventory agentInventory, Declaration[] frontierDeclarations)
        {
            // Keeps the first declaration met for each DeclarationID, then only those in status
            // Created or ErrorsReported; for example, two Created entries sharing one ID plus one
            // ErrorsReported entry give two candidates.
            var possibleDeclarations = frontierDeclarations.GroupBy(x => x.DeclarationID)
                                                 .Select(g => g.First())
                                                 .Where(
                                                     d =>
                                                     d.DeclarationStatus == DeclarationStatus.Created(agentInventory.PersistenceManager)
                                                     || d.DeclarationStatus == DeclarationStatus.ErrorsReported(agentInventory.PersistenceManager)).ToArray();

            var messageBoxService = UnityContainer.Resolve<IMessageBoxService>();

            // Any answer other than Yes leaves the inventory unchanged.
            if (possibleDeclarations.Count() == 1)
            {
                if (messageBoxService.PromptQuestion(Resources.UpdateExistingDeclarationCaption,
                                                     Resources.LinkInventoryWithFrontierDeclarationQuestion,
                                                     Resources.LinkInventoryWithFrontierDeclarationDetailedQuestion)
                    == DialogResult.Yes)
                {
                    agentInventory.UpdateExistingDeclarationFromInventory(possibleDeclarations.First());
                }
            }
            else
            {
                // Several candidates get the multiple-declarations alert, and zero candidates,
                // where every frontier declaration has some other status, get the
                // accepted-declaration alert.
                if (possibleDeclarations.Count() > 1)
                {
                    messageBoxService.Alert(Resources.UpdateExistingDeclarationsCaption, 
                                            Resources.CannotUpdateMultipleDeclarationsPrompt, 
                                            Resources.CannotUpdateMultipleDeclarationsText);
                }
                else
                {
                    messageBoxService.Alert(Resources.UpdateExistingDeclarationCaption, 
                                            Resources.CannotUpdateAcceptedDeclarationPrompt, 
                                            Resources.CannotUpdateAcceptedDeclarationText);
                }
            }
        }
    }
}
