namespace WindowsFormsApplication1
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.txtIP = new System.Windows.Forms.TextBox();
            this.updateTxt = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.bandCat = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.contestTxt = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.overlayCatTxt = new System.Windows.Forms.TextBox();
            this.powerCatTxt = new System.Windows.Forms.TextBox();
            this.modeCatTxt = new System.Windows.Forms.TextBox();
            this.mainCatTxt = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.clubTxt = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.stateTxt = new System.Windows.Forms.TextBox();
            this.cqTxt = new System.Windows.Forms.TextBox();
            this.ituTxt = new System.Windows.Forms.TextBox();
            this.dxccTxt = new System.Windows.Forms.TextBox();
            this.callsignTxt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.instructions1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.serverResponse = new System.Windows.Forms.WebBrowser();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.currentXML = new System.Windows.Forms.TextBox();
            this.summaryText = new System.Windows.Forms.RichTextBox();
            this.scoreTxt = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.statusLbl = new System.Windows.Forms.Label();
            this.submitted = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(89, 49);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(100, 20);
            this.txtIP.TabIndex = 0;
            this.txtIP.Text = "10.255.255.255";
            // 
            // updateTxt
            // 
            this.updateTxt.Location = new System.Drawing.Point(12, 38);
            this.updateTxt.Multiline = true;
            this.updateTxt.Name = "updateTxt";
            this.updateTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.updateTxt.Size = new System.Drawing.Size(223, 156);
            this.updateTxt.TabIndex = 1;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(320, 49);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(56, 20);
            this.txtPort.TabIndex = 2;
            this.txtPort.Text = "9871";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(0, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(707, 374);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.bandCat);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.contestTxt);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.overlayCatTxt);
            this.tabPage1.Controls.Add(this.powerCatTxt);
            this.tabPage1.Controls.Add(this.modeCatTxt);
            this.tabPage1.Controls.Add(this.mainCatTxt);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.clubTxt);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.stateTxt);
            this.tabPage1.Controls.Add(this.cqTxt);
            this.tabPage1.Controls.Add(this.ituTxt);
            this.tabPage1.Controls.Add(this.dxccTxt);
            this.tabPage1.Controls.Add(this.callsignTxt);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.instructions1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtIP);
            this.tabPage1.Controls.Add(this.txtPort);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(699, 348);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Configure";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // bandCat
            // 
            this.bandCat.FormattingEnabled = true;
            this.bandCat.Items.AddRange(new object[] {
            "ALL",
            "10M",
            "15M",
            "20M",
            "40M",
            "80M",
            "160M"});
            this.bandCat.Location = new System.Drawing.Point(485, 253);
            this.bandCat.Name = "bandCat";
            this.bandCat.Size = new System.Drawing.Size(121, 21);
            this.bandCat.TabIndex = 29;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(370, 256);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 13);
            this.label16.TabIndex = 28;
            this.label16.Text = "Band Category";
            // 
            // contestTxt
            // 
            this.contestTxt.Enabled = false;
            this.contestTxt.Location = new System.Drawing.Point(139, 191);
            this.contestTxt.Name = "contestTxt";
            this.contestTxt.Size = new System.Drawing.Size(315, 20);
            this.contestTxt.TabIndex = 27;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 194);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(43, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "Contest";
            // 
            // overlayCatTxt
            // 
            this.overlayCatTxt.Enabled = false;
            this.overlayCatTxt.Location = new System.Drawing.Point(139, 306);
            this.overlayCatTxt.Name = "overlayCatTxt";
            this.overlayCatTxt.Size = new System.Drawing.Size(185, 20);
            this.overlayCatTxt.TabIndex = 25;
            // 
            // powerCatTxt
            // 
            this.powerCatTxt.Enabled = false;
            this.powerCatTxt.Location = new System.Drawing.Point(139, 279);
            this.powerCatTxt.Name = "powerCatTxt";
            this.powerCatTxt.Size = new System.Drawing.Size(185, 20);
            this.powerCatTxt.TabIndex = 24;
            // 
            // modeCatTxt
            // 
            this.modeCatTxt.Enabled = false;
            this.modeCatTxt.Location = new System.Drawing.Point(139, 250);
            this.modeCatTxt.Name = "modeCatTxt";
            this.modeCatTxt.Size = new System.Drawing.Size(185, 20);
            this.modeCatTxt.TabIndex = 23;
            // 
            // mainCatTxt
            // 
            this.mainCatTxt.Enabled = false;
            this.mainCatTxt.Location = new System.Drawing.Point(139, 218);
            this.mainCatTxt.Name = "mainCatTxt";
            this.mainCatTxt.Size = new System.Drawing.Size(185, 20);
            this.mainCatTxt.TabIndex = 22;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 307);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(88, 13);
            this.label13.TabIndex = 21;
            this.label13.Text = "Overlay Category";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 218);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 13);
            this.label12.TabIndex = 20;
            this.label12.Text = "Main Category";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 252);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 13);
            this.label11.TabIndex = 19;
            this.label11.Text = "Mode Category";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 280);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Power Category";
            // 
            // clubTxt
            // 
            this.clubTxt.Location = new System.Drawing.Point(320, 102);
            this.clubTxt.Name = "clubTxt";
            this.clubTxt.Size = new System.Drawing.Size(320, 20);
            this.clubTxt.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(270, 102);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Club";
            // 
            // stateTxt
            // 
            this.stateTxt.Location = new System.Drawing.Point(418, 152);
            this.stateTxt.Name = "stateTxt";
            this.stateTxt.Size = new System.Drawing.Size(36, 20);
            this.stateTxt.TabIndex = 15;
            // 
            // cqTxt
            // 
            this.cqTxt.Location = new System.Drawing.Point(305, 152);
            this.cqTxt.Name = "cqTxt";
            this.cqTxt.Size = new System.Drawing.Size(36, 20);
            this.cqTxt.TabIndex = 14;
            // 
            // ituTxt
            // 
            this.ituTxt.Location = new System.Drawing.Point(195, 152);
            this.ituTxt.Name = "ituTxt";
            this.ituTxt.Size = new System.Drawing.Size(36, 20);
            this.ituTxt.TabIndex = 13;
            // 
            // dxccTxt
            // 
            this.dxccTxt.Location = new System.Drawing.Point(89, 152);
            this.dxccTxt.Name = "dxccTxt";
            this.dxccTxt.Size = new System.Drawing.Size(36, 20);
            this.dxccTxt.TabIndex = 12;
            // 
            // callsignTxt
            // 
            this.callsignTxt.Location = new System.Drawing.Point(89, 99);
            this.callsignTxt.Name = "callsignTxt";
            this.callsignTxt.Size = new System.Drawing.Size(100, 20);
            this.callsignTxt.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(380, 155);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "State";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(136, 155);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "ITU Zone";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(251, 155);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "CQ zone";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(36, 155);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "DXCC";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Callsign";
            // 
            // instructions1
            // 
            this.instructions1.AutoSize = true;
            this.instructions1.Location = new System.Drawing.Point(3, 12);
            this.instructions1.Name = "instructions1";
            this.instructions1.Size = new System.Drawing.Size(0, 13);
            this.instructions1.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(236, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Broadcast Port";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Broadcast IP";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.serverResponse);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.currentXML);
            this.tabPage2.Controls.Add(this.summaryText);
            this.tabPage2.Controls.Add(this.scoreTxt);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.updateTxt);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(699, 348);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Debug";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // serverResponse
            // 
            this.serverResponse.Location = new System.Drawing.Point(170, 216);
            this.serverResponse.MinimumSize = new System.Drawing.Size(20, 20);
            this.serverResponse.Name = "serverResponse";
            this.serverResponse.Size = new System.Drawing.Size(514, 131);
            this.serverResponse.TabIndex = 11;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(170, 197);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(110, 13);
            this.label18.TabIndex = 10;
            this.label18.Text = "Response from server";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(271, 19);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(113, 13);
            this.label17.TabIndex = 9;
            this.label17.Text = "Current Score XML file";
            // 
            // currentXML
            // 
            this.currentXML.Location = new System.Drawing.Point(271, 38);
            this.currentXML.Multiline = true;
            this.currentXML.Name = "currentXML";
            this.currentXML.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.currentXML.Size = new System.Drawing.Size(413, 133);
            this.currentXML.TabIndex = 7;
            // 
            // summaryText
            // 
            this.summaryText.BackColor = System.Drawing.SystemColors.ControlLight;
            this.summaryText.Location = new System.Drawing.Point(12, 200);
            this.summaryText.Name = "summaryText";
            this.summaryText.Size = new System.Drawing.Size(152, 138);
            this.summaryText.TabIndex = 6;
            this.summaryText.Text = "";
            // 
            // scoreTxt
            // 
            this.scoreTxt.Location = new System.Drawing.Point(73, 3);
            this.scoreTxt.Name = "scoreTxt";
            this.scoreTxt.Size = new System.Drawing.Size(162, 20);
            this.scoreTxt.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(62, 13);
            this.label14.TabIndex = 3;
            this.label14.Text = "Total Score";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.webBrowser1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(699, 348);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "GetScores";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(699, 348);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Url = new System.Uri("http://news.bbc.co.uk", System.UriKind.Absolute);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(594, 376);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(109, 23);
            this.progressBar1.TabIndex = 4;
            // 
            // statusLbl
            // 
            this.statusLbl.AutoSize = true;
            this.statusLbl.Location = new System.Drawing.Point(12, 386);
            this.statusLbl.Name = "statusLbl";
            this.statusLbl.Size = new System.Drawing.Size(0, 13);
            this.statusLbl.TabIndex = 5;
            // 
            // submitted
            // 
            this.submitted.AutoSize = true;
            this.submitted.Location = new System.Drawing.Point(12, 401);
            this.submitted.Name = "submitted";
            this.submitted.Size = new System.Drawing.Size(0, 13);
            this.submitted.TabIndex = 6;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 423);
            this.Controls.Add(this.submitted);
            this.Controls.Add(this.statusLbl);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "wt2livescore by TORSAREL";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox updateTxt;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label instructions1;
        private System.Windows.Forms.TextBox stateTxt;
        private System.Windows.Forms.TextBox cqTxt;
        private System.Windows.Forms.TextBox ituTxt;
        private System.Windows.Forms.TextBox dxccTxt;
        private System.Windows.Forms.TextBox callsignTxt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox clubTxt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox overlayCatTxt;
        private System.Windows.Forms.TextBox powerCatTxt;
        private System.Windows.Forms.TextBox modeCatTxt;
        private System.Windows.Forms.TextBox mainCatTxt;
        private System.Windows.Forms.TextBox scoreTxt;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox contestTxt;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.RichTextBox summaryText;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label statusLbl;
        private System.Windows.Forms.ComboBox bandCat;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox currentXML;
        private System.Windows.Forms.Label submitted;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.WebBrowser serverResponse;
    }
}
