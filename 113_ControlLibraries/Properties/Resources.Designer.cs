namespace CYRETIX.Sequoia.Controls.WinForms.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("CYRETIX.Sequoia.Controls.WinForms.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static global::System.Drawing.Bitmap GetBitmap(string name)
        {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }

        private static string GetText(string name)
        {
            return ResourceManager.GetString(name, resourceCulture);
        }

        public static global::System.Drawing.Bitmap accept { get { return GetBitmap("accept"); } }

        public static global::System.Drawing.Bitmap accept_small { get { return GetBitmap("accept_small"); } }

        public static global::System.Drawing.Bitmap AddFromCrm { get { return GetBitmap("AddFromCrm"); } }

        public static global::System.Drawing.Bitmap AddPlus { get { return GetBitmap("AddPlus"); } }

        public static global::System.Drawing.Bitmap bullet_cross { get { return GetBitmap("bullet_cross"); } }

        public static global::System.Drawing.Bitmap BulletArrowDown { get { return GetBitmap("BulletArrowDown"); } }

        public static global::System.Drawing.Bitmap BulletArrowUp { get { return GetBitmap("BulletArrowUp"); } }

        public static global::System.Drawing.Bitmap BusyAnimation { get { return GetBitmap("BusyAnimation"); } }

        public static global::System.Drawing.Bitmap BusyBackground { get { return GetBitmap("BusyBackground"); } }

        public static global::System.Drawing.Bitmap clear { get { return GetBitmap("clear"); } }

        public static global::System.Drawing.Bitmap Collapse { get { return GetBitmap("Collapse"); } }

        public static string DateIsBetweenOperatorDisplayValue { get { return GetText("DateIsBetweenOperatorDisplayValue"); } }

        public static string DateIsBlankOperatorDisplayValue { get { return GetText("DateIsBlankOperatorDisplayValue"); } }

        public static string DateIsInMonthOperatorDisplayValue { get { return GetText("DateIsInMonthOperatorDisplayValue"); } }

        public static string DateIsLastMonthOperatorDisplayValue { get { return GetText("DateIsLastMonthOperatorDisplayValue"); } }

        public static string DateIsLastWeekOperatorDisplayValue { get { return GetText("DateIsLastWeekOperatorDisplayValue"); } }

        public static string DateIsLastYearOperatorDisplayValue { get { return GetText("DateIsLastYearOperatorDisplayValue"); } }

        public static string DateIsOnOrAfterOperatorDisplayValue { get { return GetText("DateIsOnOrAfterOperatorDisplayValue"); } }

        public static string DateIsOnOrBeforeOperatorDisplayValue { get { return GetText("DateIsOnOrBeforeOperatorDisplayValue"); } }

        public static string DateIsThisMonthOperatorDisplayValue { get { return GetText("DateIsThisMonthOperatorDisplayValue"); } }

        public static string DateIsThisWeekOperatorDisplayValue { get { return GetText("DateIsThisWeekOperatorDisplayValue"); } }

        public static string DateIsThisYearOperatorDisplayValue { get { return GetText("DateIsThisYearOperatorDisplayValue"); } }

        public static global::System.Drawing.Bitmap declarationErrorsImage { get { return GetBitmap("declarationErrorsImage"); } }

        public static global::System.Drawing.Bitmap declarationPrintImage { get { return GetBitmap("declarationPrintImage"); } }

        public static string DefaultRetryButtonText { get { return GetText("DefaultRetryButtonText"); } }

        public static string DeleteSearchFailedMainInstruction { get { return GetText("DeleteSearchFailedMainInstruction"); } }

        public static string DeleteSearchFailedMessageText { get { return GetText("DeleteSearchFailedMessageText"); } }

        public static string DeleteSearchFailedWindowsCaption { get { return GetText("DeleteSearchFailedWindowsCaption"); } }

        public static string DoesNotEqualOperatorDisplayValue { get { return GetText("DoesNotEqualOperatorDisplayValue"); } }

        public static string DoNotSaveButtonCaption { get { return GetText("DoNotSaveButtonCaption"); } }

        public static string DuplicateQueryNameCaption { get { return GetText("DuplicateQueryNameCaption"); } }

        public static string DuplicateQueryNameExplanation { get { return GetText("DuplicateQueryNameExplanation"); } }

        public static string DuplicateQueryNameMessage { get { return GetText("DuplicateQueryNameMessage"); } }

        public static string DuplicateSearchCaption { get { return GetText("DuplicateSearchCaption"); } }

        public static string DuplicateSearchExplanation { get { return GetText("DuplicateSearchExplanation"); } }

        public static string DuplicateSearchMessage { get { return GetText("DuplicateSearchMessage"); } }

        public static string DuplicateUserSearchExplanation { get { return GetText("DuplicateUserSearchExplanation"); } }

        public static string DuplicateUserSearchMessage { get { return GetText("DuplicateUserSearchMessage"); } }

        public static string CtcMovementStatusDoesNotEqualOperatorDisplayValue { get { return GetText("CtcMovementStatusDoesNotEqualOperatorDisplayValue"); } }

        public static string CtcMovementStatusEqualsOperatorDisplayValue { get { return GetText("CtcMovementStatusEqualsOperatorDisplayValue"); } }

        public static string EqualsOperatorDisplayValue { get { return GetText("EqualsOperatorDisplayValue"); } }

        public static global::System.Drawing.Bitmap error { get { return GetBitmap("error"); } }

        public static global::System.Drawing.Bitmap error_dark { get { return GetBitmap("error_dark"); } }

        public static global::System.Drawing.Bitmap error_small { get { return GetBitmap("error_small"); } }

        public static string ErrorEncounteredText { get { return GetText("ErrorEncounteredText"); } }

        public static global::System.Drawing.Bitmap ErrorIcon { get { return GetBitmap("ErrorIcon"); } }

        public static string ErrorRetryText { get { return GetText("ErrorRetryText"); } }

        public static global::System.Drawing.Bitmap Expand { get { return GetBitmap("Expand"); } }

        public static string GreaterThanOperatorDisplayValue { get { return GetText("GreaterThanOperatorDisplayValue"); } }

        public static string GreaterThanOrEqualToOperatorDisplayValue { get { return GetText("GreaterThanOrEqualToOperatorDisplayValue"); } }

        public static global::System.Drawing.Bitmap information { get { return GetBitmap("information"); } }

        public static global::System.Drawing.Bitmap information_dark { get { return GetBitmap("information_dark"); } }

        public static global::System.Drawing.Bitmap information_small { get { return GetBitmap("information_small"); } }

        public static string InLastNumberOfDaysOperatorDisplayValue { get { return GetText("InLastNumberOfDaysOperatorDisplayValue"); } }

        public static string LessThanOperatorDisplayValue { get { return GetText("LessThanOperatorDisplayValue"); } }

        public static string LessThanOrEqualToOperatorDisplayValue { get { return GetText("LessThanOrEqualToOperatorDisplayValue"); } }

        public static global::System.Drawing.Bitmap NewSearch { get { return GetBitmap("NewSearch"); } }

        public static global::System.Drawing.Bitmap ReportPosition { get { return GetBitmap("ReportPosition"); } }

        public static global::System.Drawing.Bitmap ReportPositionSelected { get { return GetBitmap("ReportPositionSelected"); } }

        public static global::System.Drawing.Bitmap save { get { return GetBitmap("save"); } }

        public static string SaveButtonCaption { get { return GetText("SaveButtonCaption"); } }

        public static string SaveSearchCriteriaCaption { get { return GetText("SaveSearchCriteriaCaption"); } }

        public static string SaveSearchCriteriaExplanation { get { return GetText("SaveSearchCriteriaExplanation"); } }

        public static string SaveSearchCriteriaMessage { get { return GetText("SaveSearchCriteriaMessage"); } }

        public static global::System.Drawing.Bitmap search { get { return GetBitmap("search"); } }

        public static string SearchCriteriaNameCaption { get { return GetText("SearchCriteriaNameCaption"); } }

        public static string SearchCriteriaNameMandatoryExplanation { get { return GetText("SearchCriteriaNameMandatoryExplanation"); } }

        public static string SearchCriteriaNameMandatoryMessage { get { return GetText("SearchCriteriaNameMandatoryMessage"); } }

        public static string StringContainsOperatorDisplayValue { get { return GetText("StringContainsOperatorDisplayValue"); } }

        public static string StringDoesNotContainOperatorDisplayValue { get { return GetText("StringDoesNotContainOperatorDisplayValue"); } }

        public static string StringDoesNotEqualsOperatorDisplayValue { get { return GetText("StringDoesNotEqualsOperatorDisplayValue"); } }

        public static string StringEndsWithOperatorDisplayValue { get { return GetText("StringEndsWithOperatorDisplayValue"); } }

        public static string StringEqualsOperatorDisplayValue { get { return GetText("StringEqualsOperatorDisplayValue"); } }

        public static string StringIsBlankOperatorDisplayValue { get { return GetText("StringIsBlankOperatorDisplayValue"); } }

        public static string StringIsNotBlankOperatorDisplayValue { get { return GetText("StringIsNotBlankOperatorDisplayValue"); } }

        public static string StringStartsWithOperatorDisplayValue { get { return GetText("StringStartsWithOperatorDisplayValue"); } }

        public static string UnableToUnbindErrorMessage { get { return GetText("UnableToUnbindErrorMessage"); } }

        public static global::System.Drawing.Bitmap warning { get { return GetBitmap("warning"); } }

        public static global::System.Drawing.Bitmap warning_dark { get { return GetBitmap("warning_dark"); } }

        public static global::System.Drawing.Bitmap warning_small { get { return GetBitmap("warning_small"); } }
    }
}
