using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Net.Sockets;

namespace scratchconnector
{ 
    public class ScratchConnectionControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button cmdstartscratch;
        private System.Windows.Forms.Button cmdconnectscratch;
        private System.Windows.Forms.TextBox txtscratchaddress;
        private System.Windows.Forms.Label lblmessage;
        private System.Windows.Forms.Label lblmessagereceived;
        private System.Windows.Forms.CheckBox chkscratchconnected;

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
            this.cmdstartscratch = new System.Windows.Forms.Button();
            this.cmdconnectscratch = new System.Windows.Forms.Button();
            this.txtscratchaddress = new System.Windows.Forms.TextBox();
            this.lblmessage = new System.Windows.Forms.Label();
            this.lblmessagereceived = new System.Windows.Forms.Label();
            this.chkscratchconnected = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cmdstartscratch
            // 
            this.cmdstartscratch.Location = new System.Drawing.Point(180, 20);
            this.cmdstartscratch.Name = "cmdstartscratch";
            this.cmdstartscratch.Size = new System.Drawing.Size(100, 23);
            this.cmdstartscratch.TabIndex = 22;
            this.cmdstartscratch.Text = "Start Scratch";
            this.cmdstartscratch.UseVisualStyleBackColor = true;
            this.cmdstartscratch.Click += new System.EventHandler(this.cmdstartscratch_Click);
            // 
            // cmdconnectscratch
            // 
            this.cmdconnectscratch.Location = new System.Drawing.Point(1, 20);
            this.cmdconnectscratch.Name = "cmdconnectscratch";
            this.cmdconnectscratch.Size = new System.Drawing.Size(174, 23);
            this.cmdconnectscratch.TabIndex = 19;
            this.cmdconnectscratch.Text = "Connect to Scratch";
            this.cmdconnectscratch.UseVisualStyleBackColor = true;
            this.cmdconnectscratch.Click += new System.EventHandler(this.cmdconnectscratch_Click);
            // 
            // txtscratchaddress
            // 
            this.txtscratchaddress.Location = new System.Drawing.Point(1, 48);
            this.txtscratchaddress.Name = "txtscratchaddress";
            this.txtscratchaddress.Size = new System.Drawing.Size(282, 20);
            this.txtscratchaddress.TabIndex = 24;
            // 
            // lblmessage
            // 
            this.lblmessage.AutoSize = true;
            this.lblmessage.Location = new System.Drawing.Point(1, 72);
            this.lblmessage.Name = "lblmessage";
            this.lblmessage.Size = new System.Drawing.Size(59, 13);
            this.lblmessage.TabIndex = 25;
            this.lblmessage.Text = "lblmessage";
            // 
            // lblmessagereceived
            // 
            this.lblmessagereceived.AutoSize = true;
            this.lblmessagereceived.Location = new System.Drawing.Point(1, 88);
            this.lblmessagereceived.Name = "lblmessagereceived";
            this.lblmessagereceived.Size = new System.Drawing.Size(100, 13);
            this.lblmessagereceived.TabIndex = 26;
            this.lblmessagereceived.Text = "lblmessagereceived";
            // 
            // chkscratchconnected
            // 
            this.chkscratchconnected.AutoSize = true;
            this.chkscratchconnected.Enabled = false;
            this.chkscratchconnected.Location = new System.Drawing.Point(1, 0);
            this.chkscratchconnected.Name = "chkscratchconnected";
            this.chkscratchconnected.Size = new System.Drawing.Size(78, 17);
            this.chkscratchconnected.TabIndex = 27;
            this.chkscratchconnected.Text = "Connected";
            this.chkscratchconnected.UseVisualStyleBackColor = true;
            // 
            // ScratchConnectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkscratchconnected);
            this.Controls.Add(this.lblmessagereceived);
            this.Controls.Add(this.lblmessage);
            this.Controls.Add(this.txtscratchaddress);
            this.Controls.Add(this.cmdstartscratch);
            this.Controls.Add(this.cmdconnectscratch);
            this.Name = "ScratchConnectionControl";
            this.Size = new System.Drawing.Size(295, 116);
            this.Load += new System.EventHandler(this.ScratchConnectionControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ScratchConnectionControl()
        {
            InitializeComponent();
        }

        private void cmdconnectscratch_Click(object sender, EventArgs e)
        {
           string sserver = txtscratchaddress.Text;
           ScratchConnector.ScratchConnect(sserver);
        }

        private void cmdstartscratch_Click(object sender, EventArgs e)
        {
            ScratchConnector.ScratchSend("broadcast \"Scratch-StartClicked\"");
        }

        public void ShowMessage(string message)
        {
            this.BeginInvoke(new ShowMessageDelegate(ScratchShowMessageBeginInvoke), message);
        }

        private void ScratchShowMessageBeginInvoke(string cmessage)
        {
            lblmessage.Text = cmessage;
        }

        public void ShowMessageReceived(string message)
        {
            this.BeginInvoke(new ShowMessageDelegate(ScratchShowMessageReceivedBeginInvoke), message);
        }

        private void ScratchShowMessageReceivedBeginInvoke(string cmessage)
        {
            lblmessagereceived.Text = cmessage;
        }

        private void ScratchConnectionControl_Load(object sender, EventArgs e)
        {
            txtscratchaddress.Text = "127.0.0.1:42001";
            lblmessage.Text = "";
            lblmessagereceived.Text = "";
            ScratchConnector.ScratchConnectionStateChanged += new EventHandler(ConnectionChanged);
        }

        private void txtscratchtext_TextChanged(object sender, EventArgs e)
        {

        }

        private void ConnectionChanged(object sender, EventArgs e)
        {
            bool bchecked = false;
            Socket osocket = (Socket)sender;
            if (osocket == null)
            {
                bchecked = false;
            }
            else
            {
                bchecked = osocket.Connected;
            }
            // We can't access the checkbox directly because it was initially created on another thread. 
            this.BeginInvoke(new CheckBoxSetDelegate(frmConnectionChecked), bchecked);
        }
        private delegate void CheckBoxSetDelegate(bool bchecked);
        private void frmConnectionChecked(bool bchecked)
        {
            chkscratchconnected.Checked = bchecked;
        }
       
    }
}
