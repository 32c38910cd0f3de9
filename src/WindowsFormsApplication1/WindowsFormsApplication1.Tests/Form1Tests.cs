/*
 * Runs Form1 in-process against fake inputs and checks its fields and outgoing HTTP post through
 * reflection. The constructor writes a station file into a fresh temporary folder and points
 * WinDir at it. It then shows the form and waits until the form's UDP socket is bound. Each test
 * feeds messages through the form's own sendUDPtoWT and pumps the message loop with WaitFor until
 * the form has reacted. Tests that post scores first call ListenForPost, so the form's web request
 * lands in a local HttpListener whose result shows up in the volatile request field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    //Form1 is fed as Win-Test feeds it: a wt.ini in the WinDir folder and score datagrams over UDP
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// A loopback port the OS has just handed out; it goes into wt.ini as the port the form
        /// listens on.
        /// </summary>
        private readonly int port = FreePort();
        /// <summary>
        /// A random folder per instance; xUnit builds a new instance for each test, so each test
        /// gets its own wt.ini, form and folder.
        /// </summary>
        private readonly string winDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private Form1 form;
        private HttpListener getscores;
        /// <summary>
        /// Written on the HttpListener callback thread and polled from the test thread, hence
        /// volatile.
        /// </summary>
        private volatile string[] request;

        public Form1Tests()
        {
            Directory.CreateDirectory(winDir);
            File.WriteAllText(Path.Combine(winDir, "\\wt.ini"),
                "[stationinfo]\r\nCALLSIGN=F5XYZ\r\nDxccPrefix=F\r\nItuZone=27\r\nWazZone=14\r\nStateProvinceOther=IDF\r\nClub=Clipperton DX Club\r\n" +
                "[Interfaces]\r\nETHERNET=1 127.0.0.1 " + port + "\r\n");
            // Must be set before Form1 is constructed, since the form locates wt.ini through
            // WinDir.
            Environment.SetEnvironmentVariable("WinDir", winDir + "/");
            form = new Form1();
            form.Show();
            // The form opens its socket while it starts up, so WaitFor pumps events until "server"
            // is bound; datagrams sent before that could be lost.
            WaitFor(() => Field<Socket>("server") != null && Field<Socket>("server").IsBound);
        }

        public void Dispose()
        {
            form.Dispose();
            // Null unless the test called ListenForPost.
            if (getscores != null)
            {
                getscores.Close();
            }
            Directory.Delete(winDir, true);
        }

        [Fact]
        public void StartShowsAndLocksTheStationValuesOfWtIni()
        {
            // The CQ box is filled from the WazZone key and the ITU box from ItuZone; the address
            // and port come from the ETHERNET entry.
            string[] names = { "callsignTxt", "clubTxt", "dxccTxt", "ituTxt", "cqTxt", "stateTxt", "txtIP", "txtPort" };
            string[] values = { "F5XYZ", "Clipperton DX Club", "F", "27", "14", "IDF", "127.0.0.1", port.ToString() };
            for (int i = 0; i < names.Length; i++)
            {
                Assert.Equal(values[i], Field<TextBox>(names[i]).Text);
                Assert.False(Field<TextBox>(names[i]).Enabled);
            }
        }

        [Fact]
        public void ScoreBroadcastIsPostedToGetscores()
        {
            ListenForPost();
            // In ID, contest code 200 with mode 0 and category 1 yields CQ-DX-CW, CW and
            // SINGLE-OP, as asserted below. HEADERS then names the QSO, zone and country columns
            // that each ROW fills in order, so band 20 gets 120 QSOs, 25 zones and 60 countries.
            Send("\"ID\" 0 0 0 0 0 200 0 1 1 0 4");
            Send("\"HEADERS\" 1 3 7 10");
            Send("\"ROW\" 0 \"20\" 120 25 60");
            Send("\"ROW\" 0 \"40\" 80 20 45");
            Send("\"SCORE\" 0 0 123456");
            WaitFor(() => request != null);

            Assert.Equal("POST", request[0]);
            // Through a proxy, the request line carries the absolute URL, so RawUrl is the full
            // getscores address.
            Assert.Equal("http://www.getscores.org/postscore.aspx", request[1]);
            Assert.StartsWith("xml=", request[2]);
            string xml = request[2].Substring(4);
            XmlDocument doc = Parse(xml);
            Assert.Equal("F5XYZ", doc.SelectSingleNode("/dynamicresults/call").InnerText);
            Assert.Equal("CQ-DX-CW", doc.SelectSingleNode("/dynamicresults/contest").InnerText);
            XmlNode cls = doc.SelectSingleNode("/dynamicresults/class");
            Assert.Equal("HIGH", cls.Attributes["power"].Value);
            Assert.Equal("SINGLE-OP", cls.Attributes["ops"].Value);
            Assert.Equal("ALL", cls.Attributes["bands"].Value);
            Assert.Equal("CW", cls.Attributes["mode"].Value);
            Assert.Equal("120", doc.SelectSingleNode("//qso[@band='20' and @mode='CW']").InnerText);
            Assert.Equal("80", doc.SelectSingleNode("//qso[@band='40' and @mode='CW']").InnerText);
            Assert.Equal("25", doc.SelectSingleNode("//mult[@band='20' and @type='zone']").InnerText);
            Assert.Equal("45", doc.SelectSingleNode("//mult[@band='40' and @type='country']").InnerText);
            Assert.Equal("123456", doc.SelectSingleNode("/dynamicresults/score").InnerText);
            // The status and XML pane update only after the listener's reply, so this is awaited
            // separately.
            WaitFor(() => Field<Label>("statusLbl").Text == "Score submitted to getscores website");
            Assert.Equal(xml, Field<TextBox>("currentXML").Text);
        }

        [Fact]
        public void BandCategoryIsAllForMultiOpsAndPickedForSingleOps()
        {
            ComboBox bandCat = Field<ComboBox>("bandCat");
            // Category 3 is MULTI-ONE. For multi-op categories the form forces ALL and locks the
            // band picker.
            Send("\"ID\" 0 0 0 0 0 200 0 3 1 0 4");
            WaitFor(() => Field<TextBox>("mainCatTxt").Text == "MULTI-ONE");
            Assert.Equal("ALL", bandCat.SelectedItem);
            Assert.False(bandCat.Enabled);

            Send("\"ID\" 0 0 0 0 0 200 0 1 1 0 4");
            WaitFor(() => Field<TextBox>("mainCatTxt").Text == "SINGLE-OP");
            bandCat.SelectedIndex = bandCat.FindStringExact("20M");
            ListenForPost();
            // A lone SCORE is enough to trigger the post, using the 20M picked above.
            Send("\"SCORE\" 0 0 100");
            WaitFor(() => request != null);
            XmlDocument doc = Parse(request[2].Substring(4));
            Assert.Equal("20M", doc.SelectSingleNode("/dynamicresults/class").Attributes["bands"].Value);
        }

        [Fact]
        public void RowIsIgnoredBeforeHeadersAndForUntrackedBands()
        {
            Dictionary<string, string> qsos = Field<Dictionary<string, string>>("qsos");
            // This ROW comes before ID and HEADERS, so it is dropped and band 20 keeps its initial
            // "0" count and empty string.
            Send("\"ROW\" 0 \"20\" 120 25 60");
            Send("\"ID\" 0 0 0 0 0 200 0 1 1 0 4");
            Send("\"HEADERS\" 1 3 7 10");
            Send("\"ROW\" 0 \"6\" 50 10 20");
            Send("\"ROW\" 0 \"15\" 30 8 12");
            // Waiting on the last row's effect relies on the datagrams being handled in the order
            // sent. Band 6 is not a key of qsos, so its row adds nothing.
            WaitFor(() => qsos["15"] == "30");
            Assert.Equal("0", qsos["20"]);
            Assert.False(qsos.ContainsKey("6"));
            Assert.Equal("", Field<Dictionary<string, string>>("qsosString")["20"]);
        }

        [Fact]
        public void ContestWithoutTrailingDashGetsNoMode()
        {
            // Contest code 300 gives RDXC, which has no trailing dash, so mode 1 (SSB) fills the
            // mode box but is not appended to the contest name.
            Send("\"ID\" 0 0 0 0 0 300 1 1 1 0 4");
            WaitFor(() => Field<TextBox>("modeCatTxt").Text == "SSB");
            Assert.Equal("RDXC", Field<TextBox>("contestTxt").Text);
        }

        [Fact]
        public void DebugPaneKeepsLast300CharactersOncePast500()
        {
            TextBox updateTxt = Field<TextBox>("updateTxt");
            int before = 0;
            for (int i = 0; i < 30; i++)
            {
                string message = Send("\"PING\" " + i);
                WaitFor(() => updateTxt.Text.EndsWith(message));
                // A shorter pane than before means it was trimmed. Each message adds itself plus a
                // 2-character separator, about 31 characters, so 30 messages cross 500 even from
                // an empty pane.
                if (updateTxt.TextLength < before)
                {
                    Assert.True(before + 2 + message.Length > 500);
                    Assert.Equal(300, updateTxt.TextLength);
                    return;
                }
                before = updateTxt.TextLength;
            }
            Assert.Fail("the debug pane was never trimmed");
        }

        //sends a SUMMARY message to the form's port, ended as Win-Test ends it by the form's own sendUDPtoWT, and returns its text
        private string Send(string message)
        {
            string text = "SUMMARY: \"STN1\" \"\" 0 " + message;
            // The method is private, so it is invoked by reflection; the text is returned so
            // callers can look for it in the debug pane.
            typeof(Form1).GetMethod("sendUDPtoWT", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { text, true });
            return text;
        }

        //plays getscores.org as the program's HTTP proxy; request then holds the method, URL and body of one request
        private void ListenForPost()
        {
            // A second free port, distinct from the UDP one, for the fake proxy.
            int httpPort = FreePort();
            getscores = new HttpListener();
            getscores.Prefixes.Add("http://*:" + httpPort + "/");
            getscores.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + httpPort);
            // Captured locally so the callback keeps using this listener.
            HttpListener listener = getscores;
            // Only one context is taken, so only the first request is recorded.
            listener.BeginGetContext(result =>
            {
                HttpListenerContext context = listener.EndGetContext(result);
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                byte[] page = Encoding.ASCII.GetBytes("<html>received</html>");
                context.Response.OutputStream.Write(page, 0, page.Length);
                context.Response.Close();
                // Set last, after the reply is closed, so a non-null request means all three
                // values and the response are complete.
                request = new[] { context.Request.HttpMethod, context.Request.RawUrl, body };
            }, null);
        }

        private static XmlDocument Parse(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // Any DOCTYPE is skipped; with the default settings, a DTD would throw.
            doc.Load(XmlReader.Create(new StringReader(xml), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }));
            return doc;
        }

        private T Field<T>(string name)
        {
            // Reads private instance fields by name; a misspelt or renamed field makes GetField
            // return null and the test fails with NullReferenceException.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        //runs the form's message loop until the condition holds
        private static void WaitFor(Func<bool> condition)
        {
            // Waits at most 15 seconds. The assertion then fails the test with "timed out" instead
            // of hanging.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                // Lets queued form events run on this thread between checks.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static int FreePort()
        {
            // Port 0 makes the OS pick a free port, which is read back and released at once for
            // the caller to bind.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int free = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return free;
        }
    }
}
