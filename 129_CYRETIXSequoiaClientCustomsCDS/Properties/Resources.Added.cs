// Written for the build: the strings the declaration editor host presenters (the change-labels prompt, the worksheet import
// error) and the message host dialog read and that no Resources.Designer.cs piece declares; worded from their names and use.
namespace CYRETIX.Sequoia.Client.Customs.CDS.Properties
{
    internal partial class Resources
    {
        /// <summary>
        /// Each property looks up the string stored under its own name through ResourceManager,
        /// using resourceCulture. The key is the quoted text, not the property name, so renaming a
        /// property does not rename its entry.
        /// </summary>
        internal static string errorUnexpectedException { get { return ResourceManager.GetString("errorUnexpectedException", resourceCulture); } }
        internal static string Retry { get { return ResourceManager.GetString("Retry", resourceCulture); } }
        internal static string ImportCdsWorksheetFailedMessage { get { return ResourceManager.GetString("ImportCdsWorksheetFailedMessage", resourceCulture); } }
        internal static string RefreshCommandText { get { return ResourceManager.GetString("RefreshCommandText", resourceCulture); } }
        /// <summary>
        /// ResourceManager.GetString returns null when no entry matches the key. A caller would
        /// then get null rather than an error.
        /// </summary>
        internal static string UsingBusinessLabelNamesValue { get { return ResourceManager.GetString("UsingBusinessLabelNamesValue", resourceCulture); } }
        internal static string UsingBoxLabelNamesValue { get { return ResourceManager.GetString("UsingBoxLabelNamesValue", resourceCulture); } }
        internal static string ChangeDeclarationLabelsWindowTitle { get { return ResourceManager.GetString("ChangeDeclarationLabelsWindowTitle", resourceCulture); } }
        internal static string ChangeDeclarationLabelsMessageAboutWhenChangeTakesEffect { get { return ResourceManager.GetString("ChangeDeclarationLabelsMessageAboutWhenChangeTakesEffect", resourceCulture); } }
        internal static string ChangeDeclarationLabelsMainInstruction { get { return ResourceManager.GetString("ChangeDeclarationLabelsMainInstruction", resourceCulture); } }
        /// <summary>
        /// These captions are read every time the property is used, not cached here, so they follow
        /// resourceCulture at the moment of use.
        /// </summary>
        internal static string ChangeLabelsButtonText { get { return ResourceManager.GetString("ChangeLabelsButtonText", resourceCulture); } }
        internal static string ChangeDeclarationLabelsButtonCancel { get { return ResourceManager.GetString("ChangeDeclarationLabelsButtonCancel", resourceCulture); } }
    }
}
