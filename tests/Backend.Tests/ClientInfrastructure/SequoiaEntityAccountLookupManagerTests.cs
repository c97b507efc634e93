using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using Xunit;

namespace Backend.Tests.ClientInfrastructure
{
    public class SequoiaEntityAccountLookupManagerTests
    {
        public class Consignee : INotifyPropertyChanged
        {
            private string m_AccountDisplay;

            public IAccountLookup Account { get; set; }

            public Guid? AccountId { get; set; }

            public string AccountDisplay
            {
                get { return m_AccountDisplay; }
                set
                {
                    m_AccountDisplay = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AccountDisplay)));
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
        }

        // The user closes the account lookup dialog without choosing
        private class Dialogs : ILookupDialogService
        {
            public readonly List<Dictionary<string, object>> Lookups = new List<Dictionary<string, object>>();

            public object Lookup(string name, Dictionary<string, object> extraParameters)
            {
                Lookups.Add(extraParameters);
                return null;
            }

            public TObject Lookup<TObject>(string name, Dictionary<string, object> extraParameters) where TObject : class
            {
                Lookups.Add(extraParameters);
                return null;
            }
        }

        // The account box shows "Name [SHORTCODE]"; a user who deletes back to "Acme [" leaves no short code to search by:
        // the lookup dialog is offered and, when it is closed without a choice, the box is cleared
        [Fact]
        public void ADisplayValueEndingInAnOpenBracketOffersTheLookupInsteadOfFailing()
        {
            var consignee = new Consignee();
            var dialogs = new Dialogs();
            // No account's short code starts with what was typed
            var accounts = AnsweringProxy.For<ISequoiaEntityLookupService>(new Dictionary<string, object> { ["Lookup"] = new ISequoiaEntity[0] });
            var manager = new SequoiaEntityAccountLookupManager(dialogs, accounts);
            manager.Setup(consignee, nameof(Consignee.Account), nameof(Consignee.AccountDisplay), nameof(Consignee.AccountId));

            consignee.AccountDisplay = "Acme [";

            Assert.Single(dialogs.Lookups);
            Assert.Equal(string.Empty, dialogs.Lookups[0]["LookupText"]);
            Assert.Null(consignee.Account);
            Assert.Equal(string.Empty, consignee.AccountDisplay);
        }
    }
}
