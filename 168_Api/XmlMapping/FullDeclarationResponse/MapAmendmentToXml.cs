/*
 * Converts an AmendmentResponse into one of two generated XML amendment shapes: a header-level
 * wrapper whose payload is declarationAmendment, and an item-level wrapper whose payload is
 * amendment. Each public entry point creates the wrapper with its label set, then runs four
 * overloaded setters (amounts, integers, quantities, characters), and the wrapper type picks the
 * overload. Nullable numbers are copied only when they have a value, and the float fields also get
 * their matching Specified flag. The header and item setter sets mirror each other field for
 * field, so a change to one set normally needs the same change in the other.
 */
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping.FullDeclarationResponse
{
    internal class MapAmendmentToXml
    {
        /// <summary>
        /// The label is set when the wrapper is built, and the four setters then fill the rest.
        /// Each setter writes its own fields, so their order does not change the result.
        /// </summary>
        internal static declarationGbAcceptanceResponseAmendments MapHeaderAmendments(AmendmentResponse amendmentResponse)
        {
            var amendments = new declarationGbAcceptanceResponseAmendments
                                 {
                                     declarationAmendment = new declarationGbAmendment{
                                                                                      label = amendmentResponse.Label
                                     }
                                 };
            SetAmendedAmounts(amendmentResponse, amendments);
            SetAmendedIntegers(amendmentResponse, amendments);
            SetAmendedQuantities(amendmentResponse, amendments);
            SetAmendedCharacters(amendmentResponse, amendments);
            return amendments;
        }

        /// <summary>
        /// Character values are copied as they are, with no HasValue check. A null on the response
        /// therefore stays null on the XML object.
        /// </summary>
        private static void SetAmendedCharacters(AmendmentResponse amendmentResponse, declarationGbAcceptanceResponseAmendments amendments)
        {
            amendments.declarationAmendment.currentCharacters = amendmentResponse.CurrentCharacters;
            amendments.declarationAmendment.previousCharacters = amendmentResponse.PreviousCharacters;
        }

        /// <summary>
        /// The cast to float keeps only about seven significant digits. A quantity such as 12.5
        /// survives exactly, but larger or finer values are rounded by the cast.
        /// </summary>
        private static void SetAmendedQuantities(AmendmentResponse amendmentResponse, declarationGbAcceptanceResponseAmendments amendments)
        {
            if (amendmentResponse.CurrentQuantity.HasValue)
            {
                amendments.declarationAmendment.currentQuantity = (float)amendmentResponse.CurrentQuantity.Value;
                // The Specified flag tells XmlSerializer to write the value-type field. When the
                // quantity is absent the flag stays false, so the element is left out rather than
                // written as 0.
                amendments.declarationAmendment.currentQuantitySpecified = true;
            }
            if (amendmentResponse.PreviousQuantity.HasValue)
            {
                amendments.declarationAmendment.previousQuantity = (float)amendmentResponse.PreviousQuantity.Value;
                amendments.declarationAmendment.previousQuantitySpecified = true;
            }
        }

        /// <summary>
        /// Integers are written as strings, so no Specified flag is used. An absent value leaves
        /// the string null.
        /// </summary>
        private static void SetAmendedIntegers(AmendmentResponse amendmentResponse, declarationGbAcceptanceResponseAmendments amendments)
        {
            if (amendmentResponse.CurrentIntegerValue.HasValue)
                amendments.declarationAmendment.currentIntegerValue = amendmentResponse.CurrentIntegerValue.Value.ToString();
            if (amendmentResponse.PreviousIntegerValue.HasValue)
                amendments.declarationAmendment.previousIntegerValue = amendmentResponse.PreviousIntegerValue.Value.ToString();
        }

        /// <summary>
        /// This follows the same pattern as quantities. A present amount is narrowed to float and
        /// its Specified flag is set, while an absent one leaves both untouched.
        /// </summary>
        private static void SetAmendedAmounts(AmendmentResponse amendmentResponse, declarationGbAcceptanceResponseAmendments amendments)
        {
            if (amendmentResponse.CurrentAmount.HasValue)
            {
                amendments.declarationAmendment.currentAmount = (float)amendmentResponse.CurrentAmount.Value;
                amendments.declarationAmendment.currentAmountSpecified = true;
            }
            if (amendmentResponse.PreviousAmount.HasValue)
            {
                amendments.declarationAmendment.previousAmount = (float)amendmentResponse.PreviousAmount.Value;
                amendments.declarationAmendment.previousAmountSpecified = true;
            }
        }

        /// <summary>
        /// This is the item-level counterpart of MapHeaderAmendments and is called once per
        /// AmendmentResponse from the item mapper. Its payload member is named amendment rather
        /// than declarationAmendment.
        /// </summary>
        public static declarationGbItemResponseAmendments MapItemAmendments(AmendmentResponse amendmentResponse)
        {
            var amendments = new declarationGbItemResponseAmendments
                                 {
                                     amendment = new declarationGbAmendment{
                                                                               label = amendmentResponse.Label
                                     }
                                 };
            SetAmendedAmounts(amendmentResponse, amendments);
            SetAmendedIntegers(amendmentResponse, amendments);
            SetAmendedQuantities(amendmentResponse, amendments);
            SetAmendedCharacters(amendmentResponse, amendments);
            return amendments;
        }

        /// <summary>
        /// Character values are copied unconditionally, so nulls pass straight through.
        /// </summary>
        private static void SetAmendedCharacters(AmendmentResponse amendmentResponse, declarationGbItemResponseAmendments amendments)
        {
            amendments.amendment.currentCharacters = amendmentResponse.CurrentCharacters;
            amendments.amendment.previousCharacters = amendmentResponse.PreviousCharacters;
        }

        /// <summary>
        /// A quantity is written and flagged only when present. Each present value is narrowed to
        /// float.
        /// </summary>
        private static void SetAmendedQuantities(AmendmentResponse amendmentResponse, declarationGbItemResponseAmendments amendments)
        {
            if (amendmentResponse.CurrentQuantity.HasValue)
            {
                amendments.amendment.currentQuantity = (float)amendmentResponse.CurrentQuantity.Value;
                amendments.amendment.currentQuantitySpecified = true;
            }
            if (amendmentResponse.PreviousQuantity.HasValue)
            {
                amendments.amendment.previousQuantity = (float)amendmentResponse.PreviousQuantity.Value;
                amendments.amendment.previousQuantitySpecified = true;
            }
        }

        /// <summary>
        /// A present integer becomes its string form, and an absent one leaves the field null.
        /// </summary>
        private static void SetAmendedIntegers(AmendmentResponse amendmentResponse, declarationGbItemResponseAmendments amendments)
        {
            if (amendmentResponse.CurrentIntegerValue.HasValue)
                amendments.amendment.currentIntegerValue = amendmentResponse.CurrentIntegerValue.Value.ToString();
            if (amendmentResponse.PreviousIntegerValue.HasValue)
                amendments.amendment.previousIntegerValue = amendmentResponse.PreviousIntegerValue.Value.ToString();
        }

        /// <summary>
        /// Each present amount is narrowed to float and has its Specified flag set, while absent
        /// amounts are omitted from the XML.
        /// </summary>
        private static void SetAmendedAmounts(AmendmentResponse amendmentResponse, declarationGbItemResponseAmendments amendments)
        {
            if (amendmentResponse.CurrentAmount.HasValue)
            {
                amendments.amendment.currentAmount = (float)amendmentResponse.CurrentAmount.Value;
                amendments.amendment.currentAmountSpecified = true;
            }
            if (amendmentResponse.PreviousAmount.HasValue)
            {
                amendments.amendment.previousAmount = (float)amendmentResponse.PreviousAmount.Value;
                amendments.amendment.previousAmountSpecified = true;
            }

        }
    }
}
