/*
 * Premises and supervising office control, bound through separate binding sources, with warehouse
 * site controls that can be shown, made editable and positioned.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises
{
  using BusinessObjectModel;
  using FensaFen.Persistence;
  using Infrastructure.DevForce.Services;

  public interface IPremisesSupervisingOfficeControl
  {
    bool ReadOnly { get; set; }
    
    void SetPremisesBindingSource(System.Windows.Forms.BindingSource bindingSource);

    void SetSupervisingOfficeBindingSource(System.Windows.Forms.BindingSource bindingSource);

    void SetCustomBindings(IPersistenceController persistenceController);

    void ApplyListBuilder(IListBuilder listBuilder);

    IPremisesSupervisingOfficePresenter Presenter { get; set; }

    void ShowWarehouseControls(bool show);

    void SetWarehouseControlsEditability(bool enable);

    void SetWarehouseSiteDataSource(EntityList<CustomsWarehouseSite> warehouseSites);

    void SetWarehouseSiteBindingSource(System.Windows.Forms.BindingSource bindingSource);

    /// <summary>
    /// Moves the warehouse site lookup to the entry with this short code.
    /// </summary>
    void SetLookupListPosition(string customsWarehouseSiteShortCode);

    void Refresh();

    /// <summary>
    /// Counterpart to the binding source setters above.
    /// </summary>
    void Unbind();
  }
}
