namespace DiagnostiqueSource
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            this.Tab_Onglets = new System.Windows.Forms.TabControl();
            this.TBP_DiagSources = new System.Windows.Forms.TabPage();
            this.CTRL_DiagSources = new DiagnostiqueSource.SourceExplorateur();
            this.TBP_EtatsSources = new System.Windows.Forms.TabPage();
            this.CTRL_EtatSources = new DiagnostiqueSource.SourcesManager();
            this.TBP_Pupitres = new System.Windows.Forms.TabPage();
            this.CTRL_Pupitres = new DiagnostiqueSource.PupitresListView();
            this.LBL_Erreur = new System.Windows.Forms.Label();
            this.ContainerBarreOutils = new System.Windows.Forms.ToolStripContainer();
            this.TSP_Diagsource = new System.Windows.Forms.ToolStrip();
            this.TSP_ActualiserDiagsource = new System.Windows.Forms.ToolStripButton();
            this.TSP_Affichage = new System.Windows.Forms.ToolStripSplitButton();
            this.TSP_AffichageSources = new System.Windows.Forms.ToolStripMenuItem();
            this.TSP_AffichageGroupes = new System.Windows.Forms.ToolStripMenuItem();
            this.TSP_EtatSources = new System.Windows.Forms.ToolStrip();
            this.TSP_ActualiserEtatSources = new System.Windows.Forms.ToolStripButton();
            this.TSP_Pupitres = new System.Windows.Forms.ToolStrip();
            this.TSP_ActualiserPupitres = new System.Windows.Forms.ToolStripButton();
            this.TMR_Erreur = new System.Windows.Forms.Timer(this.components);
            this.Tab_Onglets.SuspendLayout();
            this.TBP_DiagSources.SuspendLayout();
            this.TBP_EtatsSources.SuspendLayout();
            this.TBP_Pupitres.SuspendLayout();
            this.ContainerBarreOutils.ContentPanel.SuspendLayout();
            this.ContainerBarreOutils.TopToolStripPanel.SuspendLayout();
            this.ContainerBarreOutils.SuspendLayout();
            this.TSP_Diagsource.SuspendLayout();
            this.TSP_EtatSources.SuspendLayout();
            this.TSP_Pupitres.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tab_Onglets
            // 
            this.Tab_Onglets.Controls.Add(this.TBP_DiagSources);
            this.Tab_Onglets.Controls.Add(this.TBP_EtatsSources);
            this.Tab_Onglets.Controls.Add(this.TBP_Pupitres);
            this.Tab_Onglets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab_Onglets.Location = new System.Drawing.Point(0, 0);
            this.Tab_Onglets.Name = "Tab_Onglets";
            this.Tab_Onglets.SelectedIndex = 0;
            this.Tab_Onglets.Size = new System.Drawing.Size(518, 407);
            this.Tab_Onglets.TabIndex = 0;
            this.Tab_Onglets.SelectedIndexChanged += new System.EventHandler(this.Tab_Onglets_SelectedIndexChanged);
            // 
            // TBP_DiagSources
            // 
            this.TBP_DiagSources.Controls.Add(this.CTRL_DiagSources);
            this.TBP_DiagSources.Location = new System.Drawing.Point(4, 22);
            this.TBP_DiagSources.Name = "TBP_DiagSources";
            this.TBP_DiagSources.Padding = new System.Windows.Forms.Padding(3);
            this.TBP_DiagSources.Size = new System.Drawing.Size(510, 381);
            this.TBP_DiagSources.TabIndex = 0;
            this.TBP_DiagSources.Text = "Data providers diagnosis";
            this.TBP_DiagSources.UseVisualStyleBackColor = true;
            // 
            // CTRL_DiagSources
            // 
            this.CTRL_DiagSources.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CTRL_DiagSources.Location = new System.Drawing.Point(3, 3);
            this.CTRL_DiagSources.Name = "CTRL_DiagSources";
            this.CTRL_DiagSources.Size = new System.Drawing.Size(504, 375);
            this.CTRL_DiagSources.TabIndex = 0;
            // 
            // TBP_EtatsSources
            // 
            this.TBP_EtatsSources.Controls.Add(this.CTRL_EtatSources);
            this.TBP_EtatsSources.Location = new System.Drawing.Point(4, 22);
            this.TBP_EtatsSources.Name = "TBP_EtatsSources";
            this.TBP_EtatsSources.Padding = new System.Windows.Forms.Padding(3);
            this.TBP_EtatsSources.Size = new System.Drawing.Size(510, 381);
            this.TBP_EtatsSources.TabIndex = 1;
            this.TBP_EtatsSources.Text = "Data providers states";
            this.TBP_EtatsSources.UseVisualStyleBackColor = true;
            // 
            // CTRL_EtatSources
            // 
            this.CTRL_EtatSources.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CTRL_EtatSources.Location = new System.Drawing.Point(3, 3);
            this.CTRL_EtatSources.Name = "CTRL_EtatSources";
            this.CTRL_EtatSources.Size = new System.Drawing.Size(504, 375);
            this.CTRL_EtatSources.TabIndex = 0;
            // 
            // TBP_Pupitres
            // 
            this.TBP_Pupitres.Controls.Add(this.CTRL_Pupitres);
            this.TBP_Pupitres.Location = new System.Drawing.Point(4, 22);
            this.TBP_Pupitres.Name = "TBP_Pupitres";
            this.TBP_Pupitres.Size = new System.Drawing.Size(510, 381);
            this.TBP_Pupitres.TabIndex = 2;
            this.TBP_Pupitres.Text = "Panels";
            this.TBP_Pupitres.UseVisualStyleBackColor = true;
            // 
            // CTRL_Pupitres
            // 
            this.CTRL_Pupitres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CTRL_Pupitres.Location = new System.Drawing.Point(0, 0);
            this.CTRL_Pupitres.Name = "CTRL_Pupitres";
            this.CTRL_Pupitres.Size = new System.Drawing.Size(510, 381);
            this.CTRL_Pupitres.TabIndex = 0;
            // 
            // LBL_Erreur
            // 
            this.LBL_Erreur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBL_Erreur.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Erreur.Location = new System.Drawing.Point(0, 0);
            this.LBL_Erreur.Name = "LBL_Erreur";
            this.LBL_Erreur.Size = new System.Drawing.Size(518, 407);
            this.LBL_Erreur.TabIndex = 1;
            this.LBL_Erreur.Text = "The data collector of IHMP is not available";
            this.LBL_Erreur.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LBL_Erreur.Visible = false;
            // 
            // ContainerBarreOutils
            // 
            // 
            // ContainerBarreOutils.ContentPanel
            // 
            this.ContainerBarreOutils.ContentPanel.Controls.Add(this.LBL_Erreur);
            this.ContainerBarreOutils.ContentPanel.Controls.Add(this.Tab_Onglets);
            this.ContainerBarreOutils.ContentPanel.Size = new System.Drawing.Size(518, 407);
            this.ContainerBarreOutils.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContainerBarreOutils.Location = new System.Drawing.Point(0, 0);
            this.ContainerBarreOutils.Name = "ContainerBarreOutils";
            this.ContainerBarreOutils.Size = new System.Drawing.Size(518, 432);
            this.ContainerBarreOutils.TabIndex = 1;
            this.ContainerBarreOutils.Text = "toolStripContainer1";
            // 
            // ContainerBarreOutils.TopToolStripPanel
            // 
            this.ContainerBarreOutils.TopToolStripPanel.Controls.Add(this.TSP_Diagsource);
            this.ContainerBarreOutils.TopToolStripPanel.Controls.Add(this.TSP_EtatSources);
            this.ContainerBarreOutils.TopToolStripPanel.Controls.Add(this.TSP_Pupitres);
            // 
            // TSP_Diagsource
            // 
            this.TSP_Diagsource.Dock = System.Windows.Forms.DockStyle.None;
            this.TSP_Diagsource.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSP_ActualiserDiagsource,
            this.TSP_Affichage});
            this.TSP_Diagsource.Location = new System.Drawing.Point(3, 0);
            this.TSP_Diagsource.Name = "TSP_Diagsource";
            this.TSP_Diagsource.Size = new System.Drawing.Size(98, 25);
            this.TSP_Diagsource.TabIndex = 0;
            // 
            // TSP_ActualiserDiagsource
            // 
            this.TSP_ActualiserDiagsource.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSP_ActualiserDiagsource.Image = global::DiagnostiqueSource.Properties.Resources.Actualiser;
            this.TSP_ActualiserDiagsource.ImageTransparentColor = System.Drawing.Color.White;
            this.TSP_ActualiserDiagsource.Name = "TSP_ActualiserDiagsource";
            this.TSP_ActualiserDiagsource.Size = new System.Drawing.Size(23, 22);
            this.TSP_ActualiserDiagsource.Text = "Refresh";
            this.TSP_ActualiserDiagsource.Click += new System.EventHandler(this.TSP_ActualiserDiagSource_Click);
            // 
            // TSP_Affichage
            // 
            this.TSP_Affichage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSP_Affichage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSP_AffichageSources,
            this.TSP_AffichageGroupes});
            this.TSP_Affichage.Image = global::DiagnostiqueSource.Properties.Resources.Affichage;
            this.TSP_Affichage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSP_Affichage.Name = "TSP_Affichage";
            this.TSP_Affichage.Size = new System.Drawing.Size(32, 22);
            // 
            // TSP_AffichageSources
            // 
            this.TSP_AffichageSources.Checked = true;
            this.TSP_AffichageSources.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSP_AffichageSources.Name = "TSP_AffichageSources";
            this.TSP_AffichageSources.Size = new System.Drawing.Size(152, 22);
            this.TSP_AffichageSources.Text = "Data providers";
            this.TSP_AffichageSources.Click += new System.EventHandler(this.TSP_AffichageSources_Click);
            // 
            // TSP_AffichageGroupes
            // 
            this.TSP_AffichageGroupes.Name = "TSP_AffichageGroupes";
            this.TSP_AffichageGroupes.Size = new System.Drawing.Size(152, 22);
            this.TSP_AffichageGroupes.Text = "Groups";
            this.TSP_AffichageGroupes.Click += new System.EventHandler(this.TSP_AffichageGroupe_Click);
            // 
            // TSP_EtatSources
            // 
            this.TSP_EtatSources.Dock = System.Windows.Forms.DockStyle.None;
            this.TSP_EtatSources.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSP_ActualiserEtatSources});
            this.TSP_EtatSources.Location = new System.Drawing.Point(3, 25);
            this.TSP_EtatSources.Name = "TSP_EtatSources";
            this.TSP_EtatSources.Size = new System.Drawing.Size(66, 25);
            this.TSP_EtatSources.TabIndex = 1;
            this.TSP_EtatSources.Visible = false;
            // 
            // TSP_ActualiserEtatSources
            // 
            this.TSP_ActualiserEtatSources.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSP_ActualiserEtatSources.Image = global::DiagnostiqueSource.Properties.Resources.Actualiser;
            this.TSP_ActualiserEtatSources.ImageTransparentColor = System.Drawing.Color.White;
            this.TSP_ActualiserEtatSources.Name = "TSP_ActualiserEtatSources";
            this.TSP_ActualiserEtatSources.Size = new System.Drawing.Size(23, 22);
            this.TSP_ActualiserEtatSources.Text = "Actualiser la liste";
            this.TSP_ActualiserEtatSources.Click += new System.EventHandler(this.TSP_ActualiserEtatSource_Click);
            // 
            // TSP_Pupitres
            // 
            this.TSP_Pupitres.Dock = System.Windows.Forms.DockStyle.None;
            this.TSP_Pupitres.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSP_ActualiserPupitres});
            this.TSP_Pupitres.Location = new System.Drawing.Point(3, 25);
            this.TSP_Pupitres.Name = "TSP_Pupitres";
            this.TSP_Pupitres.Size = new System.Drawing.Size(66, 25);
            this.TSP_Pupitres.TabIndex = 2;
            this.TSP_Pupitres.Visible = false;
            // 
            // TSP_ActualiserPupitres
            // 
            this.TSP_ActualiserPupitres.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSP_ActualiserPupitres.Image = global::DiagnostiqueSource.Properties.Resources.Actualiser;
            this.TSP_ActualiserPupitres.ImageTransparentColor = System.Drawing.Color.White;
            this.TSP_ActualiserPupitres.Name = "TSP_ActualiserPupitres";
            this.TSP_ActualiserPupitres.Size = new System.Drawing.Size(23, 22);
            this.TSP_ActualiserPupitres.Text = "Actualiser";
            this.TSP_ActualiserPupitres.Click += new System.EventHandler(this.TSP_ActualiserPupitres_Click);
            // 
            // TMR_Erreur
            // 
            this.TMR_Erreur.Interval = 5000;
            this.TMR_Erreur.Tick += new System.EventHandler(this.TMR_Erreur_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 432);
            this.Controls.Add(this.ContainerBarreOutils);
            this.Name = "MainForm";
            this.RightToLeftLayout = true;
            this.Text = "IHMP Diagnosis";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Tab_Onglets.ResumeLayout(false);
            this.TBP_DiagSources.ResumeLayout(false);
            this.TBP_EtatsSources.ResumeLayout(false);
            this.TBP_Pupitres.ResumeLayout(false);
            this.ContainerBarreOutils.ContentPanel.ResumeLayout(false);
            this.ContainerBarreOutils.TopToolStripPanel.ResumeLayout(false);
            this.ContainerBarreOutils.TopToolStripPanel.PerformLayout();
            this.ContainerBarreOutils.ResumeLayout(false);
            this.ContainerBarreOutils.PerformLayout();
            this.TSP_Diagsource.ResumeLayout(false);
            this.TSP_Diagsource.PerformLayout();
            this.TSP_EtatSources.ResumeLayout(false);
            this.TSP_EtatSources.PerformLayout();
            this.TSP_Pupitres.ResumeLayout(false);
            this.TSP_Pupitres.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl Tab_Onglets;
        private System.Windows.Forms.TabPage TBP_DiagSources;
        private System.Windows.Forms.TabPage TBP_EtatsSources;
        private System.Windows.Forms.TabPage TBP_Pupitres;
        private SourceExplorateur CTRL_DiagSources;
        private SourcesManager CTRL_EtatSources;
        private System.Windows.Forms.ToolStripContainer ContainerBarreOutils;
        private System.Windows.Forms.ToolStrip TSP_Diagsource;
        private System.Windows.Forms.ToolStripButton TSP_ActualiserDiagsource;
        private System.Windows.Forms.ToolStripSplitButton TSP_Affichage;
        private System.Windows.Forms.ToolStripMenuItem TSP_AffichageSources;
        private System.Windows.Forms.ToolStripMenuItem TSP_AffichageGroupes;
        private System.Windows.Forms.ToolStrip TSP_EtatSources;
        private System.Windows.Forms.ToolStripButton TSP_ActualiserEtatSources;
        private PupitresListView CTRL_Pupitres;
        private System.Windows.Forms.ToolStrip TSP_Pupitres;
        private System.Windows.Forms.ToolStripButton TSP_ActualiserPupitres;
        private System.Windows.Forms.Label LBL_Erreur;
        private System.Windows.Forms.Timer TMR_Erreur;
    }
}
