/*
 * Lets the Windows Forms designer attach a RegExMask string to each DevExpress TextEdit and
 * applies it as a RegEx edit mask. Setting the property stores or clears the value for that
 * component, then pushes a mask to the control at once. A value containing '^' is used as a
 * literal expression; any other value is taken as the name of a public field on RegexLibrary,
 * resolved through RegExMaskExpressionCache and, on a miss, by reflection via
 * RegExMaskHelperFunctions.
 */
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders
{
    [ProvideProperty("RegExMask", typeof(Component))]
    public class RegExMaskExtenderProvider : Component, IExtenderProvider
    {
        #region IExtenderProvider Members

        /// <summary>
        /// Only TextEdit and its subclasses get the property; every other component is refused.
        /// </summary>
        public bool CanExtend(object extendee)
        {
            if (extendee is TextEdit)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Public Methods

        [DefaultValue("")]
        [Editor(typeof (RegExMaskUiTypeEditor), typeof (System.Drawing.Design.UITypeEditor))]
        public string GetRegExMask(Component component)
        {
            // The Hashtable indexer yields null for an unknown component, so a component never set
            // reports an empty mask.
            string result =
                m_ComponentRegExMasksHashtable[component] as string ?? string.Empty;
            return result;
        }

        public void SetRegExMask(Component component, string value)
        {
            if (value == null)
            {
                value = string.Empty;
            }
            // Empty input removes the entry rather than storing it; the mask is still applied
            // below in both cases.
            if (value.Length == 0)
            {
                m_ComponentRegExMasksHashtable.Remove(component);
            }
            else
            {
                m_ComponentRegExMasksHashtable[component] = value;
            }
            ApplyMaskToControl(component, value);
        }

        #endregion

        #region private Methods

        #region static Methods

        public static void ApplyMaskToControl(Component component, string expressionOrExpressionName)
        {
            // For example, "^abc$" goes straight to RemoveCaratAndDollars, while a plain name is
            // looked up.
            string expression = expressionOrExpressionName.Contains("^")
                                    ? CYRETIX.Sequoia.Common.RegexLibrary.RemoveCaratAndDollars(
                                        expressionOrExpressionName)
                                    : GetRegexExpression(expressionOrExpressionName);

            SetMaskOnControl(component, expression);
        }

        private static void SetMaskOnControl(Component component, string expression)
        {
            var maskableComponent = component as IMaskableControl;
            // Components that do not implement IMaskableControl are left untouched.
            if (maskableComponent == null) return;

            maskableComponent.EditMask = expression;
            maskableComponent.MaskType = MaskType.RegEx;
            maskableComponent.ShowPlaceHolders = false;
            maskableComponent.UseMaskAsDisplayFormat = true;
        }

        #endregion

        #region Private static Methods

        private static string GetRegexExpression(string expressionName)
        {
            string expression = RegExMaskExpressionCache.GetExpression(expressionName);

            // An empty result counts as a miss, so a name that resolves to nothing is retried by
            // reflection on each call.
            if (string.IsNullOrEmpty(expression))
            {
                expression = GetExpressionViaReflection(expressionName);
                RegExMaskExpressionCache.SetExpression(expressionName, expression);
            }

            return expression;
        }

        private static string GetExpressionViaReflection(string expressionName)
        {
            string regExExpression = RegExMaskHelperFunctions.GetRegularExpression(expressionName);
            if (string.IsNullOrEmpty(regExExpression)) return string.Empty;

            return CYRETIX.Sequoia.Common.RegexLibrary.RemoveCaratAndDollars(regExExpression);
        }

        #endregion

        #endregion

        #region Private Members

        private readonly Hashtable m_ComponentRegExMasksHashtable = new Hashtable();

        #endregion
    }
}
