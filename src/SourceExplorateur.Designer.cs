namespace DiagnostiqueSource
{
    partial class SourceExplorateur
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SplitExplorateur = new System.Windows.Forms.SplitContainer();
            this.CTRL_GroupeTree = new DiagnostiqueSource.GroupeTree();
            this.CTRL_SourceTree = new Milavik.DiagnostiqueView.SourceTree();
            this.CTRL_Operations = new Milavik.DiagnostiqueView.OperationsListView();
            this.TMR_RefreshOperation = new System.Windows.Forms.Timer(this.components);
            this.SplitExplorateur.Panel1.SuspendLayout();
            this.SplitExplorateur.Panel2.SuspendLayout();
            this.SplitExplorateur.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitExplorateur
            // 
            this.SplitExplorateur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitExplorateur.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitExplorateur.Location = new System.Drawing.Point(0, 0);
            this.SplitExplorateur.Name = "SplitExplorateur";
            // 
            // SplitExplorateur.Panel1
            // 
            this.SplitExplorateur.Panel1.Controls.Add(this.CTRL_GroupeTree);
            this.SplitExplorateur.Panel1.Controls.Add(this.CTRL_SourceTree);
            // 
            // SplitExplorateur.Panel2
            // 
            this.SplitExplorateur.Panel2.Controls.Add(this.CTRL_Operations);
            this.SplitExplorateur.Size = new System.Drawing.Size(340, 336);
            this.SplitExplorateur.SplitterDistance = 213;
            this.SplitExplorateur.TabIndex = 0;
            // 
            // CTRL_GroupeTree
            // 
            this.CTRL_GroupeTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CTRL_GroupeTree.HideSelection = false;
            this.CTRL_GroupeTree.ImageIndex = 0;
            this.CTRL_GroupeTree.Location = new System.Drawing.Point(0, 0);
            this.CTRL_GroupeTree.Name = "CTRL_GroupeTree";
            this.CTRL_GroupeTree.SelectedImageIndex = 0;
            this.CTRL_GroupeTree.Size = new System.Drawing.Size(213, 336);
            this.CTRL_GroupeTree.TabIndex = 1;
            this.CTRL_GroupeTree.Visible = false;
            this.CTRL_GroupeTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.CTRL_SourceTree_AfterSelect);
            // 
            // CTRL_SourceTree
            // 
            this.CTRL_SourceTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CTRL_SourceTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CTRL_SourceTree.HideSelection = false;
            this.CTRL_SourceTree.ImageIndex = 0;
            this.CTRL_SourceTree.Location = new System.Drawing.Point(0, 0);
            this.CTRL_SourceTree.Name = "CTRL_SourceTree";
            this.CTRL_SourceTree.SelectedImageIndex = 0;
            this.CTRL_SourceTree.Size = new System.Drawing.Size(213, 336);
            this.CTRL_SourceTree.TabIndex = 0;
            this.CTRL_SourceTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.CTRL_SourceTree_AfterSelect);
            // 
            // CTRL_Operations
            // 
            this.CTRL_Operations.ActiveMenu = true;
            this.CTRL_Operations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CTRL_Operations.Location = new System.Drawing.Point(0, 0);
            this.CTRL_Operations.Name = "CTRL_Operations";
            this.CTRL_Operations.Size = new System.Drawing.Size(123, 336);
            this.CTRL_Operations.TabIndex = 0;
            // 
            // TMR_RefreshOperation
            // 
            this.TMR_RefreshOperation.Interval = 2000;
            this.TMR_RefreshOperation.Tick += new System.EventHandler(this.TMR_RefreshOperation_Tick);
            // 
            // SourceExplorateur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SplitExplorateur);
            this.Name = "SourceExplorateur";
            this.Size = new System.Drawing.Size(340, 336);
            this.SplitExplorateur.Panel1.ResumeLayout(false);
            this.SplitExplorateur.Panel2.ResumeLayout(false);
            this.SplitExplorateur.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer SplitExplorateur;
        private Milavik.DiagnostiqueView.SourceTree CTRL_SourceTree;
        private GroupeTree CTRL_GroupeTree;
        private Milavik.DiagnostiqueView.OperationsListView CTRL_Operations;
        private System.Windows.Forms.Timer TMR_RefreshOperation;
    }
}
