/*
 * Shows diagnostic variable groups as a two-level tree and turns each variable red while the
 * wrapper reports it as failing. InitTree must be called before anything else: it stores the
 * wrapper and builds one group node per group, with a child per variable tagged with its DiagDC
 * object. It then colours the tree and restarts the timer. Every second the timer calls
 * RefreshTree, which sends the names of all tagged nodes to the wrapper in one call and recolours
 * the children from the returned name-to-bool list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Milavik.Collecteur;
using System.ComponentModel;
using System.Drawing;
using DiagnostiqueSource.Properties;

namespace DiagnostiqueSource
{
    public class GroupeTree : TreeView
    {
        // Instance du Wrapper
        private WrapperDC _Wrapper;

        // Designer component
        private IContainer components;
        private Timer TMR_Refresh;

        // Constructeur
        public GroupeTree()
        {
            // Designer
            this.InitializeComponent();

            // Ajout de la liste d'images
            this.ImageList = new ImageList();
            // Folder
            Bitmap bmFolder = new Bitmap(Resources.Groupe);
            // White is made transparent on a copy of the resource bitmap. Added first, this folder
            // image is index 0, which group nodes use.
            bmFolder.MakeTransparent(Color.White);
            this.ImageList.Images.Add(bmFolder);
            // Variable
            Bitmap bmVar = new Bitmap(Resources.Variable);
            // Added second, the variable image is index 1, which variable nodes use.
            bmVar.MakeTransparent(Color.White);
            this.ImageList.Images.Add(bmVar);
        }

        public void InitTree(WrapperDC wrapper)
        {
            // Memorisation de l'instance du wrapper
            this._Wrapper = wrapper;

            // Remplissage du treeview
            this.BeginUpdate();
            // Clearing first makes a repeated InitTree call rebuild the tree instead of appending
            // a second copy of every group.
            this.Nodes.Clear();
            TreeNode n;
            ArrayList alGroups;
            _Wrapper.ListGroupes(out alGroups);
            // A null group list leaves an empty tree, and RefreshTree then returns at once.
            if (alGroups != null)
                foreach (string v in alGroups)
                {
                    n = new TreeNode(v);
                    n.ImageIndex = 0;
                    n.SelectedImageIndex = 0;
                    this.Nodes.Add(n);

                    ArrayList alVars;
                    wrapper.ListVariables(v, out alVars);

                    if (alVars != null)
                        foreach (string s in alVars)
                        {
                            TreeNode child = new TreeNode(s);
                            child.ImageIndex = 1;
                            child.SelectedImageIndex = 1;
                            // RefreshTree and EnumDiagDCNomRec look for this DiagDC tag. A node
                            // whose tag is not a DiagDC is never queried or recoloured.
                            child.Tag = _Wrapper.GetDiagVariable(s);
                            n.Nodes.Add(child);
                        }
                }
            this.EndUpdate();

            RefreshTree();

            this.ExpandAll();
            // Stop then Start restarts the one-second interval, so a repeated InitTree call does
            // not leave an early tick pending.
            this.TMR_Refresh.Stop();
            this.TMR_Refresh.Start();
        }

        /// <summary>
        /// Enumeration des variables de diagnostic
        /// </summary>
        private List<string> EnumDiagDCNomRec(TreeNodeCollection col)
        {
            List<string> lstRes = new List<string>();
            // Recurses through every level, although InitTree builds only groups and their
            // variables. Group nodes carry no tag, so they add only their children's names.
            foreach (TreeNode n in col)
            {
                DiagDC d = n.Tag as DiagDC;
                if (d != null)
                    lstRes.Add(d.Nom);
                lstRes.AddRange(EnumDiagDCNomRec(n.Nodes));
            }
            return lstRes;
        }

        public void RefreshTree()
        {
            if (Nodes.Count == 0)
                return;

            // Obtention d'un dico variable/vrai si en echec
            SortedList slVarEnEchec;
            // All names go in one call, so each refresh costs one request however many variables
            // the tree holds.
            _Wrapper.Diag_IsEnEchec(EnumDiagDCNomRec(Nodes).ToArray(), TypeOperation.ALL, out slVarEnEchec);
            if (slVarEnEchec == null)
                return;

            // Mise a jour des rouges
            BeginUpdate();
            // Only the second level is walked, which matches the tree shape InitTree builds.
            foreach (TreeNode grp in Nodes)
                foreach (TreeNode n in grp.Nodes)
                {
                    DiagDC d = n.Tag as DiagDC;
                    // Names absent from the result keep their current colour. A false value
                    // restores the control's own ForeColor, so a variable that recovers stops
                    // being red.
                    if (d != null && slVarEnEchec.ContainsKey(d.Nom))
                        n.ForeColor = (bool)slVarEnEchec[d.Nom] ? Color.Red : this.ForeColor;
                }
            EndUpdate();
        }

        private void TMR_Refresh_Tick(object sender, EventArgs e)
        {
            // Stopping during the refresh makes the next tick come a full second after this
            // refresh ends.
            this.TMR_Refresh.Stop();
            RefreshTree();
            this.TMR_Refresh.Start();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TMR_Refresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // TMR_Refresh
            // 
            this.TMR_Refresh.Interval = 1000;
            this.TMR_Refresh.Tick += new System.EventHandler(this.TMR_Refresh_Tick);
            // 
            // GroupeTree
            // 
            this.HideSelection = false;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
