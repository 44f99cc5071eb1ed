namespace FUToCloudApp
{
    partial class FormInicio
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInicio));
            this.LblRazao = new System.Windows.Forms.Label();
            this.LblSituacão = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtLog = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.AppOculto = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.arquivosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConfigPastas = new System.Windows.Forms.ToolStripMenuItem();
            this.resetarListaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnLimpaHistorico = new System.Windows.Forms.Button();
            this.btnStartStop = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblRazao
            // 
            this.LblRazao.AutoSize = true;
            this.LblRazao.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblRazao.Location = new System.Drawing.Point(9, 66);
            this.LblRazao.Name = "LblRazao";
            this.LblRazao.Size = new System.Drawing.Size(57, 18);
            this.LblRazao.TabIndex = 1;
            this.LblRazao.Text = "Razão";
            // 
            // LblSituacão
            // 
            this.LblSituacão.AutoSize = true;
            this.LblSituacão.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSituacão.Location = new System.Drawing.Point(66, 37);
            this.LblSituacão.Name = "LblSituacão";
            this.LblSituacão.Size = new System.Drawing.Size(63, 13);
            this.LblSituacão.TabIndex = 2;
            this.LblSituacão.Text = "[situação]";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Situação:";
            // 
            // TxtLog
            // 
            this.TxtLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtLog.Location = new System.Drawing.Point(12, 259);
            this.TxtLog.Multiline = true;
            this.TxtLog.Name = "TxtLog";
            this.TxtLog.ReadOnly = true;
            this.TxtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TxtLog.Size = new System.Drawing.Size(500, 289);
            this.TxtLog.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 227);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "Histórico:";
            // 
            // AppOculto
            // 
            this.AppOculto.Icon = ((System.Drawing.Icon)(resources.GetObject("AppOculto.Icon")));
            this.AppOculto.Text = "Consult Sync";
            this.AppOculto.Visible = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.arquivosToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(524, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // arquivosToolStripMenuItem
            // 
            this.arquivosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ConfigPastas,
            this.resetarListaToolStripMenuItem});
            this.arquivosToolStripMenuItem.Name = "arquivosToolStripMenuItem";
            this.arquivosToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.arquivosToolStripMenuItem.Text = "Arquivos";
            // 
            // ConfigPastas
            // 
            this.ConfigPastas.Image = global::FUToCloudApp.Properties.Resources.pasta;
            this.ConfigPastas.Name = "ConfigPastas";
            this.ConfigPastas.Size = new System.Drawing.Size(203, 22);
            this.ConfigPastas.Text = "Configurações de Pastas";
            this.ConfigPastas.Click += new System.EventHandler(this.ConfigPastas_Click);
            // 
            // resetarListaToolStripMenuItem
            // 
            this.resetarListaToolStripMenuItem.Image = global::FUToCloudApp.Properties.Resources.recarregar;
            this.resetarListaToolStripMenuItem.Name = "resetarListaToolStripMenuItem";
            this.resetarListaToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.resetarListaToolStripMenuItem.Text = "Resetar Lista";
            this.resetarListaToolStripMenuItem.Click += new System.EventHandler(this.resetarListaToolStripMenuItem_Click);
            // 
            // BtnLimpaHistorico
            // 
            this.BtnLimpaHistorico.Location = new System.Drawing.Point(391, 220);
            this.BtnLimpaHistorico.Name = "BtnLimpaHistorico";
            this.BtnLimpaHistorico.Size = new System.Drawing.Size(117, 23);
            this.BtnLimpaHistorico.TabIndex = 7;
            this.BtnLimpaHistorico.Text = "Limpar Histórico";
            this.BtnLimpaHistorico.UseVisualStyleBackColor = true;
            this.BtnLimpaHistorico.Click += new System.EventHandler(this.BtnLimpaHistorico_Click);
            // 
            // btnStartStop
            // 
            this.btnStartStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartStop.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btnStartStop.Location = new System.Drawing.Point(197, 164);
            this.btnStartStop.Name = "btnStartStop";
            this.btnStartStop.Size = new System.Drawing.Size(110, 41);
            this.btnStartStop.TabIndex = 8;
            this.btnStartStop.Text = "▶ Iniciar";
            this.btnStartStop.UseVisualStyleBackColor = true;
            this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
            // 
            // FormInicio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 560);
            this.Controls.Add(this.btnStartStop);
            this.Controls.Add(this.BtnLimpaHistorico);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TxtLog);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LblSituacão);
            this.Controls.Add(this.LblRazao);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FormInicio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consult Sync - Início";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInicio_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label LblRazao;
        private System.Windows.Forms.Label LblSituacão;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtLog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NotifyIcon AppOculto;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem arquivosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ConfigPastas;
        private System.Windows.Forms.Button BtnLimpaHistorico;
        private System.Windows.Forms.Button btnStartStop;
        private System.Windows.Forms.ToolStripMenuItem resetarListaToolStripMenuItem;
    }
}
