namespace StaticSaverNS
{
    partial class StaticSaver_Screen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaticSaver_Screen));
            this.SuspendLayout();
            // 
            // StaticSaver_Screen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(472, 459);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StaticSaver_Screen";
            this.ShowInTaskbar = false;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.StaticSaver_Screen_KeyPress);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.StaticSaver_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StaticSaver_Screen_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StaticSaver_MouseDown);
            this.ResumeLayout(false);
        }
    }
}
