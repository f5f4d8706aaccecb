using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;
using static Ui;

namespace CyraRelWebUI.Tests
{
    /// <summary>
    /// The SOAP client as its caller would use it, pointed at a free port of this machine's loopback address where a
    /// listener notes whether anything connects. The header line is a hidden string ("14357" and the like), which
    /// HttpWebRequest.Headers.Add rejects inside each call's try, so no request ever leaves the client.
    /// </summary>
    public class SoapClientTests : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly string server;

        const string Auth = "3f2504e0-4f89-11d3-9a0c-0305e82c3301";
        const string Request = "9b2c6f4a-1d3e-4b5f-8a7c-2e1f0d9c8b7a";

        public SoapClientTests()
        {
            listener.Start();
            server = "http://" + IPAddress.Loopback + ":" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
        }

        public void Dispose() { listener.Stop(); }

        /// <summary>True if a connection reached the listener (a short wait for one in flight).</summary>
        bool Contacted()
        {
            Thread.Sleep(50);
            return listener.Pending();
        }

        [Fact]
        public void ConnectWithValidIdsTriesTheLoginButNoRequestLeavesAndNoSessionIsKept()
        {
            var client = new SoapClient();

            Assert.False(client.Connect("user", "secret", server, Auth, Request));
            Assert.False(Contacted());
            Assert.Null(Field<Uri>(client, "url"));
            Assert.Equal("", Field<string>(client, "connectID"));
            // Both ids parsed, so both are kept for the calls.
            Assert.Equal(Auth, Field<string>(client, "Authorization"));
            Assert.Equal(Request, Field<string>(client, "RequestID"));

            Assert.False(client.Disconnect());
        }

        [Theory]
        [InlineData("user", "secret", true, Auth, "abc")]
        [InlineData("user", "secret", true, "not-a-guid", Request)]
        [InlineData("user", "secret", false, Auth, Request)]
        [InlineData("", "secret", true, Auth, Request)]
        [InlineData("user", "", true, Auth, Request)]
        public void ConnectRefusesBadIdsAndEmptyFieldsWithoutARequest(string user, string password, bool withServer, string auth, string request)
        {
            Assert.False(new SoapClient().Connect(user, password, withServer ? server : "", auth, request));
            Assert.False(Contacted());
        }

        [Fact]
        public void ConnectKeepsTheIdThatParsedWhenTheOtherDoesNot()
        {
            var client = new SoapClient();
            Assert.False(client.Connect("user", "secret", server, Auth, "abc"));
            Assert.Equal(Auth, Field<string>(client, "Authorization"));
            Assert.Equal("", Field<string>(client, "RequestID"));
        }

        [Fact]
        public void CallsWithoutSessionReturnTheirDefaultsWithoutContactingTheServer()
        {
            var client = new SoapClient();
            client.Connect("user", "secret", server, Auth, Request);   // fails: still no session

            Assert.Equal("", client.SendPlainCall("a"));
            Assert.Equal("", client.SendCallWithTwoArgs("a", "b", "c"));
            Assert.False(client.IsSuccessByHeaderOne("a"));
            Assert.False(client.IsSuccessByHeaderTwo("a"));
            Assert.Equal("446", client.FetchItemByKey("key"));          // the Fetch... calls' hidden default, as a number
            Assert.Equal("", client.CallWithPairAndPatch("key", "value"));
            Assert.Equal("", client.CallWithThreeArgs("a", "b", "c"));
            Assert.Equal("446", client.FetchSingleValue("key"));
            Assert.Equal("", client.SendPairReturnRaw("key", "value"));
            Assert.Equal("", client.SendTripleRaw("a", "b", "c"));
            Assert.Equal("", client.SendWithParameters("op", "ws", new SoapClient.SoapParameter("n", "v")));
            Assert.Equal("446", client.FetchValueAlt("a"));
            Assert.Equal("", client.SendPairReturnRawAlt("key", "value"));
            Assert.Equal("", client.SendTripleAlt("a", "b", "c"));
            Assert.Equal("", client.SendQuadrupleRaw("op", "ws", "a", "b"));
            client.SendNotification("a", "b", "c");
            client.SendNotificationExtended("a", "b", "c", "d", "e");
            Assert.False(client.IsSuccessWithThreeArgs("a", "b", "c"));
            Assert.False(client.IsSuccessWithThreeArgsAlt("a", "b", "c"));
            Assert.False(Contacted());
        }

        [Fact]
        public void ParameterXmlEscapesNameAndValueBetweenItsHiddenPieces()
        {
            var parameter = new SoapClient.SoapParameter("a<b", "x & \"y\"");
            Assert.Equal("13361a&lt;b13327x &amp; &quot;y&quot;13329", parameter.ToXml());
        }

        [Fact]
        public void ReadFileAsBase64GivesTheFileBytesAsBase64AndEmptyForAMissingPath()
        {
            var client = new SoapClient();
            string path = Path.Combine(Path.GetTempPath(), "059_part_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes("Hello, SOAP!"));
            try
            {
                Assert.Equal("SGVsbG8sIFNPQVAh", client.ReadFileAsBase64(path));
            }
            finally { File.Delete(path); }
            Assert.Equal("", client.ReadFileAsBase64(path));
        }
    }
}
