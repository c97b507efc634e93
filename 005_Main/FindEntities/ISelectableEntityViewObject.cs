/*
 * Marks a view object as selectable through a read-write IsSelected flag.
 */
namespace CYRETIX.Sequoia.Client.Interface.FindEntities
{
    public interface ISelecectableEntityViewObject
    {
        bool IsSelected { get; set; }
    }
}
