/*
 * Despite its name, this is a delegate type, not an event args class: handlers receive the added
 * item's view object.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects
{
    public delegate void DeclarationItemAddedEventArgs(SafetyAndSecurityDeclarationItemViewObject itemViewObject);
}
