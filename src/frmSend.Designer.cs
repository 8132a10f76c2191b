namespace scratchconnector
{
    partial class frmSend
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSend));
            this.cmdscratchsend = new System.Windows.Forms.Button();
            this.txtscratchtext = new System.Windows.Forms.TextBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radremote = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdscratchsend
            // 
            this.cmdscratchsend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdscratchsend.Location = new System.Drawing.Point(210, 245);
            this.cmdscratchsend.Name = "cmdscratchsend";
            this.cmdscratchsend.Size = new System.Drawing.Size(75, 23);
            this.cmdscratchsend.TabIndex = 23;
            this.cmdscratchsend.Text = "Send";
            this.cmdscratchsend.UseVisualStyleBackColor = true;
            this.cmdscratchsend.Click += new System.EventHandler(this.cmdscratchsend_Click);
            // 
            // txtscratchtext
            // 
            this.txtscratchtext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtscratchtext.Location = new System.Drawing.Point(5, 42);
            this.txtscratchtext.Multiline = true;
            this.txtscratchtext.Name = "txtscratchtext";
            this.txtscratchtext.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtscratchtext.Size = new System.Drawing.Size(280, 197);
            this.txtscratchtext.TabIndex = 22;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(13, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(62, 17);
            this.radioButton1.TabIndex = 24;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Scratch";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radremote);
            this.groupBox1.Controls.Add(this.cmdscratchsend);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.txtscratchtext);
            this.groupBox1.Location = new System.Drawing.Point(-1, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(291, 274);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Send";
            // 
            // radremote
            // 
            this.radremote.AutoSize = true;
            this.radremote.Location = new System.Drawing.Point(81, 19);
            this.radremote.Name = "radremote";
            this.radremote.Size = new System.Drawing.Size(62, 17);
            this.radremote.TabIndex = 25;
            this.radremote.Text = "Remote";
            this.radremote.UseVisualStyleBackColor = true;
            // 
            // frmSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 281);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSend";
            this.Text = "Send";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button cmdscratchsend;
        private System.Windows.Forms.TextBox txtscratchtext;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radremote;
    }
}
