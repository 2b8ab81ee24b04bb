/*
 * Shows diagnostic data as either a source tree or a group tree, one at a time, beside an
 * operations list that follows the selected node. Init gives the wrapper to all three child
 * controls and starts a 2-second timer. SetAffichage swaps the visible tree and then calls
 * RefreshInterface, which reloads the active tree and the list.
 */
using System;
using System.Windows.Forms;
using Milavik.DiagnostiqueView;
using Milavik.Collecteur;

namespace DiagnostiqueSource
{
    public partial class SourceExplorateur : UserControl
    {
        /// <summary>
        /// Set by Init; RefreshInterface reads CommError on it, so Init must come first.
        /// </summary>
        protected WrapperDC _WrapperDC;
        /// <summary>
        /// Starts as Sources, matching the designer, where the group tree begins hidden.
        /// </summary>
        protected Affichage _Affichage;

        public enum Affichage
        {
            Sources,
            Groupes
        }

        public SourceExplorateur()
        {
            InitializeComponent();
            _Affichage = Affichage.Sources;           
        }

        public void Init(WrapperDC wrapperDC)
        {
            _WrapperDC = wrapperDC;

            // Any loading exception is swallowed, so the controls keep whatever loaded and the
            // timer still starts.
            try
            {
                CTRL_SourceTree.InitTree(_WrapperDC, _WrapperDC.GetDiagRoot());
                CTRL_GroupeTree.InitTree(_WrapperDC);
                CTRL_Operations.Init(_WrapperDC);

                if (_Affichage == Affichage.Sources)
                {
                    // The root is selected only in Sources mode; the group tree's selection is
                    // left alone.
                    CTRL_SourceTree.SelectDiag(_WrapperDC.GetDiagRoot());
                }
            }
            catch (System.Exception)
            {
            }

            TMR_RefreshOperation.Start();
        }

        public void RefreshInterface()
        {
            // While communication is down, nothing is refreshed and the list keeps its last
            // content.
            if (_WrapperDC.CommError)
                return;

            DiagDC diagSelected = null;
            switch (_Affichage)
            {
                case Affichage.Sources:
                    CTRL_SourceTree.RefreshTree();
                    // The tag is cast with as, so a node without a DiagDC tag fills the list with
                    // null.
                    diagSelected = CTRL_SourceTree.SelectedNode != null ? CTRL_SourceTree.SelectedNode.Tag as DiagDC : null;
                    break;
                case Affichage.Groupes:
                    CTRL_GroupeTree.RefreshTree();
                    diagSelected = CTRL_GroupeTree.SelectedNode != null ? CTRL_GroupeTree.SelectedNode.Tag as DiagDC : null;
                    break;
            }

            CTRL_Operations.FillList(diagSelected);
        }

        public void SetAffichage(Affichage aff)
        {
            _Affichage = aff;

            // Both trees fill the same panel, so only the visible one shows.
            CTRL_SourceTree.Visible = (aff == Affichage.Sources);
            CTRL_GroupeTree.Visible = (aff == Affichage.Groupes);

            RefreshInterface();
        }

        /// <summary>
        /// Both trees share this handler; the sender tells which one fired.
        /// </summary>
        private void CTRL_SourceTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeView tv = sender as TreeView;
            CTRL_Operations.FillList(tv.SelectedNode != null ? tv.SelectedNode.Tag as DiagDC : null);
        }

        private void TMR_RefreshOperation_Tick(object sender, EventArgs e)
        {
            // Stopping first lets no tick start while this one runs; Start at the end begins a
            // fresh 2-second wait.
            TMR_RefreshOperation.Stop();

            if (Visible)
            {
                CTRL_SourceTree.StartRefresh();
                TreeView tv = (_Affichage == Affichage.Groupes ? CTRL_GroupeTree as TreeView : CTRL_SourceTree as TreeView);
                CTRL_Operations.FillList(tv.SelectedNode != null ? tv.SelectedNode.Tag as DiagDC : null);
            }
            else
            {
                // While the control is hidden, source tree refreshing stops, and it resumes on the
                // next visible tick.
                CTRL_SourceTree.StopRefresh();
            }

            TMR_RefreshOperation.Start();
        }
    }
}
