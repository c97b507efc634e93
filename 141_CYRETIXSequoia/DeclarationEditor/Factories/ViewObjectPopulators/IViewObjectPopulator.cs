using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Factories.ViewObjectPopulators
{
    /// <summary>
    /// Defines the interface for all classes responsible for populating Declaration View Objects eg VehicleRegistration Country Details
    /// </summary>
    public interface IViewObjectPopulator
    {
        void PopulateViewObject(IcsDeclarationViewObject viewObject);
    }
}
