namespace PictureMemoSystem001
{
    partial class FormCaptureAndPaste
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.panelTools = new System.Windows.Forms.Panel();
            this.buttonCapture = new System.Windows.Forms.Button();
            this.buttonPaste = new System.Windows.Forms.Button();
            this.checkBoxIgnore = new System.Windows.Forms.CheckBox();
            this.panelIgnoreColor = new System.Windows.Forms.Panel();
            this.trackBarOpacity = new System.Windows.Forms.TrackBar();
            this.labelOpacity = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTools
            // 
            this.panelTools.Controls.Add(this.buttonCapture);
            this.panelTools.Controls.Add(this.buttonPaste);
            this.panelTools.Controls.Add(this.checkBoxIgnore);
            this.panelTools.Controls.Add(this.panelIgnoreColor);
            this.panelTools.Controls.Add(this.trackBarOpacity);
            this.panelTools.Controls.Add(this.labelOpacity);
            this.panelTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTools.Name = "panelTools";
            this.panelTools.Size = new System.Drawing.Size(400, 48);
            this.panelTools.TabIndex = 0;
            // 
            // buttonCapture
            // 
            this.buttonCapture.Location = new System.Drawing.Point(3, 3);
            this.buttonCapture.Name = "buttonCapture";
            this.buttonCapture.Size = new System.Drawing.Size(60, 23);
            this.buttonCapture.TabIndex = 0;
            this.buttonCapture.Text = "capture";
            this.buttonCapture.UseVisualStyleBackColor = true;
            this.buttonCapture.Click += new System.EventHandler(this.buttonCapture_Click);
            // 
            // buttonPaste
            // 
            this.buttonPaste.Location = new System.Drawing.Point(69, 3);
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Size = new System.Drawing.Size(60, 23);
            this.buttonPaste.TabIndex = 1;
            this.buttonPaste.Text = "paste";
            this.buttonPaste.UseVisualStyleBackColor = true;
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // checkBoxIgnore
            // 
            this.checkBoxIgnore.AutoSize = true;
            this.checkBoxIgnore.Location = new System.Drawing.Point(135, 7);
            this.checkBoxIgnore.Name = "checkBoxIgnore";
            this.checkBoxIgnore.TabIndex = 2;
            this.checkBoxIgnore.Text = "ignore";
            this.checkBoxIgnore.UseVisualStyleBackColor = true;
            // 
            // panelIgnoreColor
            // 
            this.panelIgnoreColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIgnoreColor.Location = new System.Drawing.Point(200, 6);
            this.panelIgnoreColor.Name = "panelIgnoreColor";
            this.panelIgnoreColor.Size = new System.Drawing.Size(18, 18);
            this.panelIgnoreColor.TabIndex = 3;
            // 
            // trackBarOpacity
            // 
            this.trackBarOpacity.Location = new System.Drawing.Point(224, 0);
            this.trackBarOpacity.Maximum = 100;
            this.trackBarOpacity.Minimum = 10;
            this.trackBarOpacity.Name = "trackBarOpacity";
            this.trackBarOpacity.Size = new System.Drawing.Size(140, 45);
            this.trackBarOpacity.TabIndex = 4;
            this.trackBarOpacity.TickFrequency = 10;
            this.trackBarOpacity.Value = 100;
            this.trackBarOpacity.ValueChanged += new System.EventHandler(this.trackBarOpacity_ValueChanged);
            // 
            // labelOpacity
            // 
            this.labelOpacity.AutoSize = true;
            this.labelOpacity.Location = new System.Drawing.Point(366, 9);
            this.labelOpacity.Name = "labelOpacity";
            this.labelOpacity.TabIndex = 5;
            this.labelOpacity.Text = "100";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            // 
            // FormCaptureAndPaste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panelTools);
            this.Name = "FormCaptureAndPaste";
            this.Text = "captureAndPaste";
            this.TopMost = true;
            this.panelTools.ResumeLayout(false);
            this.panelTools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTools;
        private System.Windows.Forms.Button buttonCapture;
        private System.Windows.Forms.Button buttonPaste;
        private System.Windows.Forms.CheckBox checkBoxIgnore;
        private System.Windows.Forms.Panel panelIgnoreColor;
        private System.Windows.Forms.TrackBar trackBarOpacity;
        private System.Windows.Forms.Label labelOpacity;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
