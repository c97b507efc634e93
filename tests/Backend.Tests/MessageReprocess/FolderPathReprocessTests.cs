using System;
using System.Collections.Generic;
using System.IO;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Toolbox.Api;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Events;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.FolderPathReprocess;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.ServiceWrapper;
using Microsoft.Practices.Composite.Events;
using Xunit;

namespace Backend.Tests.MessageReprocess
{
    public class FolderPathReprocessTests
    {
        private class View : IMessageReprocessFolderPathPageView
        {
            public string Gateway { get; set; }
            public List<FolderPathContentInformation> Files;
            /// <summary>
            /// The path argument is ignored; only the file list is kept.
            /// </summary>
            public void SetListView(List<FolderPathContentInformation> files, string path) { Files = files; }
            public void SetFolderPathPresenter(IMessageReprocessFolderPathPagePresenter presenter) { }
        }

        private class FolderDialog : IFolderBrowserDialogService
        {
            public string Folder;
            public string ShowFolderBrowserDialog() { return Folder; }
        }

        private class Query : IQueryString
        {
            /// <summary>
            /// Only "filter" is present, and every key reads "all".
            /// </summary>
            public bool ContainsKey(string name) { return name == "filter"; }
            public string this[string name] { get { return "all"; } }
        }

        // Reprocessing from a folder: choosing the folder lists its files, choosing a file hands its content on for
        // reprocessing, and the target queue follows the gateway chosen
        [Fact]
        public void ChosenFileIsPublishedForReprocessingToTheGatewaysQueue()
        {
            // A Guid name keeps the folder apart from any other folder in the temporary directory.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "CUSRES001.edi"), "UNB+UNOC:3+SENDER+RECIPIENT'");

            var aggregator = new EventAggregator();
            var view = new View { Gateway = "HELIOS" };
            var presenter = new MessageReprocessFolderPathPagePresenter(view, aggregator, new FolderDialog { Folder = folder });
            MessageReprocessInformation selected = null;
            string queue = null;
            // Delivery on the publisher thread sets the locals before Publish returns, and keeping
            // the subscriber alive stops the lambdas from being collected.
            aggregator.GetEvent<MessageSelectedEvent>().Subscribe(x => selected = x, ThreadOption.PublisherThread, true);
            aggregator.GetEvent<MessageQueueChanged>().Subscribe(x => queue = x, ThreadOption.PublisherThread, true);

            presenter.SetFilter(new Query());
            presenter.FolderSelectCommand.Execute(null);
            // Assert.Single fails unless the folder listing held exactly the one file.
            presenter.FolderPathSelected.Execute(Assert.Single(view.Files).FileName);
            presenter.UpdateMessageQueueName();

            Assert.Equal("UNB+UNOC:3+SENDER+RECIPIENT'", selected.MessageBody);
            // The message name is the file name without its extension.
            Assert.Equal("CUSRES001", selected.MessageName);
            Assert.Equal("HELIOS", selected.Gateway);
            Assert.True(selected.CanReprocessMessage);
            // The queue name follows the gateway HELIOS set on the view.
            Assert.Equal("heliosmessageinbound", queue);
            Directory.Delete(folder, true);
        }
    }
}
