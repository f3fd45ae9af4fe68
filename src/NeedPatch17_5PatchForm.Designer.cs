namespace UpdateForPS17_6 {
    partial class NeedPatch17_5PatchForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NeedPatch17_5PatchForm));
            this.btn_next = new System.Windows.Forms.Button();
            this.lbl_warning = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_next
            // 
            this.btn_next.Location = new System.Drawing.Point(316, 68);
            this.btn_next.Name = "btn_next";
            this.btn_next.Size = new System.Drawing.Size(75, 23);
            this.btn_next.TabIndex = 0;
            this.btn_next.Text = "&Next";
            this.btn_next.UseVisualStyleBackColor = true;
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // lbl_warning
            // 
            this.lbl_warning.Location = new System.Drawing.Point(20, 14);
            this.lbl_warning.Name = "lbl_warning";
            this.lbl_warning.Size = new System.Drawing.Size(406, 53);
            this.lbl_warning.TabIndex = 1;
            this.lbl_warning.Text = "Pinnacle Studio 17.5.0 patch is required to install this patch. Click Next to download and install 17.5.0. Then run this patch again.";
            // 
            // NeedPatch17_5PatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 103);
            this.Controls.Add(this.lbl_warning);
            this.Controls.Add(this.btn_next);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NeedPatch17_5PatchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pinnacle Studio 17.5 update is required";
            this.Load += new System.EventHandler(this.NeedPatch17_5PatchForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btn_next;
        private System.Windows.Forms.Label lbl_warning;
    }
}
