namespace WetterstationCOM
{
    partial class FormHilfe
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHilfe));
            this.rtb_help_text = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rtb_help_text
            // 
            resources.ApplyResources(this.rtb_help_text, "rtb_help_text");
            this.rtb_help_text.BackColor = System.Drawing.Color.White;
            this.rtb_help_text.Name = "rtb_help_text";
            this.rtb_help_text.ReadOnly = true;
            this.rtb_help_text.TabStop = false;
            // 
            // FormHilfe
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtb_help_text);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormHilfe";
            this.Load += new System.EventHandler(this.FormHilfe_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox rtb_help_text;
    }
}
