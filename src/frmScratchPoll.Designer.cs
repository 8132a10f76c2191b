namespace scratchconnector
{
    partial class frmScratchPoll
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lstscratchmessage = new System.Windows.Forms.ListBox();
            this.lblusername = new System.Windows.Forms.Label();
            this.txtusername = new System.Windows.Forms.TextBox();
            this.cmdstartscratch = new System.Windows.Forms.Button();
            this.cmdscratchsend = new System.Windows.Forms.Button();
            this.txtscratchtext = new System.Windows.Forms.TextBox();
            this.cmdconnectscratch = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtserverlog = new System.Windows.Forms.TextBox();
            this.cmdserverconnect = new System.Windows.Forms.Button();
            this.txtserver = new System.Windows.Forms.TextBox();
            this.txtserverport = new System.Windows.Forms.TextBox();
            this.cmdserverstart = new System.Windows.Forms.Button();
            this.lblshowmessage = new System.Windows.Forms.Label();
            this.lstservermessage = new System.Windows.Forms.ListBox();
            this.lstclientmessage = new System.Windows.Forms.ListBox();
            this.cmdclientconnect = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(408, 358);
            this.tabControl1.TabIndex = 12;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lstscratchmessage);
            this.tabPage1.Controls.Add(this.lblusername);
            this.tabPage1.Controls.Add(this.txtusername);
            this.tabPage1.Controls.Add(this.cmdstartscratch);
            this.tabPage1.Controls.Add(this.cmdscratchsend);
            this.tabPage1.Controls.Add(this.txtscratchtext);
            this.tabPage1.Controls.Add(this.cmdconnectscratch);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(400, 332);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // lstscratchmessage
            // 
            this.lstscratchmessage.FormattingEnabled = true;
            this.lstscratchmessage.Location = new System.Drawing.Point(23, 191);
            this.lstscratchmessage.Name = "lstscratchmessage";
            this.lstscratchmessage.Size = new System.Drawing.Size(282, 95);
            this.lstscratchmessage.TabIndex = 18;
            // 
            // lblusername
            // 
            this.lblusername.AutoSize = true;
            this.lblusername.Location = new System.Drawing.Point(20, 11);
            this.lblusername.Name = "lblusername";
            this.lblusername.Size = new System.Drawing.Size(60, 13);
            this.lblusername.TabIndex = 17;
            this.lblusername.Text = "User Name";
            // 
            // txtusername
            // 
            this.txtusername.Location = new System.Drawing.Point(113, 8);
            this.txtusername.Name = "txtusername";
            this.txtusername.Size = new System.Drawing.Size(155, 20);
            this.txtusername.TabIndex = 16;
            // 
            // cmdstartscratch
            // 
            this.cmdstartscratch.Location = new System.Drawing.Point(193, 37);
            this.cmdstartscratch.Name = "cmdstartscratch";
            this.cmdstartscratch.Size = new System.Drawing.Size(75, 23);
            this.cmdstartscratch.TabIndex = 15;
            this.cmdstartscratch.Text = "Start Scratch";
            this.cmdstartscratch.UseVisualStyleBackColor = true;
            this.cmdstartscratch.Click += new System.EventHandler(this.cmdstartscratch_Click);
            // 
            // cmdscratchsend
            // 
            this.cmdscratchsend.Location = new System.Drawing.Point(319, 68);
            this.cmdscratchsend.Name = "cmdscratchsend";
            this.cmdscratchsend.Size = new System.Drawing.Size(75, 23);
            this.cmdscratchsend.TabIndex = 14;
            this.cmdscratchsend.Text = "Send";
            this.cmdscratchsend.UseVisualStyleBackColor = true;
            this.cmdscratchsend.Click += new System.EventHandler(this.cmdscratchsend_Click);
            // 
            // txtscratchtext
            // 
            this.txtscratchtext.Location = new System.Drawing.Point(23, 68);
            this.txtscratchtext.Multiline = true;
            this.txtscratchtext.Name = "txtscratchtext";
            this.txtscratchtext.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtscratchtext.Size = new System.Drawing.Size(282, 105);
            this.txtscratchtext.TabIndex = 13;
            // 
            // cmdconnectscratch
            // 
            this.cmdconnectscratch.Location = new System.Drawing.Point(23, 37);
            this.cmdconnectscratch.Name = "cmdconnectscratch";
            this.cmdconnectscratch.Size = new System.Drawing.Size(149, 23);
            this.cmdconnectscratch.TabIndex = 12;
            this.cmdconnectscratch.Text = "Connect to Scratch";
            this.cmdconnectscratch.UseVisualStyleBackColor = true;
            this.cmdconnectscratch.Click += new System.EventHandler(this.cmdconnectscratch_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtserverlog);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(400, 332);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtserverlog
            // 
            this.txtserverlog.Location = new System.Drawing.Point(59, 73);
            this.txtserverlog.Multiline = true;
            this.txtserverlog.Name = "txtserverlog";
            this.txtserverlog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtserverlog.Size = new System.Drawing.Size(282, 187);
            this.txtserverlog.TabIndex = 10;
            // 
            // cmdserverconnect
            // 
            this.cmdserverconnect.Location = new System.Drawing.Point(675, 3);
            this.cmdserverconnect.Name = "cmdserverconnect";
            this.cmdserverconnect.Size = new System.Drawing.Size(119, 23);
            this.cmdserverconnect.TabIndex = 13;
            this.cmdserverconnect.Text = "Connect to Server";
            this.cmdserverconnect.UseVisualStyleBackColor = true;
            this.cmdserverconnect.Click += new System.EventHandler(this.cmdserverconnect_Click);
            // 
            // txtserver
            // 
            this.txtserver.Location = new System.Drawing.Point(472, 50);
            this.txtserver.Name = "txtserver";
            this.txtserver.Size = new System.Drawing.Size(199, 20);
            this.txtserver.TabIndex = 14;
            this.txtserver.TextChanged += new System.EventHandler(this.txtserver_TextChanged);
            // 
            // txtserverport
            // 
            this.txtserverport.Location = new System.Drawing.Point(475, 198);
            this.txtserverport.Name = "txtserverport";
            this.txtserverport.Size = new System.Drawing.Size(100, 20);
            this.txtserverport.TabIndex = 15;
            // 
            // cmdserverstart
            // 
            this.cmdserverstart.Location = new System.Drawing.Point(581, 196);
            this.cmdserverstart.Name = "cmdserverstart";
            this.cmdserverstart.Size = new System.Drawing.Size(75, 23);
            this.cmdserverstart.TabIndex = 16;
            this.cmdserverstart.Text = "Start Server";
            this.cmdserverstart.UseVisualStyleBackColor = true;
            this.cmdserverstart.Click += new System.EventHandler(this.cmdserverstart_Click);
            // 
            // lblshowmessage
            // 
            this.lblshowmessage.AutoSize = true;
            this.lblshowmessage.Location = new System.Drawing.Point(472, 13);
            this.lblshowmessage.Name = "lblshowmessage";
            this.lblshowmessage.Size = new System.Drawing.Size(84, 13);
            this.lblshowmessage.TabIndex = 17;
            this.lblshowmessage.Text = "lblshowmessage";
            // 
            // lstservermessage
            // 
            this.lstservermessage.FormattingEnabled = true;
            this.lstservermessage.Location = new System.Drawing.Point(472, 224);
            this.lstservermessage.Name = "lstservermessage";
            this.lstservermessage.Size = new System.Drawing.Size(308, 147);
            this.lstservermessage.TabIndex = 18;
            // 
            // lstclientmessage
            // 
            this.lstclientmessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstclientmessage.FormattingEnabled = true;
            this.lstclientmessage.Location = new System.Drawing.Point(472, 77);
            this.lstclientmessage.Name = "lstclientmessage";
            this.lstclientmessage.Size = new System.Drawing.Size(322, 95);
            this.lstclientmessage.TabIndex = 19;
            this.lstclientmessage.SelectedIndexChanged += new System.EventHandler(this.lstclientmessage_SelectedIndexChanged);
            // 
            // cmdclientconnect
            // 
            this.cmdclientconnect.Location = new System.Drawing.Point(697, 50);
            this.cmdclientconnect.Name = "cmdclientconnect";
            this.cmdclientconnect.Size = new System.Drawing.Size(75, 23);
            this.cmdclientconnect.TabIndex = 20;
            this.cmdclientconnect.Text = "Start Client";
            this.cmdclientconnect.UseVisualStyleBackColor = true;
            this.cmdclientconnect.Click += new System.EventHandler(this.cmdclientconnect_Click);
            // 
            // frmScratchPoll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 438);
            this.Controls.Add(this.cmdclientconnect);
            this.Controls.Add(this.lstclientmessage);
            this.Controls.Add(this.lstservermessage);
            this.Controls.Add(this.lblshowmessage);
            this.Controls.Add(this.cmdserverstart);
            this.Controls.Add(this.txtserverport);
            this.Controls.Add(this.txtserver);
            this.Controls.Add(this.cmdserverconnect);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmScratchPoll";
            this.Text = "frmScratchPoll";
            this.Load += new System.EventHandler(this.frmScratchPoll_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label lblusername;
        private System.Windows.Forms.TextBox txtusername;
        private System.Windows.Forms.Button cmdstartscratch;
        private System.Windows.Forms.Button cmdscratchsend;
        private System.Windows.Forms.TextBox txtscratchtext;
        private System.Windows.Forms.Button cmdconnectscratch;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtserverlog;
        private System.Windows.Forms.Button cmdserverconnect;
        private System.Windows.Forms.TextBox txtserver;
        private System.Windows.Forms.TextBox txtserverport;
        private System.Windows.Forms.Button cmdserverstart;
        private System.Windows.Forms.Label lblshowmessage;
        private System.Windows.Forms.ListBox lstservermessage;
        private System.Windows.Forms.ListBox lstclientmessage;
        private System.Windows.Forms.Button cmdclientconnect;
        private System.Windows.Forms.ListBox lstscratchmessage;
    }
}
