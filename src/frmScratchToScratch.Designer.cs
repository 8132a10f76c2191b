namespace scratchconnector
{
    partial class frmScratchToScratch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScratchToScratch));
            this.scratchConnectionControl1 = new scratchconnector.ScratchConnectionControl();
            this.clientConnectControl1 = new scratchconnector.RemoteConnectControl();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdsend = new System.Windows.Forms.Button();
            this.lnksytalorscratch = new System.Windows.Forms.LinkLabel();
            this.cmdscratchserver = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.lstudpmessage = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // scratchConnectionControl1
            // 
            this.scratchConnectionControl1.Location = new System.Drawing.Point(12, 61);
            this.scratchConnectionControl1.Name = "scratchConnectionControl1";
            this.scratchConnectionControl1.Size = new System.Drawing.Size(312, 137);
            this.scratchConnectionControl1.TabIndex = 0;
            this.scratchConnectionControl1.Load += new System.EventHandler(this.scratchConnectionControl1_Load);
            // 
            // clientConnectControl1
            // 
            this.clientConnectControl1.Location = new System.Drawing.Point(330, 61);
            this.clientConnectControl1.Name = "clientConnectControl1";
            this.clientConnectControl1.Size = new System.Drawing.Size(308, 127);
            this.clientConnectControl1.TabIndex = 1;
            this.clientConnectControl1.Load += new System.EventHandler(this.clientConnectControl1_Load);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "lbldetails";
            // 
            // cmdsend
            // 
            this.cmdsend.Location = new System.Drawing.Point(13, 204);
            this.cmdsend.Name = "cmdsend";
            this.cmdsend.Size = new System.Drawing.Size(75, 23);
            this.cmdsend.TabIndex = 7;
            this.cmdsend.Text = "Send";
            this.cmdsend.UseVisualStyleBackColor = true;
            this.cmdsend.Click += new System.EventHandler(this.cmdsend_Click);
            // 
            // lnksytalorscratch
            // 
            this.lnksytalorscratch.AutoSize = true;
            this.lnksytalorscratch.Location = new System.Drawing.Point(503, 209);
            this.lnksytalorscratch.Name = "lnksytalorscratch";
            this.lnksytalorscratch.Size = new System.Drawing.Size(135, 13);
            this.lnksytalorscratch.TabIndex = 8;
            this.lnksytalorscratch.TabStop = true;
            this.lnksytalorscratch.Text = "www.sytalor.com/scratch";
            this.lnksytalorscratch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnksytalorscratch_LinkClicked);
            // 
            // cmdscratchserver
            // 
            this.cmdscratchserver.Location = new System.Drawing.Point(94, 204);
            this.cmdscratchserver.Name = "cmdscratchserver";
            this.cmdscratchserver.Size = new System.Drawing.Size(100, 23);
            this.cmdscratchserver.TabIndex = 4;
            this.cmdscratchserver.Text = "Scratch Server";
            this.cmdscratchserver.UseVisualStyleBackColor = true;
            this.cmdscratchserver.Click += new System.EventHandler(this.cmdscratchserver_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(200, 204);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(85, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "UDP Listen";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(291, 204);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(95, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "UDP Broadcast";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lstudpmessage
            // 
            this.lstudpmessage.FormattingEnabled = true;
            this.lstudpmessage.Location = new System.Drawing.Point(13, 233);
            this.lstudpmessage.Name = "lstudpmessage";
            this.lstudpmessage.Size = new System.Drawing.Size(625, 95);
            this.lstudpmessage.TabIndex = 2;
            // 
            // frmScratchToScratch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 340);
            this.Controls.Add(this.lstudpmessage);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmdscratchserver);
            this.Controls.Add(this.lnksytalorscratch);
            this.Controls.Add(this.cmdsend);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.clientConnectControl1);
            this.Controls.Add(this.scratchConnectionControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmScratchToScratch";
            this.Text = "Scratch To Scratch";
            this.Load += new System.EventHandler(this.frmScratchToScratch_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ScratchConnectionControl scratchConnectionControl1;
        private RemoteConnectControl clientConnectControl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdsend;
        private System.Windows.Forms.LinkLabel lnksytalorscratch;
        private System.Windows.Forms.Button cmdscratchserver;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ListBox lstudpmessage;
    }
}
