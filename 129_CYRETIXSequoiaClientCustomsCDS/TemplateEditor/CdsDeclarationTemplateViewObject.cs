/*
 * Adapts an ICdsDeclarationTemplate for the legacy entity editor by adding template fields on top
 * of the CDS declaration view object. Each setter writes straight to the wrapped template and
 * raises a property-change notification so bound editors refresh. The attributes supply
 * resource-key display names and mark whether each property is read-only or shown in the editor.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor
{
  #region Dependencies

  using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
  using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
  using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityViewAttributes;
  using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
  using CYRETIX.Sequoia.Common.Domain.Factories;

  #endregion

  [LegacySequoiaEntityViewAttribute(typeof(ICdsDeclarationTemplate), DisplayOrder = 50, ResourceBaseName = "CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources")]
  public class CdsDeclarationTemplateViewObject : CdsDeclarationViewObject
	{
    #region Properties

    /// <summary>
    /// The same object is passed to the base constructor; this property keeps it typed as a
    /// template.
    /// </summary>
    public ICdsDeclarationTemplate WrappedEntity { get; private set; }

    [LegacySequoiaEntityAttribute(DisplayName = "CdsTemplateTemplateTypeDisplayName", ReadOnly = true, EditorVisible = true, ReadOnlyLogicalValue = true)]
    public string TemplateType { get { return ((ICdsDeclaration)WrappedEntity).InternalDeclarationType.Code; } }

    [LegacySequoiaEntityAttribute(DisplayName = "CdsTemplateTemplateNameDisplayName", ReadOnly = false, EditorVisible = true)]
    public string TemplateName { get { return WrappedEntity.Name; } set { WrappedEntity.Name = value; OnPropertyChanged("TemplateName"); } }

    [LegacySequoiaEntityAttribute(DisplayName = "CdsTemplateTemplateDescriptionDisplayName", ReadOnly = false, EditorVisible = true)]
    public string TemplateDescription { get { return WrappedEntity.Description; } set { WrappedEntity.Description = value; OnPropertyChanged("TemplateDescription"); } }

    [LegacySequoiaEntityAttribute(DisplayName = "CdsTemplateTemplateAccountDisplayName", ReadOnly = false, EditorVisible = false)]
    public IAccountLookup TemplateAccount { get { return WrappedEntity.TemplateAccount; } set { WrappedEntity.TemplateAccount = value; OnPropertyChanged("TemplateAccount"); OnPropertyChanged("AccountDisplayValue"); } }

    [LegacySequoiaEntityAttribute(DisplayName = "CdsTemplateTemplateAsscountDisplayName", EditorVisible = true, ReadOnly = true)]
    public string AccountDisplayValue { get { return TemplateAccount != null ? TemplateAccount.Name : null; } }

    #endregion

    #region Ctors and Dtors

    public CdsDeclarationTemplateViewObject(ICdsDeclarationTemplate cdsDeclarationTemplate, IDomainEntitiesProvider domainEntitiesProvider)
      : base(cdsDeclarationTemplate, domainEntitiesProvider)
    {
      WrappedEntity = cdsDeclarationTemplate;
    }

    #endregion
	}
}
