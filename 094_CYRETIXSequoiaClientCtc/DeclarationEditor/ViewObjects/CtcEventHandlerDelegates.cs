/*
 * Two delegate signatures, each taking a single view object: one for a house consignment, one for
 * a house consignment item.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    public delegate void CtcHouseConsignmentAddedEventArgs(
        CtcHouseConsignmentViewObject houseConsignmentViewObject);

    public delegate void CtcHouseConsignmentItemAddedEventArgs(
        CtcHouseConsignmentItemViewObject itemViewObject);
}
