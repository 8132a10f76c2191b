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
            // frmScratchToScratch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 248);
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
    }
}
