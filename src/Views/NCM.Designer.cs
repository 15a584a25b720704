namespace AtualizaProdutos.Views
{
    partial class NCM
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.listNcm = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listNcm
            // 
            this.listNcm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listNcm.HorizontalScrollbar = true;
            this.listNcm.Location = new System.Drawing.Point(0, 0);
            this.listNcm.Name = "listNcm";
            this.listNcm.Size = new System.Drawing.Size(584, 261);
            this.listNcm.TabIndex = 0;
            // 
            // NCM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 261);
            this.Controls.Add(this.listNcm);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NCM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NCMs com erro";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ListBox listNcm;
    }
}
