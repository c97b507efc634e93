/*
 * Chooses caption text and grid builder names for declaration controls, depending on whether the
 * shared view object asks for data element label names. A caption falls back to the given label
 * caption when that mode is off or when no non-empty name is mapped for the tag id.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;


namespace CYRETIX.Sequoia.Client.Customs.CDS
{
    public class ToggleCdsDeclarationLabelsController : IToggleCdsDeclarationLabelsController
    {
        private readonly CdsDeclarationViewObject m_ViewObject;
        public ToggleCdsDeclarationLabelsController(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }
        public string SetCdsDeclarationControlCaption(string sadLabelCaption, string dataElementTagId)
        {
            if (!m_ViewObject.UseDataElementLabelName)
            {
                return sadLabelCaption;
            }
            string newLabel;
            // TryGetValue leaves newLabel null when the key is missing, so a missing tag and an
            // empty mapped name both fall through to the given caption.
            m_ViewObject.DataElementsLabelNames.TryGetValue(dataElementTagId, out newLabel);
            if (string.IsNullOrEmpty(newLabel))
            {
                return sadLabelCaption;
            }
            else
            {
                return newLabel;
            }
        }
        public string SetGridBuilderName(string currentGridBuilderName, bool useDataElementGridBuilderName = false)
        {
            if (useDataElementGridBuilderName)
            {
                // Example: "orders" becomes "ordersDataElement".
                return string.Format(@"{0}DataElement", currentGridBuilderName);
            }
            return currentGridBuilderName;
        }
    }
}
