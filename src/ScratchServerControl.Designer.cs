namespace scratchconnector
{
    partial class ScratchServerControl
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
            this.lblserverport = new System.Windows.Forms.Label();
            this.txtserverport = new System.Windows.Forms.TextBox();
            this.lstscratchservershowmessage = new System.Windows.Forms.ListBox();
            this.cmdscratchserverstart = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblserverport
            // 
            this.lblserverport.AutoSize = true;
            this.lblserverport.Location = new System.Drawing.Point(0, 10);
            this.lblserverport.Name = "lblserverport";
            this.lblserverport.Size = new System.Drawing.Size(29, 13);
            this.lblserverport.TabIndex = 7;
            this.lblserverport.Text = "Port:";
            // 
            // txtserverport
            // 
            this.txtserverport.Location = new System.Drawing.Point(35, 7);
            this.txtserverport.Name = "txtserverport";
            this.txtserverport.Size = new System.Drawing.Size(47, 20);
            this.txtserverport.TabIndex = 6;
            // 
            // lstscratchservershowmessage
            // 
            this.lstscratchservershowmessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstscratchservershowmessage.FormattingEnabled = true;
            this.lstscratchservershowmessage.Location = new System.Drawing.Point(3, 35);
            this.lstscratchservershowmessage.Name = "lstscratchservershowmessage";
            this.lstscratchservershowmessage.Size = new System.Drawing.Size(267, 212);
            this.lstscratchservershowmessage.TabIndex = 5;
            // 
            // cmdscratchserverstart
            // 
            this.cmdscratchserverstart.Location = new System.Drawing.Point(195, 5);
            this.cmdscratchserverstart.Name = "cmdscratchserverstart";
            this.cmdscratchserverstart.Size = new System.Drawing.Size(75, 23);
            this.cmdscratchserverstart.TabIndex = 4;
            this.cmdscratchserverstart.Text = "Start Server";
            this.cmdscratchserverstart.UseVisualStyleBackColor = true;
            this.cmdscratchserverstart.Click += new System.EventHandler(this.cmdscratchserverstart_Click);
            // 
            // ScratchServerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblserverport);
            this.Controls.Add(this.txtserverport);
            this.Controls.Add(this.lstscratchservershowmessage);
            this.Controls.Add(this.cmdscratchserverstart);
            this.Name = "ScratchServerControl";
            this.Size = new System.Drawing.Size(282, 254);
            this.Load += new System.EventHandler(this.ScratchServerControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblserverport;
        private System.Windows.Forms.TextBox txtserverport;
        private System.Windows.Forms.ListBox lstscratchservershowmessage;
        private System.Windows.Forms.Button cmdscratchserverstart;
    }
}
