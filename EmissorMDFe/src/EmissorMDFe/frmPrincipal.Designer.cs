namespace EmissorMDFe
{
    partial class frmPrincipal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.MenuStrip menuStrip1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
            this.tsmAjuda = new System.Windows.Forms.ToolStripMenuItem();
            this.sistemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parâmetrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testaConexaoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emitenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dadosEmitenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manifestoEltetrônicoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emitirMDFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gerenciarMDFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultarMDFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bancoDeDadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geraisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblVersao = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.blCertificadoVencimento = new System.Windows.Forms.Label();
            this.lbCertificadoVencimento = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbNroIE = new System.Windows.Forms.Label();
            this.lbNroCNPJ = new System.Windows.Forms.Label();
            this.lbRazaoSocial = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(menuStrip1, "menuStrip1");
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAjuda,
            this.sistemaToolStripMenuItem,
            this.emitenteToolStripMenuItem,
            this.manifestoEltetrônicoToolStripMenuItem});
            menuStrip1.MdiWindowListItem = this.tsmAjuda;
            menuStrip1.Name = "menuStrip1";
            menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MenuStrip1ItemClicked);
            // 
            // tsmAjuda
            // 
            this.tsmAjuda.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tsmAjuda, "tsmAjuda");
            this.tsmAjuda.ForeColor = System.Drawing.Color.Black;
            this.tsmAjuda.Name = "tsmAjuda";
            this.tsmAjuda.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tsmAjuda.DropDownClosed += new System.EventHandler(this.NoneDropDownClosed);
            this.tsmAjuda.DropDownOpened += new System.EventHandler(this.TsmAjudaDropDownOpened);
            // 
            // sistemaToolStripMenuItem
            // 
            this.sistemaToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.sistemaToolStripMenuItem, "sistemaToolStripMenuItem");
            this.sistemaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parâmetrosToolStripMenuItem,
            this.testaConexaoToolStripMenuItem});
            this.sistemaToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.sistemaToolStripMenuItem.Name = "sistemaToolStripMenuItem";
            this.sistemaToolStripMenuItem.DropDownClosed += new System.EventHandler(this.SistemaToolStripMenuItemDropDownClosed);
            this.sistemaToolStripMenuItem.DropDownOpened += new System.EventHandler(this.SistemaToolStripMenuItemDropDownOpened);
            // 
            // parâmetrosToolStripMenuItem
            // 
            this.parâmetrosToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.parâmetrosToolStripMenuItem.Name = "parâmetrosToolStripMenuItem";
            resources.ApplyResources(this.parâmetrosToolStripMenuItem, "parâmetrosToolStripMenuItem");
            this.parâmetrosToolStripMenuItem.Click += new System.EventHandler(this.ParâmetrosToolStripMenuItemClick);
            // 
            // testaConexaoToolStripMenuItem
            // 
            this.testaConexaoToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.testaConexaoToolStripMenuItem.Name = "testaConexaoToolStripMenuItem";
            resources.ApplyResources(this.testaConexaoToolStripMenuItem, "testaConexaoToolStripMenuItem");
            this.testaConexaoToolStripMenuItem.Click += new System.EventHandler(this.TestaConexaoToolStripMenuItemClick);
            // 
            // emitenteToolStripMenuItem
            // 
            this.emitenteToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.emitenteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dadosEmitenteToolStripMenuItem});
            resources.ApplyResources(this.emitenteToolStripMenuItem, "emitenteToolStripMenuItem");
            this.emitenteToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.emitenteToolStripMenuItem.Name = "emitenteToolStripMenuItem";
            this.emitenteToolStripMenuItem.DropDownClosed += new System.EventHandler(this.EmitenteToolStripMenuItemDropDownClosed);
            this.emitenteToolStripMenuItem.DropDownOpened += new System.EventHandler(this.EmitenteToolStripMenuItemDropDownOpened);
            this.emitenteToolStripMenuItem.Click += new System.EventHandler(this.EmitenteToolStripMenuItemClick);
            // 
            // dadosEmitenteToolStripMenuItem
            // 
            this.dadosEmitenteToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.dadosEmitenteToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.dadosEmitenteToolStripMenuItem.Name = "dadosEmitenteToolStripMenuItem";
            resources.ApplyResources(this.dadosEmitenteToolStripMenuItem, "dadosEmitenteToolStripMenuItem");
            this.dadosEmitenteToolStripMenuItem.Click += new System.EventHandler(this.DadosEmitenteToolStripMenuItemClick);
            // 
            // manifestoEltetrônicoToolStripMenuItem
            // 
            this.manifestoEltetrônicoToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.manifestoEltetrônicoToolStripMenuItem.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.manifestoEltetrônicoToolStripMenuItem, "manifestoEltetrônicoToolStripMenuItem");
            this.manifestoEltetrônicoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emitirMDFeToolStripMenuItem,
            this.gerenciarMDFeToolStripMenuItem,
            this.consultarMDFeToolStripMenuItem,
            this.sairToolStripMenuItem});
            this.manifestoEltetrônicoToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.manifestoEltetrônicoToolStripMenuItem.Name = "manifestoEltetrônicoToolStripMenuItem";
            this.manifestoEltetrônicoToolStripMenuItem.DropDownClosed += new System.EventHandler(this.ManifestoEltetrônicoToolStripMenuItemDropDownClosed);
            this.manifestoEltetrônicoToolStripMenuItem.DropDownOpened += new System.EventHandler(this.ManifestoEltetrônicoToolStripMenuItemDropDownOpened);
            // 
            // emitirMDFeToolStripMenuItem
            // 
            this.emitirMDFeToolStripMenuItem.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.emitirMDFeToolStripMenuItem, "emitirMDFeToolStripMenuItem");
            this.emitirMDFeToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.emitirMDFeToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.emitirMDFeToolStripMenuItem.Name = "emitirMDFeToolStripMenuItem";
            this.emitirMDFeToolStripMenuItem.Click += new System.EventHandler(this.EmitirMDFeToolStripMenuItemClick);
            // 
            // gerenciarMDFeToolStripMenuItem
            // 
            this.gerenciarMDFeToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.gerenciarMDFeToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.gerenciarMDFeToolStripMenuItem.Name = "gerenciarMDFeToolStripMenuItem";
            resources.ApplyResources(this.gerenciarMDFeToolStripMenuItem, "gerenciarMDFeToolStripMenuItem");
            this.gerenciarMDFeToolStripMenuItem.Click += new System.EventHandler(this.GerenciarMDFeToolStripMenuItemClick);
            // 
            // consultarMDFeToolStripMenuItem
            // 
            this.consultarMDFeToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.consultarMDFeToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.consultarMDFeToolStripMenuItem.Name = "consultarMDFeToolStripMenuItem";
            resources.ApplyResources(this.consultarMDFeToolStripMenuItem, "consultarMDFeToolStripMenuItem");
            this.consultarMDFeToolStripMenuItem.Click += new System.EventHandler(this.ConsultarMDFeToolStripMenuItemClick);
            // 
            // sairToolStripMenuItem
            // 
            this.sairToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.sairToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.sairToolStripMenuItem.Name = "sairToolStripMenuItem";
            resources.ApplyResources(this.sairToolStripMenuItem, "sairToolStripMenuItem");
            this.sairToolStripMenuItem.Click += new System.EventHandler(this.SairToolStripMenuItemClick);
            // 
            // bancoDeDadosToolStripMenuItem
            // 
            this.bancoDeDadosToolStripMenuItem.Name = "bancoDeDadosToolStripMenuItem";
            resources.ApplyResources(this.bancoDeDadosToolStripMenuItem, "bancoDeDadosToolStripMenuItem");
            // 
            // geraisToolStripMenuItem
            // 
            this.geraisToolStripMenuItem.Name = "geraisToolStripMenuItem";
            resources.ApplyResources(this.geraisToolStripMenuItem, "geraisToolStripMenuItem");
            this.geraisToolStripMenuItem.Click += new System.EventHandler(this.GeraisToolStripMenuItemClick);
            // 
            // panel1
            // 
            this.panel1.AllowDrop = true;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.panel1.Controls.Add(this.lblVersao);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.blCertificadoVencimento);
            this.panel1.Controls.Add(this.lbCertificadoVencimento);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lbNroIE);
            this.panel1.Controls.Add(this.lbNroCNPJ);
            this.panel1.Controls.Add(this.lbRazaoSocial);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Name = "panel1";
            // 
            // lblVersao
            // 
            resources.ApplyResources(this.lblVersao, "lblVersao");
            this.lblVersao.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
            this.lblVersao.Name = "lblVersao";
            this.lblVersao.Click += new System.EventHandler(this.LblVersaoClick);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
            this.label4.Name = "label4";
            // 
            // blCertificadoVencimento
            // 
            resources.ApplyResources(this.blCertificadoVencimento, "blCertificadoVencimento");
            this.blCertificadoVencimento.ForeColor = System.Drawing.Color.Gray;
            this.blCertificadoVencimento.Name = "blCertificadoVencimento";
            // 
            // lbCertificadoVencimento
            // 
            resources.ApplyResources(this.lbCertificadoVencimento, "lbCertificadoVencimento");
            this.lbCertificadoVencimento.ForeColor = System.Drawing.Color.Black;
            this.lbCertificadoVencimento.Name = "lbCertificadoVencimento";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.PictureBox1Click);
            // 
            // lbNroIE
            // 
            resources.ApplyResources(this.lbNroIE, "lbNroIE");
            this.lbNroIE.ForeColor = System.Drawing.Color.Black;
            this.lbNroIE.Name = "lbNroIE";
            // 
            // lbNroCNPJ
            // 
            resources.ApplyResources(this.lbNroCNPJ, "lbNroCNPJ");
            this.lbNroCNPJ.ForeColor = System.Drawing.Color.Black;
            this.lbNroCNPJ.Name = "lbNroCNPJ";
            // 
            // lbRazaoSocial
            // 
            resources.ApplyResources(this.lbRazaoSocial, "lbRazaoSocial");
            this.lbRazaoSocial.ForeColor = System.Drawing.Color.Black;
            this.lbRazaoSocial.Name = "lbRazaoSocial";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Name = "label1";
            // 
            // frmPrincipal
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(menuStrip1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.IsMdiContainer = true;
            this.MainMenuStrip = menuStrip1;
            this.Name = "frmPrincipal";
            this.TransparencyKey = System.Drawing.Color.White;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPrincipalFormClosed);
            this.Load += new System.EventHandler(this.FrmPrincipalLoad);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblVersao;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label blCertificadoVencimento;
        private System.Windows.Forms.Label lbCertificadoVencimento;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem consultarMDFeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem geraisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bancoDeDadosToolStripMenuItem;
        private System.Windows.Forms.Label lbRazaoSocial;
        private System.Windows.Forms.Label lbNroCNPJ;
        private System.Windows.Forms.Label lbNroIE;
        private System.Windows.Forms.ToolStripMenuItem testaConexaoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gerenciarMDFeToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripMenuItem tsmAjuda;
        private System.Windows.Forms.ToolStripMenuItem parâmetrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sistemaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dadosEmitenteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emitenteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sairToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emitirMDFeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manifestoEltetrônicoToolStripMenuItem;
    }
}
