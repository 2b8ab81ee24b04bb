/*
 * Stand-in for the maker's source tree control (Milavik.DiagnostiqueView), which is not to be
 * had. It shows the collector's diagnosis tree, one node per DiagDC tagged with it, and turns
 * failing nodes red; its own one-second timer, started and stopped by its owner, recolours it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Milavik.Collecteur;

namespace Milavik.DiagnostiqueView
{
    public class SourceTree : TreeView
    {
        private WrapperDC _Wrapper;
        private Timer TMR_Refresh = new Timer();

        public SourceTree()
        {
            TMR_Refresh.Interval = 1000;
            TMR_Refresh.Tick += delegate { RefreshTree(); };
        }

        public void InitTree(WrapperDC wrapper, DiagDC root)
        {
            _Wrapper = wrapper;

            BeginUpdate();
            Nodes.Clear();
            Nodes.Add(CreerNoeud(root));
            ExpandAll();
            EndUpdate();

            RefreshTree();
        }

        private TreeNode CreerNoeud(DiagDC diag)
        {
            TreeNode n = new TreeNode(diag.Nom);
            n.Tag = diag;
            foreach (DiagDC enfant in diag.Enfants)
                n.Nodes.Add(CreerNoeud(enfant));
            return n;
        }

        private List<TreeNode> ListerNoeuds(TreeNodeCollection col, List<TreeNode> lstRes)
        {
            foreach (TreeNode n in col)
            {
                lstRes.Add(n);
                ListerNoeuds(n.Nodes, lstRes);
            }
            return lstRes;
        }

        public void RefreshTree()
        {
            if (Nodes.Count == 0)
                return;

            List<TreeNode> noeuds = ListerNoeuds(Nodes, new List<TreeNode>());
            SortedList slEnEchec;
            _Wrapper.Diag_IsEnEchec(noeuds.ConvertAll(n => ((DiagDC)n.Tag).Nom).ToArray(), TypeOperation.ALL, out slEnEchec);
            if (slEnEchec == null)
                return;

            BeginUpdate();
            foreach (TreeNode n in noeuds)
            {
                string nom = ((DiagDC)n.Tag).Nom;
                if (slEnEchec.ContainsKey(nom))
                    n.ForeColor = (bool)slEnEchec[nom] ? Color.Red : ForeColor;
            }
            EndUpdate();
        }

        public void SelectDiag(DiagDC diag)
        {
            foreach (TreeNode n in ListerNoeuds(Nodes, new List<TreeNode>()))
                if (n.Tag == diag)
                    SelectedNode = n;
        }

        public void StartRefresh()
        {
            TMR_Refresh.Start();
        }

        public void StopRefresh()
        {
            TMR_Refresh.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                TMR_Refresh.Dispose();
            base.Dispose(disposing);
        }
    }
}
