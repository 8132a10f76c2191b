namespace scratchconnector
{
    partial class RemoteConnectControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdclientconnect = new System.Windows.Forms.Button();
            this.txtclienturl = new System.Windows.Forms.TextBox();
            this.cmdstartclient = new System.Windows.Forms.Button();
            this.lblremoteshowmessage = new System.Windows.Forms.Label();
            this.lblremoteshowmessagereceived = new System.Windows.Forms.Label();
            this.chkremoteconnected = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cmdclientconnect
            // 
            this.cmdclientconnect.Location = new System.Drawing.Point(1, 20);
            this.cmdclientconnect.Name = "cmdclientconnect";
            this.cmdclientconnect.Size = new System.Drawing.Size(194, 23);
            this.cmdclientconnect.TabIndex = 23;
            this.cmdclientconnect.Text = "Connect to Remote";
            this.cmdclientconnect.UseVisualStyleBackColor = true;
            this.cmdclientconnect.Click += new System.EventHandler(this.cmdclientconnect_Click);
            // 
            // txtclienturl
            // 
            this.txtclienturl.Location = new System.Drawing.Point(1, 48);
            this.txtclienturl.Name = "txtclienturl";
            this.txtclienturl.Size = new System.Drawing.Size(300, 20);
            this.txtclienturl.TabIndex = 21;
            // 
            // cmdstartclient
            // 
            this.cmdstartclient.Location = new System.Drawing.Point(202, 20);
            this.cmdstartclient.Name = "cmdstartclient";
            this.cmdstartclient.Size = new System.Drawing.Size(100, 23);
            this.cmdstartclient.TabIndex = 24;
            this.cmdstartclient.Text = "Start Scratch";
            this.cmdstartclient.UseVisualStyleBackColor = true;
            this.cmdstartclient.Click += new System.EventHandler(this.cmdstartclient_Click);
            // 
            // lblremoteshowmessage
            // 
            this.lblremoteshowmessage.AutoSize = true;
            this.lblremoteshowmessage.Location = new System.Drawing.Point(1, 72);
            this.lblremoteshowmessage.Name = "lblremoteshowmessage";
            this.lblremoteshowmessage.Size = new System.Drawing.Size(116, 13);
            this.lblremoteshowmessage.TabIndex = 25;
            this.lblremoteshowmessage.Text = "lblremoteshowmessage";
            // 
            // lblremoteshowmessagereceived
            // 
            this.lblremoteshowmessagereceived.AutoSize = true;
            this.lblremoteshowmessagereceived.Location = new System.Drawing.Point(1, 88);
            this.lblremoteshowmessagereceived.Name = "lblremoteshowmessagereceived";
            this.lblremoteshowmessagereceived.Size = new System.Drawing.Size(157, 13);
            this.lblremoteshowmessagereceived.TabIndex = 26;
            this.lblremoteshowmessagereceived.Text = "lblremoteshowmessagereceived";
            // 
            // chkremoteconnected
            // 
            this.chkremoteconnected.AutoSize = true;
            this.chkremoteconnected.Enabled = false;
            this.chkremoteconnected.Location = new System.Drawing.Point(1, 0);
            this.chkremoteconnected.Name = "chkremoteconnected";
            this.chkremoteconnected.Size = new System.Drawing.Size(78, 17);
            this.chkremoteconnected.TabIndex = 27;
            this.chkremoteconnected.Text = "Connected";
            this.chkremoteconnected.UseVisualStyleBackColor = true;
            // 
            // RemoteConnectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkremoteconnected);
            this.Controls.Add(this.lblremoteshowmessagereceived);
            this.Controls.Add(this.lblremoteshowmessage);
            this.Controls.Add(this.cmdstartclient);
            this.Controls.Add(this.cmdclientconnect);
            this.Controls.Add(this.txtclienturl);
            this.Name = "RemoteConnectControl";
            this.Size = new System.Drawing.Size(313, 116);
            this.Load += new System.EventHandler(this.RemoteConnectControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdclientconnect;
        private System.Windows.Forms.TextBox txtclienturl;
        private System.Windows.Forms.Button cmdstartclient;
        private System.Windows.Forms.Label lblremoteshowmessage;
        private System.Windows.Forms.Label lblremoteshowmessagereceived;
        private System.Windows.Forms.CheckBox chkremoteconnected;
    }
}
