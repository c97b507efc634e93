// Written for the build: the commands of the collection and delivery note presenters (see CreateCommands).
namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public partial class CollectionNotePresenter
    {
        // Written for the build: CreateCommands, which the constructor calls and no file held: each command the view binds,
        // handed to the handler of the same name in this presenter (the country look-ups to their lookup managers).
        private void CreateCommands()
        {
            SaveCommand = m_CommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            Delete = m_CommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            PrintCommand = m_CommandFactory.CreateDelegateCommand<object>(PrintCommandHandler);
            GenerateCommand = m_CommandFactory.CreateDelegateCommand<object>(GenerateCommandHandler);
            LookupCollectFromDetailsCommand = m_CommandFactory.CreateDelegateCommand<string>(LookupCollectFromDetailsHandler);
            LookupDeliverToDetailsCommand = m_CommandFactory.CreateDelegateCommand<string>(LookupDeliverToDetailsHandler);
            ClearCollectFromDetailsCommand = m_CommandFactory.CreateDelegateCommand<string>(ClearCollectFromDetailsCommandHandler);
            ClearDeliverToDetailsCommand = m_CommandFactory.CreateDelegateCommand<string>(ClearDeliverToDetailsCommandHandler);
            LookupCollectFromCountryCommand = m_CommandFactory.CreateDelegateCommand<object>(o => m_CollectFromCountryLookupManager.LookupCountryCommandHandler(o));
            LookupDeliverToCountryCommand = m_CommandFactory.CreateDelegateCommand<object>(o => m_DeliverToCountryLookupManager.LookupCountryCommandHandler(o));
            AddDimensionsToGoodsDescriptionCommand = m_CommandFactory.CreateDelegateCommand<string>(AddDimensionsToGoodsDescriptionCommandHandler);
            AddDimensionsToPackageMarksCommand = m_CommandFactory.CreateDelegateCommand<string>(AddDimensionsToPackageMarksCommandHandler);
            AddDimensionsToOtherInfoCommand = m_CommandFactory.CreateDelegateCommand<string>(AddDimensionsToOtherInfoCommandHandler);
        }
    }

    public partial class DeliveryNotePresenter
    {
        // Written for the build: CreateCommands, which the constructor calls and no file held: each command the view binds,
        // handed to the handler of the same name in this presenter (the country look-ups to their lookup managers).
        private void CreateCommands()
        {
            SaveCommand = m_CommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            Delete = m_CommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            PrintCommand = m_CommandFactory.CreateDelegateCommand<object>(PrintCommandHandler);
            GenerateCommand = m_CommandFactory.CreateDelegateCommand<object>(GenerateCommandHandler);
            LookupCollectFromDetailsCommand = m_CommandFactory.CreateDelegateCommand<string>(LookupCollectFromDetailsHandler);
            LookupDeliverToDetailsCommand = m_CommandFactory.CreateDelegateCommand<string>(LookupDeliverToDetailsHandler);
            ClearCollectFromDetailsCommand = m_CommandFactory.CreateDelegateCommand<string>(ClearCollectFromDetailsCommandHandler);
            ClearDeliverToDetailsCommand = m_CommandFactory.CreateDelegateCommand<string>(ClearDeliverToDetailsCommandHandler);
            LookupCollectFromCountryCommand = m_CommandFactory.CreateDelegateCommand<object>(o => m_CollectFromCountryLookupManager.LookupCountryCommandHandler(o));
            LookupDeliverToCountryCommand = m_CommandFactory.CreateDelegateCommand<object>(o => m_DeliverToCountryLookupManager.LookupCountryCommandHandler(o));
            AddDimensionsToGoodsDescriptionCommand = m_CommandFactory.CreateDelegateCommand<string>(AddDimensionsToGoodsDescriptionCommandHandler);
            AddDimensionsToPackageMarksCommand = m_CommandFactory.CreateDelegateCommand<string>(AddDimensionsToPackageMarksCommandHandler);
            AddDimensionsToOtherInfoCommand = m_CommandFactory.CreateDelegateCommand<string>(AddDimensionsToOtherInfoCommandHandler);
        }
    }
}
