/*
 * Runs a LocalTerminalService seeded with a text table and sends it requests through
 * AppTerminalCommunicator. It checks which texts get cached and that an unknown action comes back
 * as a TerminalException.
 */
using System.Collections.Generic;
using DalveRio.Pos.Terminal.UI.Utilities;
using TerminalService;
using Xunit;

namespace DalveRio.Tests.TerminalUI
{
    public class TerminalServiceTests
    {
        /// <summary>
        /// An action the terminal service does not know.
        /// </summary>
        private class UnknownMessage : ITerminalMessage
        {
            public int LsrId => 1;
            public string Action => "unknown";
            public void AppendRequestXml(TerminalXmlRequestDocument request) { }
            public void ProcessResponse(TerminalXmlResponseDocument response) { }
        }

        [Fact]
        public void TextsComeFromTheLocalService()
        {
            var table = new Dictionary<int, string> { [60005] = "Zurück", [60048] = "Bezahlen" };
            using (var service = new LocalTerminalService(table))
            {
                var communicator = new AppTerminalCommunicator(service.Start());
                var message = new MessageForIntlText(new[] { 60005, 60048, 7 });
                communicator.ProcessTerminalMessage(message);

                // Ids found in the table come back as stored. Id 7 was requested but is absent, so
                // it comes back empty. An id that was never requested gives its default with a
                // leading tilde.
                Assert.Equal("Zurück", message.GetCachedIntlText(60005, "Back"));
                Assert.Equal("Bezahlen", message.GetCachedIntlText(60048, "Tender"));
                Assert.Equal("", message.GetCachedIntlText(7, "Seven"));
                Assert.Equal("~Home", message.GetCachedIntlText(120626, "Home"));

                var error = Assert.Throws<TerminalException>(() => communicator.ProcessTerminalMessage(new UnknownMessage()));
                // The communicator raises the service's rejection of the unknown action as an
                // exception with code "error".
                Assert.Equal("error", error.Code);
            }
        }
    }
}
