namespace FUToCloudApp
{
    partial class FormConfigPasta
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FolderBrowserDialog ProcuraPasta;
        private System.Windows.Forms.TextBox TxtCaminhoPasta;
        private System.Windows.Forms.Button BtnProcurar;
        private System.Windows.Forms.Button AplicarPasta;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigPasta));
            this.ProcuraPasta = new System.Windows.Forms.FolderBrowserDialog();
            this.TxtCaminhoPasta = new System.Windows.Forms.TextBox();
            this.BtnProcurar = new System.Windows.Forms.Button();
            this.AplicarPasta = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ProcuraPasta
            // 
            this.ProcuraPasta.Description = "Procurar pasta de origem";
            // 
            // TxtCaminhoPasta
            // 
            this.TxtCaminhoPasta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtCaminhoPasta.Location = new System.Drawing.Point(102, 30);
            this.TxtCaminhoPasta.Name = "TxtCaminhoPasta";
            this.TxtCaminhoPasta.Size = new System.Drawing.Size(311, 20);
            this.TxtCaminhoPasta.TabIndex = 0;
            // 
            // BtnProcurar
            // 
            this.BtnProcurar.Location = new System.Drawing.Point(12, 28);
            this.BtnProcurar.Name = "BtnProcurar";
            this.BtnProcurar.Size = new System.Drawing.Size(84, 23);
            this.BtnProcurar.TabIndex = 1;
            this.BtnProcurar.Text = "Procurar";
            this.BtnProcurar.UseVisualStyleBackColor = true;
            this.BtnProcurar.Click += new System.EventHandler(this.BtnProcurar_Click);
            // 
            // AplicarPasta
            // 
            this.AplicarPasta.Location = new System.Drawing.Point(338, 82);
            this.AplicarPasta.Name = "AplicarPasta";
            this.AplicarPasta.Size = new System.Drawing.Size(75, 23);
            this.AplicarPasta.TabIndex = 2;
            this.AplicarPasta.Text = "Aplicar";
            this.AplicarPasta.UseVisualStyleBackColor = true;
            this.AplicarPasta.Click += new System.EventHandler(this.AplicarPasta_Click);
            // 
            // FormConfigPasta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 117);
            this.Controls.Add(this.AplicarPasta);
            this.Controls.Add(this.BtnProcurar);
            this.Controls.Add(this.TxtCaminhoPasta);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormConfigPasta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuração de Pastas";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
