namespace scratchconnector
{
    partial class frmScratchServer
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
            this.scratchServerControl1 = new scratchconnector.ScratchServerControl();
            this.SuspendLayout();
            // 
            // scratchServerControl1
            // 
            this.scratchServerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scratchServerControl1.Location = new System.Drawing.Point(0, 0);
            this.scratchServerControl1.Name = "scratchServerControl1";
            this.scratchServerControl1.Size = new System.Drawing.Size(282, 254);
            this.scratchServerControl1.TabIndex = 0;
            // 
            // frmScratchServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 254);
            this.Controls.Add(this.scratchServerControl1);
            this.Name = "frmScratchServer";
            this.Text = "Scratch Server";
            this.ResumeLayout(false);

        }

        #endregion

        private ScratchServerControl scratchServerControl1;
    }
}
