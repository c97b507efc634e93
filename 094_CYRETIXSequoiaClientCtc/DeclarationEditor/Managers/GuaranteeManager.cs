/*
 * Reconciles a CTC declaration's guarantee amount with the potential guarantee amounts of its
 * consignment items, using a message box service to ask the user when they disagree. Only the
 * first guarantee is evaluated or filled. PopulateGuaranteeIfPossible fills an empty amount or
 * offers to replace one that does not match, and returns false only when the user cancels.
 * CanProceedWithGuaranteeAmount is a separate gate: for a missing or zero amount it reads a
 * distributed client setting and asks whether to send without an amount, then clears currencies if
 * the user agrees.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Managers
{
    public class GuaranteeManager : IGuaranteeManager
    {
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// The values double as the integer button ids passed to PromptCustom and compared with its
        /// result, so the enum and the dialog buttons must stay in step.
        /// </summary>
        private enum UpdateResult
        {
            Update,
            DoNotUpdate,
            Cancel
        }

        public GuaranteeManager(IMessageBoxService messageBoxService, ISequoiaEntityLookupService lookupService)
        {
            m_MessageBoxService = messageBoxService;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Returns false only when the user picks Cancel in the update prompt. Every other path
        /// returns true, including no guarantees, a matching amount, or a declaration that fails
        /// the population check.
        /// </summary>
        public bool PopulateGuaranteeIfPossible(CtcDeclarationViewObject declarationViewObject)
        {
            if (!declarationViewObject.Guarantees.Any())
            {
                return true;
            }

            var guaranteeToEvaluate = declarationViewObject.Guarantees.First();
            // Enumerable.Sum over nullable decimals skips nulls and yields 0 when there are none,
            // so items without a potential amount add nothing. For example, items of 200, null and
            // 250 give 450.
            var sumOfCalculatedGuarantees = declarationViewObject.Houses.Sum(x => x.Items.Sum(y => y.PotentialGuaranteeAmount));

            // A null guarantee amount never equals the sum, so an empty amount always goes on to
            // the population check.
            if (guaranteeToEvaluate.Amount == sumOfCalculatedGuarantees)
            {
                return true;
            }

            if (CanPopulateGuarantee(declarationViewObject, guaranteeToEvaluate))
            {
                if (!PopulateGuarantee(declarationViewObject, guaranteeToEvaluate, sumOfCalculatedGuarantees))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool CanPopulateGuarantee(CtcDeclarationViewObject declarationViewObject, CtcGuaranteeViewObject guaranteeToEvaluate)
        {
            // Population is allowed when every item in every house has a potential amount, or when
            // the guarantee already has an amount to compare against.
            bool shouldPopulate = declarationViewObject.Houses.All(x => x.Items.All(y => y.PotentialGuaranteeAmount.HasValue)) || guaranteeToEvaluate.Amount.HasValue;

            return shouldPopulate;
        }

        private bool PopulateGuarantee(CtcDeclarationViewObject declarationViewObject, CtcGuaranteeViewObject guaranteeToEvaluate, decimal? sumOfCalculatedGuarantees)
        {
            // An empty amount is filled without prompting, from each house's own
            // PotentialGuaranteeAmount. The .Value call requires every house to have one,
            // otherwise it throws.
            if (!guaranteeToEvaluate.Amount.HasValue)
            {
                guaranteeToEvaluate.Amount = declarationViewObject.Houses.Sum(x => x.PotentialGuaranteeAmount.Value);
            }
            else if (ShouldAskUserToUpdateGuranteeAmount(guaranteeToEvaluate, sumOfCalculatedGuarantees))
            {
                // Example: a guarantee of 500 against items summing to 450 prompts. Update sets
                // 450. Don't Update keeps 500 and still returns true. Cancel returns false and
                // leaves 500.
                var result = ShouldUpdateTotalGuaranteeFromSumOfPotential();

                if (result == UpdateResult.Cancel)
                {
                    return false;
                }

                if (result == UpdateResult.Update)
                {
                    guaranteeToEvaluate.Amount = sumOfCalculatedGuarantees;
                }
            }

            return true;
        }

        private bool ShouldAskUserToUpdateGuranteeAmount(CtcGuaranteeViewObject guaranteeToEvaluate, decimal? sumOfCalculatedGuarantees)
        {
            // A zero item sum never prompts, so an existing amount is kept when no item carries a
            // potential amount. Amount.Value relies on the caller having checked HasValue. Because
            // the amount is already known to differ from the sum here, any non-zero sum leads to
            // the prompt.
            if (sumOfCalculatedGuarantees.HasValue && sumOfCalculatedGuarantees != 0)
            {
                var shouldAsk = guaranteeToEvaluate.Amount.Value != sumOfCalculatedGuarantees.GetValueOrDefault();

                return shouldAsk;
            }

            return false;
        }

        private UpdateResult ShouldUpdateTotalGuaranteeFromSumOfPotential()
        {
            // The three buttons carry the UpdateResult values as their ids, and the returned id is
            // mapped back to the enum below.
            var result = m_MessageBoxService.PromptCustom(new CustomDialogConfig()
                                                              {
                                                                  Buttons =
                                                                      new[]
                                                                          {
                                                                              new CustomDialogButton((int)UpdateResult.Update, "Update"),
                                                                              new CustomDialogButton((int)UpdateResult.DoNotUpdate, "Don't Update"),
                                                                              new CustomDialogButton((int)UpdateResult.Cancel, "Cancel")
                                                                          },
                                                                  WindowTitle = "Update Guarantee",
                                                                  MainInstruction = "Update the Guarantee amount?",
                                                                  MessageText = "The declared Guarantee amount does not match the sum of the item potential guarantee amounts."
                                                              });

            if (result == (int)UpdateResult.Update)
            {
                return UpdateResult.Update;
            }

            if (result == (int)UpdateResult.DoNotUpdate)
            {
                return UpdateResult.DoNotUpdate;
            }

            // Any returned id other than Update or DoNotUpdate is treated as Cancel.
            return UpdateResult.Cancel;
        }

        /// <summary>
        /// Returns true when there is no declaration, no guarantee, or a first guarantee with a
        /// non-zero amount. Otherwise the user decides. A null Guarantees list is tolerated here,
        /// unlike in PopulateGuaranteeIfPossible.
        /// </summary>
        public bool CanProceedWithGuaranteeAmount(CtcDeclarationViewObject declarationViewObject)
        {
            var guarantee = declarationViewObject?.Guarantees?.FirstOrDefault();

            if (guarantee == null)
            {
                return true;
            }

            if (guarantee.Amount.HasValue && guarantee.Amount != 0)
            {
                return true;
            }

            // The setting is looked up by its key through a filter string. Its Value is only
            // formatted into the prompt text and is never written to the guarantee.
            var distributedClientSetting = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'DefaultGuaranteeAmount'");

            bool okToProceed = CheckIfShouldSendWithoutGuaranteeAmount(distributedClientSetting.Value);

            if (okToProceed)
            {
                // Runs only after the user agrees to send without an amount. Afterwards, no
                // guarantee with an empty or zero amount keeps a currency.
                RemoveCurrencyIfAmountIsEmpty(declarationViewObject);
            }

            return okToProceed;
        }

		private bool CheckIfShouldSendWithoutGuaranteeAmount(string defaultGuaranteeAmount)
        {
            var result = m_MessageBoxService.PromptCustom(new CustomDialogConfig()
                                                              {
                                                                  Buttons =
                                                                      new[]
                                                                          {
                                                                              new CustomDialogButton(
                                                                                  1,
                                                                                  Resources
                                                                                      .GuaranteeManagerPromptUserConfirmGuaranteeAmountNotSpecifiedButtonOne),
                                                                              new CustomDialogButton(
                                                                                  2,
                                                                                  Resources
                                                                                      .GuaranteeManagerPromptUserConfirmGuaranteeAmountNotSpecifiedButtonTwo)
                                                                          },
                                                                  WindowTitle =
                                                                      Resources
                                                                      .GuaranteeManagerPromptUserConfirmGuaranteeAmountNotSpecifiedCaption,
                                                                  MessageText =
                                                                      string.Format(
                                                                          Resources
                                                                              .GuaranteeManagerPromptUserConfirmGuaranteeAmountNotSpecifiedExplanation,
                                                                          defaultGuaranteeAmount),
                                                                  MainInstruction =
                                                                      Resources
                                                                      .GuaranteeManagerPromptUserConfirmGuaranteeAmountNotSpecifiedMessage
                                                              });

            // Button id 1 means proceed. Id 2, or any other result, blocks sending.
            return result == 1;
        }
		/// <summary>
		/// Covers every guarantee in the declaration, not only the first one checked by the caller.
		/// </summary>
		private void RemoveCurrencyIfAmountIsEmpty(CtcDeclarationViewObject declarationViewObject)
		{
			foreach (var guarantee in declarationViewObject.Guarantees)
			{
				// Null and zero amounts both count as empty.
				if (guarantee.Amount == null || guarantee.Amount == default(decimal))
				{
					guarantee.Currency = string.Empty;
				}
			}
		}
	}
}
