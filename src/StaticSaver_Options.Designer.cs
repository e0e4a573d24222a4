namespace StaticSaverNS
{
    partial class StaticSaver_Options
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaticSaver_Options));
            this.btnOK = new System.Windows.Forms.Button();
            this.picStatic = new System.Windows.Forms.PictureBox();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trackFramerate = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.trackGranularity = new System.Windows.Forms.TrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.trackFramebuffer = new System.Windows.Forms.TrackBar();
            this.label6 = new System.Windows.Forms.Label();
            this.trackPixelRepaint = new System.Windows.Forms.TrackBar();
            this.btnSetPassword = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picStatic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackFramerate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackGranularity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackFramebuffer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackPixelRepaint)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(360, 230);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(74, 27);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // picStatic
            // 
            this.picStatic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picStatic.Location = new System.Drawing.Point(4, 17);
            this.picStatic.Name = "picStatic";
            this.picStatic.Size = new System.Drawing.Size(240, 240);
            this.picStatic.TabIndex = 1;
            this.picStatic.TabStop = false;
            this.picStatic.Paint += new System.Windows.Forms.PaintEventHandler(this.picStatic_Paint);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Enabled = true;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(254, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "StaticSaver v1.0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(254, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(186, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Written by Jordan Example";
            // 
            // trackFramerate
            // 
            this.trackFramerate.LargeChange = 10;
            this.trackFramerate.Location = new System.Drawing.Point(333, 68);
            this.trackFramerate.Maximum = 120;
            this.trackFramerate.Minimum = 10;
            this.trackFramerate.Name = "trackFramerate";
            this.trackFramerate.Size = new System.Drawing.Size(105, 45);
            this.trackFramerate.TabIndex = 0;
            this.trackFramerate.TickFrequency = 10;
            this.trackFramerate.Value = 30;
            this.trackFramerate.Scroll += new System.EventHandler(this.trackFramerate_Scroll);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(254, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Framerate";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(254, 145);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 16);
            this.label4.TabIndex = 7;
            this.label4.Text = "Frame Buffer";
            // 
            // trackGranularity
            // 
            this.trackGranularity.LargeChange = 3;
            this.trackGranularity.Location = new System.Drawing.Point(333, 105);
            this.trackGranularity.Maximum = 31;
            this.trackGranularity.Minimum = 1;
            this.trackGranularity.Name = "trackGranularity";
            this.trackGranularity.Size = new System.Drawing.Size(105, 45);
            this.trackGranularity.TabIndex = 1;
            this.trackGranularity.TickFrequency = 3;
            this.trackGranularity.Value = 3;
            this.trackGranularity.Scroll += new System.EventHandler(this.trackGranularity_Scroll);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(254, 184);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "Pixel Repaint";
            // 
            // trackFramebuffer
            // 
            this.trackFramebuffer.LargeChange = 10;
            this.trackFramebuffer.Location = new System.Drawing.Point(333, 142);
            this.trackFramebuffer.Maximum = 32;
            this.trackFramebuffer.Minimum = 5;
            this.trackFramebuffer.Name = "trackFramebuffer";
            this.trackFramebuffer.Size = new System.Drawing.Size(105, 45);
            this.trackFramebuffer.TabIndex = 2;
            this.trackFramebuffer.TickFrequency = 3;
            this.trackFramebuffer.Value = 15;
            this.trackFramebuffer.Scroll += new System.EventHandler(this.trackFramebuffer_Scroll);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(254, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 16);
            this.label6.TabIndex = 11;
            this.label6.Text = "Granularity";
            // 
            // trackPixelRepaint
            // 
            this.trackPixelRepaint.LargeChange = 1000;
            this.trackPixelRepaint.Location = new System.Drawing.Point(333, 179);
            this.trackPixelRepaint.Maximum = 10000;
            this.trackPixelRepaint.Name = "trackPixelRepaint";
            this.trackPixelRepaint.Size = new System.Drawing.Size(105, 45);
            this.trackPixelRepaint.TabIndex = 3;
            this.trackPixelRepaint.TickFrequency = 1000;
            this.trackPixelRepaint.Value = 1000;
            this.trackPixelRepaint.Scroll += new System.EventHandler(this.trackPixelRepaint_Scroll);
            // 
            // btnSetPassword
            // 
            this.btnSetPassword.Location = new System.Drawing.Point(257, 230);
            this.btnSetPassword.Name = "btnSetPassword";
            this.btnSetPassword.Size = new System.Drawing.Size(97, 27);
            this.btnSetPassword.TabIndex = 12;
            this.btnSetPassword.Text = "Set Password";
            this.btnSetPassword.UseVisualStyleBackColor = true;
            this.btnSetPassword.Click += new System.EventHandler(this.btnSetPassword_Click);
            // 
            // StaticSaver_Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 264);
            this.ControlBox = false;
            this.Controls.Add(this.btnSetPassword);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.trackPixelRepaint);
            this.Controls.Add(this.trackFramebuffer);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.trackGranularity);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.trackFramerate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picStatic);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StaticSaver_Options";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "StaticSaver Options";
            this.Load += new System.EventHandler(this.StaticSaver_Options_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picStatic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackFramerate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackGranularity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackFramebuffer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackPixelRepaint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.PictureBox picStatic;
        private System.Windows.Forms.Timer timerUpdate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TrackBar trackFramerate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar trackGranularity;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar trackFramebuffer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TrackBar trackPixelRepaint;
        private System.Windows.Forms.Button btnSetPassword;
    }
}
