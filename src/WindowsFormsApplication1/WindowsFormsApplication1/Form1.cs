/*
 * Listens for UDP score broadcasts from the contest logger, turns them into an XML score summary
 * and posts it to a score website. On load the form reads station details and the broadcast
 * address from wt.ini, fills lookup tables for the numeric category codes, and starts a background
 * thread that receives datagrams. Each datagram is handed to the UI thread, where
 * OutputUpdateCallback parses "ID", "HEADERS", "ROW" and "SCORE" summary messages into shared
 * fields. ID must come before HEADERS so the column count is known, and HEADERS before ROW so
 * counts can be matched to columns. A SCORE message calls UpdateRows, which writes the XML, clears
 * the collected rows and uploads the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using Utils;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs StartListener, which blocks in ReceiveFrom forever; it is marked as a background
        /// thread so it does not keep the process alive once the form closes.
        /// </summary>
        private Thread udpListen;
        /// <summary>
        /// Broadcast endpoint built from the IP and port fields; it seeds the remote endpoint for
        /// ReceiveFrom and is the target of sendUDPtoWT.
        /// </summary>
        private IPEndPoint iep;
        /// <summary>
        /// One UDP socket serves both for receiving (bound in StartListener) and for sending.
        /// </summary>
        private Socket server;
        /// <summary>
        /// Recreated on each UpdateRows call and closed at its end, so xmlAdd can only write
        /// through it while UpdateRows is building a document.
        /// </summary>
        XmlWriter xmlfile;
        /// <summary>
        /// Backing text for xmlfile; read once the writer is closed, to display and upload the XML.
        /// </summary>
        StringWriter sw;
        /// <summary>
        /// Stays null if wt.ini is found in neither location, in which case Form1_Load returns
        /// before anything reads it.
        /// </summary>
        private Utils.IniFile ini;
        /// <summary>
        /// Cleared when a SCORE message arrives; timer1_Tick only warns while it is still true.
        /// </summary>
        private bool notYetSubmitted = true;
        

        //create a dictionary of int and string for the category values in the win-test udp messages
        private Dictionary<string, string> mainCat = new Dictionary<string, string>();
        /// <summary>
        /// Maps the power code in an ID message to the text written to the class element's power
        /// attribute.
        /// </summary>
        private Dictionary<string, string> powerCat = new Dictionary<string, string>();
        private Dictionary<string, string> overlayCat = new Dictionary<string, string>();
        /// <summary>
        /// Maps the mode code in an ID message to text; the text also completes contest names that
        /// end in a dash.
        /// </summary>
        private Dictionary<string, string> modeCat = new Dictionary<string, string>();
        /// <summary>
        /// Maps the contest code in an ID message to a name; an ID with a code missing here is
        /// ignored as a whole.
        /// </summary>
        private Dictionary<string, string> contest = new Dictionary<string, string>();
        /// <summary>
        /// Per-band QSO totals as strings; its keys decide which bands a ROW message may update.
        /// </summary>
        private Dictionary<string, string> qsos = new Dictionary<string, string>();
        /// <summary>
        /// Per-band QSO fragments of the form "mode@count?", appended by ROW messages and emptied
        /// by UpdateRows after they are written.
        /// </summary>
        private Dictionary<string, string> qsosString = new Dictionary<string, string>();

        /// <summary>
        /// Per-band multiplier totals, shown in the summary box beside the QSO totals.
        /// </summary>
        private Dictionary<string, string> mults = new Dictionary<string, string>();
        /// <summary>
        /// Per-band multiplier fragments of the form "mode@type@count?", handled like qsosString.
        /// </summary>
        private Dictionary<string, string> multsString = new Dictionary<string, string>();
        /// <summary>
        /// Column position in a HEADERS message mapped to that column's code; entries are
        /// overwritten, never removed, so a shorter HEADERS message leaves older higher entries in
        /// place.
        /// </summary>
        private Dictionary<int, string> headers = new Dictionary<int, string>();
        /// <summary>
        /// Column count taken from the last accepted ID message; it stays zero until one arrives,
        /// so HEADERS messages store nothing before that.
        /// </summary>
        private int columns;
        
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets captions, locates wt.ini, fills the lookup tables, reads network and station
        /// settings, then starts the listener. The order matters: server and iep must exist and
        /// txtPort must hold its final value before the thread starts, because StartListener uses
        /// all three.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Builds a title from the product version and the local time at start-up, which then
            // overwrites the designer caption.
            string titleString ="WT Score " + Application.ProductVersion + " by TORSAREL "+DateTime.Now.ToString() ;
            // Points the third tab's browser at the score site, replacing the address set in the
            // designer.
            webBrowser1.Url=new Uri("http://www.getscores.org");
            

            //title of the windows form
            this.Text = titleString;
            //default text shown until a score has been submitted
            submitted.Text = "No score submitted yet. Right click on the Summary window in Win-Test and ensure Score Broadcast on network is enabled";


            //setup instructions statement
            instructions1.Text="All values below are determined from your wt.ini file EXCEPT the Band Category for single ops.\r\n";
            instructions1.Text+="To make changes to the values below restart win-test and enter the relevant values in configuration screen. Then restart wt2livescore";


            //default network widget status
            statusLbl.BackColor = System.Drawing.Color.Red;
            statusLbl.ForeColor = System.Drawing.Color.White;
            statusLbl.Text = "No win-test network activity detected. Ensure that time distribution and ethernet is enabled in win-test";
            
           

            //load wt.ini
            string iniPath = System.IO.Path.Combine(Application.StartupPath, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Win-Test\\cfg\\wt.ini");
            // Path.Combine returns its second argument when that argument is rooted, and the
            // common application data folder is an absolute path, so StartupPath has no effect
            // here.
            if (System.IO.File.Exists(iniPath))
            {
                // Opens the same path that was just checked.
                ini = new Utils.IniFile(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Win-Test\\cfg\\wt.ini");
            }
            else
            { 
                // Second place to look: a wt.ini in the Windows directory.
                iniPath = System.IO.Path.Combine(Application.StartupPath, Environment.ExpandEnvironmentVariables("%WinDir%") + "\\wt.ini");
                if (System.IO.File.Exists(iniPath))
                {
                    ini = new Utils.IniFile(Environment.ExpandEnvironmentVariables("%WinDir%") + "\\wt.ini");
                }
                else
                {
                    // Without an ini file nothing below can run, so after the message the return
                    // stops Load before ini is dereferenced.
                    MessageBox.Show("Unable to find wt.ini! wt2getscore is terminating");
                    Application.Exit();
                    return;
                }
            }

            //setup qso dictionary
            qsos.Add("160", "0");
            qsos.Add("80", "0");
            qsos.Add("40", "0");
            qsos.Add("20", "0");
            qsos.Add("15", "0");
            qsos.Add("10", "0");
            qsos.Add("TOTAL", "0");

            // Each fragment starts empty; splitting an empty string on '?' gives one empty piece,
            // which UpdateRows skips.
            qsosString.Add("160", "");
            qsosString.Add("80", "");
            qsosString.Add("40", "");
            qsosString.Add("20", "");
            qsosString.Add("15", "");
            qsosString.Add("10", "");
            qsosString.Add("TOTAL", "");


            //setup mult dictionary
            mults.Add("160", "0");
            mults.Add("80", "0");
            mults.Add("40", "0");
            mults.Add("20", "0");
            mults.Add("15", "0");
            mults.Add("10", "0");
            mults.Add("TOTAL", "0");

            multsString.Add("160", "");
            multsString.Add("80", "");
            multsString.Add("40", "");
            multsString.Add("20", "");
            multsString.Add("15", "");
            multsString.Add("10", "");
            multsString.Add("TOTAL", "");


            //setup main category dictionary
            mainCat.Add("1", "SINGLE-OP");
            // The three MULTI entries are the ones that make the ID handler lock the band selector
            // to ALL.
            mainCat.Add("2", "SINGLE-OP-ASSISTED");
            mainCat.Add("3", "MULTI-ONE");
            mainCat.Add("4", "MULTI-TWO");
            mainCat.Add("5", "MULTI-MULTI");
            mainCat.Add("6", "ROVER-STATION");
            mainCat.Add("7", "MARITIME-MOBILE");
            mainCat.Add("8", "MOBILE-STATION");
            mainCat.Add("9", "SCHOOL-CLUB");

            //setup power category dictionary
            powerCat.Add("0", "HIGH");
            // Power codes start at 0 while main and overlay codes start at 1; a code outside any
            // of these tables makes the ID check fail.
            powerCat.Add("1", "LOW");
            powerCat.Add("2", "QRP");

            //setup overlay category dictionary
            overlayCat.Add("1", "NONE");
            overlayCat.Add("2", "CLUB");
            overlayCat.Add("3", "ROOKIE");
            overlayCat.Add("4", "BAND-LIMITED");
            overlayCat.Add("5", "TB-WIRES");
            overlayCat.Add("6", "HQ");
            overlayCat.Add("7", "DXPEDITION");
            overlayCat.Add("8", "OPEN");
            overlayCat.Add("9", "RESTRICTED");
            overlayCat.Add("10", "QRP");
            overlayCat.Add("11", "FIXED");
            overlayCat.Add("12", "WRTC");

            //setup mode category dictionary
            modeCat.Add("0", "CW");
            modeCat.Add("1", "SSB");
            modeCat.Add("2", "MIXED");
            modeCat.Add("3", "RTTY");
            modeCat.Add("4", "DIGITAL");
            modeCat.Add("5", "ALL");

            //setup contest category dictionary
            contest.Add("1", "IARU-VHF");
            contest.Add("2", "IARU-UHF");
            contest.Add("3", "IARU-CW");
            contest.Add("4", "IARU-HF");
            contest.Add("5", "IARU-R1-50MHZ");
            contest.Add("10", "REF-THF");
            contest.Add("11", "REF-DDFM-50MHZ");
            contest.Add("20", "THF-EU");
            contest.Add("21", "THF-EU-50-70");
            contest.Add("30", "THF-EU-GRIDSQUARE");
            contest.Add("31", "THF-EU-GRIDSQUARE-50-70");
            contest.Add("32", "THF-EU-GRIDSQUARE-NO-DIST");
            contest.Add("33", "THF-EU-GRIDSQUARE-NO-DIST-50-70");
            contest.Add("100", "REF-HF");
            contest.Add("101", "ARRL-DX-");
            contest.Add("102", "ARRL-10");
            contest.Add("103", "ARRL-160");
            contest.Add("104", "ARRL-SS-");
            contest.Add("105", "ARRL-FD");
            contest.Add("106", "ARRL-RU");
            contest.Add("130", "ARRL-UHF-AUG");
            contest.Add("131", "ARRL-VHF-JAN");
            contest.Add("132", "ARRL-VHF-JUN");
            contest.Add("133", "ARRL-VHF-SEP");
            contest.Add("150", "REF-160");
            contest.Add("200", "CQ-DX-");
            contest.Add("201", "CQ-WPX-");
            contest.Add("202", "CQ-160-");
            contest.Add("250", "CQ-VHF");
            contest.Add("300", "RDXC");
            contest.Add("301", "RDAC");
            contest.Add("302", "CIS");
            contest.Add("303", "R-160");
            contest.Add("304", "RRTC");
            contest.Add("400", "DXPEDITION-HF");
            contest.Add("410", "DXPEDITION-VHF");
            contest.Add("500", "ALL-ASIAN");
            contest.Add("600", "SPDXC");
            contest.Add("700", "JIDX-");
            contest.Add("701", "KCJ");
            contest.Add("702", "KCJ-TOPBAND");
            contest.Add("800", "YUDXC");
            contest.Add("900", "CQM");
            contest.Add("1000", "ARI");
            contest.Add("1001", "ARI-SEZIONI");
            contest.Add("1002", "ARI-40-80");
            contest.Add("1100", "BALTIC");
            contest.Add("1200", "KING-OF-SPAIN");
            contest.Add("1300", "RSGB-IOTA");
            contest.Add("1301", "RSGB-160");
            contest.Add("1302", "RSGB-80-CC");
            contest.Add("1303", "RSGB-CMW");
            contest.Add("1304", "RSGB-15-10");
            contest.Add("1305", "RSGB-AFS");
            contest.Add("1400", "DARC-WAEDC-");
            contest.Add("1401", "WAG");
            contest.Add("1402", "DARC-XMAS");
            contest.Add("1403", "DARC-10");
            contest.Add("1500", "YODXC");
            contest.Add("1600", "EU-HF");
            contest.Add("1601", "SCC");
            contest.Add("1700", "OCEANIA-DX-");
            contest.Add("1800", "TOECC");
            contest.Add("1900", "SAC");
            contest.Add("1901", "NRAU-BALTIC");
            contest.Add("1902", "NAC");
            contest.Add("1903", "SARTG");
            contest.Add("2000", "QP-TX");
            contest.Add("2100", "EU-SPRINT");
            contest.Add("2200", "UKDXC");
            contest.Add("2300", "OKOMDXC");
            contest.Add("2400", "STEW-PERRY");
            contest.Add("2401", "GACW-DX");
            contest.Add("2402", "NINE-KCC-15");
            contest.Add("2403", "FOC-MARATHON");
            contest.Add("2404", "LOTW");
            contest.Add("2405", "AP-SPRINT");
            contest.Add("2406", "JARTS");
            contest.Add("2407", "MARCONI-HF");
            contest.Add("2500", "LZDX");
            contest.Add("2600", "CROATIAN-CW");
            contest.Add("2700", "UBADX");
            contest.Add("2701", "UBA-SPRING-80M");
            contest.Add("2702", "UBA-SPRING-6M");
            contest.Add("2703", "UBA-SPRING-2M");
            contest.Add("2704", "ON-80M");
            contest.Add("2705", "ON-6M");
            contest.Add("2706", "ON-2M");
            contest.Add("2800", "RAC-DAY");
            contest.Add("2801", "RAC-WINTER");
            contest.Add("2900", "PACC");
            contest.Add("3000", "HELVETIA");
            contest.Add("3001", "HELVETIA-VHF");
            contest.Add("3100", "IARU-FD-R1-GENERIC");
            contest.Add("3101", "IARU-FD-R1-DARC");
            contest.Add("3102", "IARU-FD-R1-RSGB");
            contest.Add("3200", "UFT-HF");
            contest.Add("3300", "AGCW-HNY");
            contest.Add("3400", "HA-DX");
            contest.Add("3500", "NAQP-");
            contest.Add("3501", "NA-SPRINT-");
            contest.Add("3600", "NCCC-SPRINT");
            contest.Add("3700", "CQIR");


            //which interface have we setup in wt.ini (under section [Interfaces]
            string ethernet = ini.ReadString("Interfaces", "ETHERNET");
            // Split on single spaces; the check below needs exactly three parts, the first of
            // which is not used.
            string[] split = ethernet.Split(' ');
            //the wt.ini ethernet setting holds three values, the second and third being broadcast IP and port
            if (split.Length == 3)
            {

                String ipaddress = split[1];
                String portnumber = split[2];
                //override this on the form
                txtIP.Text = ipaddress;
                // Locks the fields so the socket is built from the ini values rather than from
                // user edits.
                txtIP.Enabled = false;
                txtPort.Text = portnumber;
                txtPort.Enabled = false;
            }
            else
            {
                // With any other part count the designer defaults stay in txtIP and txtPort and
                // are used for the socket just below.
                MessageBox.Show("Cannot determine ETHERNET values. Ensure that you have enabled Ethernet network in Win-test configuration");
            }
            

            //setup networking
            server = new Socket(AddressFamily.InterNetwork,SocketType.Dgram, ProtocolType.Udp);
            // IPAddress.Parse and Convert.ToInt32 throw if the IP or port text is malformed, for
            // example a non-numeric port in wt.ini.
            iep = new IPEndPoint(IPAddress.Parse(txtIP.Text), Convert.ToInt32(txtPort.Text));

            //setup from wt.ini
            callsignTxt.Text = ini.ReadString("StationInfo", "Callsign");
            dxccTxt.Text = ini.ReadString("StationInfo", "DxccPrefix");
            ituTxt.Text = ini.ReadString("StationInfo", "ItuZone");
            cqTxt.Text = ini.ReadString("StationInfo", "WazZone");
            stateTxt.Text = ini.ReadString("StationInfo", "StateProvinceOther");
            clubTxt.Text = ini.ReadString("StationInfo", "Club");

            //lock these values from editing
            callsignTxt.Enabled=false;
            dxccTxt.Enabled=false;
            ituTxt.Enabled=false;
            cqTxt.Enabled=false;
            stateTxt.Enabled=false;
            clubTxt.Enabled=false;

            //setup listener thread
            udpListen = new Thread(StartListener);
            udpListen.IsBackground = true;
            // Started last, once server, iep and txtPort are all set.
            udpListen.Start();

            
        }

        /// <summary>
        /// Binds the shared socket to every local address on the broadcast port and loops forever,
        /// passing each datagram's text to UpdateTextBox; it never returns and has no exit
        /// condition.
        /// </summary>
        private void StartListener()
        {
            //wait for UDP broadcasts from win-test
            int recv;
            // Set before Bind so the bind does not fail when another socket on this machine
            // already uses the port.
            server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            EndPoint newClientEP = new IPEndPoint(IPAddress.Any, Convert.ToInt32(txtPort.Text));
            server.Bind(newClientEP);
            // ReceiveFrom overwrites Remote with each sender's address; that value is not read
            // afterwards.
            EndPoint Remote = iep;

            while (true)
            {
                // A fresh 1024-byte buffer for each datagram; anything longer does not fit in it.
                byte[] data = new byte[1024];
                recv = server.ReceiveFrom(data,ref Remote);
                // Encoding.ASCII turns any byte above 127 into '?', so a trailing byte with its
                // high bit set, like the one sendUDPtoWT appends, arrives as '?';
                // OutputUpdateCallback then removes a '?' followed by a zero character.
                string stringData = Encoding.ASCII.GetString(data, 0, recv);
                UpdateTextBox(stringData);
            }
        }

        /// <summary>
        /// Called from the listener thread. Invoke is synchronous, so the listener waits until the
        /// UI thread has finished each message, including any upload that a SCORE message starts,
        /// which keeps messages processed one at a time in arrival order.
        /// </summary>
        public void UpdateTextBox(string data)
        {
            
                //this is used to hand the received data from the listener thread over to the main thread
            if (this.updateTxt.InvokeRequired)
            {
                OutputUpdateDelegate outputDelegate = new OutputUpdateDelegate(OutputUpdateCallback);
                object[] outputParams = new object[] { data };
                this.updateTxt.Invoke(outputDelegate, outputParams);
            }
            else
            {
                OutputUpdateCallback(data);
            }
        }

        /// <summary>
        /// Builds the score XML from the form fields and the per-band dictionaries, shows it, then
        /// posts it. It is reached only from SCORE handling on the UI thread. It empties the
        /// fragment strings, so each upload carries only rows received since the previous SCORE,
        /// while the totals in qsos and mults are kept.
        /// </summary>
        private void UpdateRows()
        {
            //build the XML output each time we receive a broadcast
            summaryText.Text="Band\tQsos\tMults\r\n";

            //setup XML summary
            sw = new StringWriter();
            // Closing the writer further down flushes it, which is why sw is read only after
            // Close.
            xmlfile = XmlWriter.Create(sw);
            xmlfile.WriteStartDocument();
            // Declares the root element name with a system DTD identifier and no public
            // identifier.
            xmlfile.WriteDocType("dynamicresults", null, "http://www.hornucopia.com/dynamicresults.dtd", null);

            xmlfile.WriteStartElement("dynamicresults");
            xmlfile.WriteElementString("call", callsignTxt.Text);
            xmlfile.WriteElementString("club", clubTxt.Text);
            xmlfile.WriteElementString("contest", contestTxt.Text);

            //write class
            xmlfile.WriteStartElement("class", "");
            xmlfile.WriteAttributeString("power", powerCatTxt.Text);
            xmlfile.WriteAttributeString("ops", mainCatTxt.Text);
            //over-ride band category value if single op
            string bandCategoryValue;
            // With nothing chosen, the XML says ALL and the combo box is set to ALL as well, so
            // later uploads and the user see the same value.
            if (bandCat.SelectedIndex == -1)
            {
                bandCategoryValue = "ALL";
                bandCat.SelectedIndex = bandCat.FindStringExact("ALL");
            }
            else
            {
                //use drop down box value for single ops which is not supplied by win-test udp message
                bandCategoryValue = bandCat.SelectedItem.ToString();
            }
            xmlfile.WriteAttributeString("bands", bandCategoryValue);
            xmlfile.WriteAttributeString("mode", modeCatTxt.Text);
            xmlfile.WriteEndElement();

            xmlfile.WriteStartElement("qth");
            xmlfile.WriteElementString("dxcccountry", dxccTxt.Text);
            xmlfile.WriteElementString("iaruzone", ituTxt.Text);
            xmlfile.WriteElementString("arrlsection", stateTxt.Text);
            // The state field fills both the arrlsection and stprvoth elements.
            xmlfile.WriteElementString("stprvoth", stateTxt.Text);

            xmlfile.WriteEndElement();

            xmlfile.WriteStartElement("breakdown");

            //write each row
            foreach (KeyValuePair<string, string> entry in qsos)
            {
                //update summary window box
                summaryText.Text = summaryText.Text + entry.Key + "\t" + entry.Value + "\t" + mults[entry.Key] + "\r\n";
                //split contact data at ? as delimiter
                string[] rows = qsosString[entry.Key].Split('?');
                // A fragment such as "CW@120?SSB@5?" splits into "CW@120", "SSB@5" and a trailing
                // empty piece, which the length check skips.
                foreach (string qso in rows)
                {
                    //if row length > 0 then split row down at @ as delimiter
                    if (qso.Length >= 1)
                    {
                        string[] innerRows = qso.Split('@');
                        //write element to xml
                        xmlfile.WriteStartElement("qso");
                        // Band keys are lower-cased, so rows stored under TOTAL are written with
                        // band "total".
                        xmlfile.WriteAttributeString("band", entry.Key.ToLower());
                        xmlfile.WriteAttributeString("mode", innerRows[0]);
                        xmlfile.WriteString(innerRows[1]);
                        xmlfile.WriteEndElement();
                    }
                }
                //same for mults
                string[] multsrows = multsString[entry.Key].Split('?');
                foreach (string mult in multsrows)
                {
                    if (mult.Length >= 1)
                    {
                        // For "ALL@zone@14" this gives mode ALL, type zone and element text 14.
                        string[] innerRows = mult.Split('@');
                        xmlfile.WriteStartElement("mult");
                        xmlfile.WriteAttributeString("band", entry.Key.ToLower());
                        xmlfile.WriteAttributeString("mode", innerRows[0]);
                        xmlfile.WriteAttributeString("type", innerRows[1]);
                        xmlfile.WriteString(innerRows[2]);
                        xmlfile.WriteEndElement();
                    }
                }
                //and clear the collected rows
                qsosString[entry.Key] = "";
                multsString[entry.Key] = "";
            }
            xmlfile.WriteEndElement();

            xmlfile.WriteElementString("score", scoreTxt.Text);
            // The XML timestamp is UTC in year-first form, while the label below shows UTC
            // day-first.
            xmlfile.WriteElementString("timestamp", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
            submitted.Text = "Last score submitted @ " + DateTime.UtcNow.ToString("dd-MM-yy HH:mm:ss");
            xmlfile.WriteEndElement();
            xmlfile.WriteEndDocument();
            // Close flushes the writer into sw and ends its use; xmlAdd cannot write after this.
            xmlfile.Close();
            currentXML.Text = sw.ToString();
            //now submit file to the server

            string StringToSend = sw.ToString();
            
            // UploadData runs synchronously on the UI thread, so the form and the waiting listener
            // are held until the server answers or the request fails.
            using (WebClient wc = new WebClient())
            {
                // A fixed user-agent header is sent with each upload.
                wc.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.0.3705;)");
                   
                    try
                    {
                        // The request body is "xml=" followed by the XML text exactly as written,
                        // converted to ASCII bytes, so any non-ASCII character becomes '?'.
                        byte[] HtmlResult = wc.UploadData("http://www.getscores.org/postscore.aspx", "POST", Encoding.ASCII.GetBytes("xml=" + StringToSend));
                        string ResultString = Encoding.ASCII.GetString(HtmlResult);
                        // Shows the server's reply as a page in the Debug tab's browser.
                        serverResponse.DocumentText = ResultString;
                        statusLbl.BackColor = Color.White;
                        statusLbl.ForeColor = Color.Green;
                        statusLbl.Text = "Score submitted to getscores website";
                        

                    }
                    catch (WebException except)
                    {
                        // On failure only a message box appears and the status label keeps its
                        // earlier text.
                        MessageBox.Show(except.Message + "\n" + except.Status);
                    }
                    catch (NotSupportedException except)
                    {
                        MessageBox.Show(except.Message);
                    }
                }
        }

        /// <summary>
        /// Parses one broadcast line on the UI thread. The text before the first colon must be
        /// SUMMARY; the line is then split on spaces, field 4 holds the quoted kind, and each kind
        /// fills shared state that later kinds depend on.
        /// </summary>
        private void OutputUpdateCallback(string data)
        {
            //this runs on the main thread with the data received by the listener thread

            string tempData="";
            // Reset only once per message, so a multiplier column with no matching case below
            // reuses the type of the previous such column in the same message, or stays empty.
            string multType="";
            
            //remove special chars
            data = data.Replace("?\0","");
            
            //update debug info screen - add stringdata to updateTxt

            updateTxt.Text = updateTxt.Text + "\r\n" + data;

            //update progress bar
            if (progressBar1.Value < 91)
            {
                // Steps by 10 from 0 up to 100, wraps to 1, then climbs 11, 21 … 91 and wraps to 1
                // again.
                progressBar1.Value = progressBar1.Value + 10;
            }
            else
            {
                progressBar1.Value = 1;
            }

            //easer to deal with arrays
            string[] chunks = data.Split(':');
            statusLbl.BackColor = Color.White;
            statusLbl.ForeColor = Color.Black;
            statusLbl.Text = "Connected and gathering data";

            if (chunks[0] == "SUMMARY")
            {
                // Fields are split on single spaces, so every index below assumes that no value
                // contains a space.
                string[] subchunks = data.Split(' ');
                // Lines with fewer than five fields get an empty kind and match no branch below.
                string kind = subchunks.Length > 4 ? subchunks[4] : "";
                if (kind == "\"ROW\"")
                {
                    //ensure that the value in dictionary has something and the band is one we track
                    if (headers.Count > 0 && subchunks.Length > 6 && qsos.ContainsKey(subchunks[6].Replace("\"", "")))
                    {
                        // Running totals for this ROW's band across all its counted columns.
                        int qso = 0;
                        int mult = 0;
                        //walk the header columns and collect qsos and mults for this band
                        foreach (KeyValuePair<int, string> entry in headers)
                        {
                            short column;
                            short count;
                            // Header i, taken from HEADERS field i+5, is paired with ROW field
                            // i+6; a column code or count that is not a short, or a missing field,
                            // skips that column.
                            if (!short.TryParse(entry.Value, out column) || entry.Key + 6 >= subchunks.Length || !short.TryParse(subchunks[entry.Key + 6], out count))
                            {
                                continue;
                            }
                            // Codes 2 to 5 are treated as QSO counts; codes 7 to 13 and 20 to 55
                            // as multipliers; all others are ignored.
                            if (column < 6 && column > 1)
                            {
                                //set mode from wt-test mode
                                tempData="ALL";
                                if (modeCatTxt.Text == "MIXED")
                                {
                                    //dirty fix for win-test mixed mode
                                    tempData="ALL";
                                }
                                else
                                {
                                    tempData=modeCatTxt.Text;
                                }
                                //get qso total
                                switch (column)
                                {
                                    // Every code from 2 to 5 has a case, so a QSO fragment's mode
                                    // is always SSB, CW or ALL, whatever the mode category.
                                    case 2: tempData = "SSB"; break;
                                    case 3: tempData = "CW"; break;
                                    case 4: tempData = "ALL"; break;
                                    case 5: tempData = "ALL"; break;
                                }
                                qso = qso + count;
                                // The count is appended as received, e.g. code 3 with count 120 on
                                // band 20 adds "CW@120?" to that band's fragment.
                                qsosString[subchunks[6].Replace("\"", "")]=qsosString[subchunks[6].Replace("\"", "")] + tempData + "@" + subchunks[entry.Key + 6] + "?";
                            }
                            else if ((column > 6 && column < 14) || (column > 19 && column < 56))
                            {
                                //set mode for mults
                                //set mode from wt-test mode
                                tempData="ALL";
                                // Mode defaults to the ID mode text, MIXED becoming ALL; the cases
                                // below set SSB or CW where a code is tied to one mode.
                                if (modeCatTxt.Text == "MIXED")
                                {
                                    //dirty fix for win-test mixed mode
                                    tempData="ALL";
                                }
                                else
                                {
                                    tempData=modeCatTxt.Text;
                                }
                                // Codes in range with no case here, such as 21, 22 or 26, keep the
                                // type left from an earlier column.
                                switch (column)
                                {
                                    case 7: multType = "zone"; break;
                                    case 8: multType = "zone"; break;
                                    case 9: multType = "hq"; break;
                                    case 10: multType = "country"; break;
                                    case 39: tempData = "SSB"; multType = "country"; break;
                                    case 40: tempData = "CW";
                                        multType = "country";
                                        break;
                                    case 11: multType = "department"; break;
                                    case 12: multType = "all"; break;
                                    case 13: multType = "locator"; break;
                                    case 20: multType = "oblast"; break;
                                    case 23: multType = "section"; break;
                                    case 24: multType = "province"; break;
                                    case 25: multType = "prefecture"; break;
                                    case 28: multType = "prefix"; break;
                                    case 30: multType = "IOTA"; break;
                                    case 31: tempData = "SSB"; multType = "IOTA"; break;
                                    case 32: tempData = "CW";
                                        multType = "IOTA";
                                        break;
                                    case 33: multType = "county"; break;
                                    case 41: tempData = "SSB"; multType = "State"; break;
                                    case 42: tempData = "CW";
                                        multType = "State";
                                        break;
                                    case 54: multType = "State"; break;
                                    case 43: tempData = "SSB"; multType = "county"; break;
                                    case 44: tempData = "CW";
                                        multType = "county";
                                        break;
                                    case 46: tempData = "SSB"; multType = "province"; break;
                                    case 47: tempData = "CW";
                                        multType = "province";
                                        break;
                                    case 48: multType = "district"; break;
                                    case 50: multType = "canton"; break;
                                    case 51: multType = "cis"; break;
                                    case 52: multType = "dok"; break;
                                    case 53: multType = "continent"; break;
                                    case 55: multType = "rrtc"; break;
                                }
                                // For example code 7, count 14 and mode CW give "CW@zone@14".
                                tempData = tempData + "@" + multType + "@" + subchunks[entry.Key + 6];
                                mult = mult + count;
                                multsString[subchunks[6].Replace("\"", "")] = multsString[subchunks[6].Replace("\"", "")] + tempData + "?";
                            }
                            
                        }
                        //update qso
                        qsos[subchunks[6].Replace("\"", "")] = qso.ToString();
                        // Totals replace the band's previous values, but fragments keep growing
                        // until the next SCORE, so two ROW messages for one band in between both
                        // get written.
                        mults[subchunks[6].Replace("\"", "")] = mult.ToString();
                    }
                }
                //now open ID string and grab metadata
                else if (kind == "\"ID\"")
                {
                    // Field layout: 10 contest, 11 mode, 12 main, 13 overlay, 14 power, 15 column
                    // count; if any field is missing, unknown or unparsable, the whole message is
                    // ignored and the previous values stay.
                    short columnCount;
                    if (subchunks.Length > 15
                        && contest.ContainsKey(subchunks[10])
                        && modeCat.ContainsKey(subchunks[11])
                        && mainCat.ContainsKey(subchunks[12])
                        && overlayCat.ContainsKey(subchunks[13])
                        && powerCat.ContainsKey(subchunks[14])
                        && short.TryParse(subchunks[15], out columnCount))
                    {
                        //Examples: IARU-VHF, ARRL-DX-SSB
                        if ((contest[subchunks[10]].Substring(contest[subchunks[10]].Length - 1, 1) == "-"))
                        {
                            // A contest name ending in a dash is completed with the mode: code 101
                            // with mode 1 gives "ARRL-DX-" + "SSB" = "ARRL-DX-SSB".
                            contestTxt.Text = contest[subchunks[10]] + modeCat[subchunks[11]];
                        }
                        else
                        {
                            contestTxt.Text = contest[subchunks[10]];
                        }
                        modeCatTxt.Text = modeCat[subchunks[11]];
                        mainCatTxt.Text = mainCat[subchunks[12]];
                        overlayCatTxt.Text = overlayCat[subchunks[13]];
                        powerCatTxt.Text = powerCat[subchunks[14]];

                        //asume SINGLE-OP value comes from drop down box value from user
                        if (mainCatTxt.Text == "MULTI-ONE" || mainCatTxt.Text == "MULTI-TWO" || mainCatTxt.Text == "MULTI-MULTI")
                        {
                            // Multi-operator categories always report band ALL, so the selector is
                            // set and locked; other categories turn it red for the user to choose.
                            bandCat.SelectedIndex = bandCat.FindStringExact("ALL");
                            bandCat.Enabled = false;
                            bandCat.BackColor = Color.White;
                            bandCat.ForeColor = Color.Black;
                        }
                        else
                        {
                            bandCat.BackColor = Color.Red;
                            bandCat.ForeColor = Color.White;
                        }
                        //number of columns in the headers message
                        columns = columnCount;
                    }
                }
                else if (kind == "\"HEADERS\"")
                {
                    // Stores up to columns fields starting at field 5, stopping early if the line
                    // is shorter.
                    for (int i = 0; i < columns && i + 5 < subchunks.Length; i++)
                    {
                        headers[i] = subchunks[i + 5];
                    }
                }
                else if (kind == "\"SCORE\"" && subchunks.Length > 7)
                {
                    //remove extraneous ? from WT stream
                    scoreTxt.Text = subchunks[7].Replace("?", "");
                    //update progress bar
                    progressBar1.Value = 100;
                    // Reaching here clears the flag that the one-minute warning checks, then
                    // builds and uploads the XML.
                    statusLbl.Text = "Score collected";
                    //submitted flag
                    notYetSubmitted = false;
                    //build XML output here
                    UpdateRows();
                }
            }
            //keep only the last 300 characters once the debug output exceeds 500
            if (updateTxt.TextLength > 500)
            {
                // Once the debug text passes 500 characters only its last 300 are kept.
                updateTxt.Text = updateTxt.Text.Substring((updateTxt.TextLength - 300), 300);
            }
        }

        /// <summary>
        /// Signature that Invoke uses to run OutputUpdateCallback on the UI thread.
        /// </summary>
        private delegate void OutputUpdateDelegate(string data);
        /// <summary>
        /// Writes a "nested" element containing elestring; the other three parameters are not used,
        /// and it needs xmlfile to be open.
        /// </summary>
        private void xmlAdd(string ele, string attrib, string attribstring, string elestring)
        {
            xmlfile.WriteElementString("nested", elestring);

        }

        /// <summary>
        /// Sends a message to the broadcast endpoint as its ASCII bytes, then one checksum byte,
        /// then a zero byte left by the array being two bytes longer than the message. For "A",
        /// 0x41 becomes 0x41 | 0x80 = 0xC1, so the bytes sent are 41 C1 00.
        /// </summary>
        private void sendUDPtoWT(string udpmsg, bool show = true)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(udpmsg);

            int offset = 0;
            // Byte addition wraps modulo 256, so the checksum is the low eight bits of the byte
            // sum.
            byte sum = 0;
            byte[] msg = new byte[bytes.Length + 2];
            for (int i = 0; i < bytes.Length; ++i)
            {
                msg[offset++] = bytes[i];
                sum += bytes[i];
            }
            // Forces the high bit on whatever the sum is.
            sum |= 0x80;
            msg[offset++] = sum;
            server.SendTo(msg, iep);
            // Pauses 25 ms after each send, spacing out messages sent back to back.
            Thread.Sleep(25);
        }

        /// <summary>
        /// Fires every 60 seconds, as set in the designer. It shows the warning and disables itself
        /// only while no score has arrived; once one has, it keeps ticking without doing anything.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //display dialog and remove timer after 1 minute
            if (notYetSubmitted == true)
            {
                MessageBox.Show("No score has been submitted yet. Right click on the Score window within Win-test and Enable Broadcasting on the network");
                timer1.Enabled = false;
            }
        }
    }
}
