/*
 * Re-defaults the declaration's insurance value when the invoice currency on a SadHeader changes.
 * It does this the same way the invoice amount handler does, by calling a new
 * DeclarationInsuranceDefaulterController with the parent declaration.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
    public class OnInvoiceCurrencyCodeChanged : IDeclarationPropertyChangedHandler
    {        
        public string PropertyName
        {
            // The name is InvoiceAmountCurrency, which is the string this handler reports for the
            // invoice currency.
            get { return "InvoiceAmountCurrency"; }
        }
        
        public Type HandledObjectType
        {
            get { return typeof (SadHeader); }
        }
        
        public void OnPropertyChanged(Declaration parentDeclaration, object changedObject,
            IPersistenceController persistenceController)
        {
            new DeclarationInsuranceDefaulterController().DefaultInsuranceValue(parentDeclaration,
                persistenceController);
        }
    }
}
