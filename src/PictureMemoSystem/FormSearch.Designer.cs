namespace PictureMemoSystem001
{
    partial class FormSearch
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
            this.labelRootFolder = new System.Windows.Forms.Label();
            this.textBoxDays = new System.Windows.Forms.TextBox();
            this.labelDays = new System.Windows.Forms.Label();
            this.buttonFind = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelRootFolder
            // 
            this.labelRootFolder.AutoSize = true;
            this.labelRootFolder.Location = new System.Drawing.Point(12, 9);
            this.labelRootFolder.Name = "labelRootFolder";
            this.labelRootFolder.TabIndex = 0;
            // 
            // textBoxDays
            // 
            this.textBoxDays.Location = new System.Drawing.Point(12, 32);
            this.textBoxDays.Name = "textBoxDays";
            this.textBoxDays.Size = new System.Drawing.Size(60, 19);
            this.textBoxDays.TabIndex = 1;
            this.textBoxDays.Text = "1";
            // 
            // labelDays
            // 
            this.labelDays.AutoSize = true;
            this.labelDays.Location = new System.Drawing.Point(78, 35);
            this.labelDays.Name = "labelDays";
            this.labelDays.TabIndex = 2;
            this.labelDays.Text = "days ago";
            // 
            // buttonFind
            // 
            this.buttonFind.Location = new System.Drawing.Point(150, 30);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(75, 23);
            this.buttonFind.TabIndex = 3;
            this.buttonFind.Text = "find";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // FormSearch
            // 
            this.AcceptButton = this.buttonFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 64);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.labelDays);
            this.Controls.Add(this.textBoxDays);
            this.Controls.Add(this.labelRootFolder);
            this.Name = "FormSearch";
            this.Text = "find days ago";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelRootFolder;
        private System.Windows.Forms.TextBox textBoxDays;
        private System.Windows.Forms.Label labelDays;
        private System.Windows.Forms.Button buttonFind;
    }
}
