/*
 * Hosts three tabbed views of diagnostic data, and all of them share one wrapper built from a host
 * address when the form is first shown. If building the wrapper throws, a message box is shown and
 * the form closes before the timer or any view is set up. A 5-second timer then polls the
 * wrapper's CommError flag. While the flag is set, the tabs and all toolbars are hidden behind an
 * error label. When it clears, each view is initialised again and the toolbar for the selected tab
 * comes back.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Windows;

namespace DiagnostiqueSource
{
    public partial class MainForm : Form
    {
        #region Variables Locales
        /// <summary>
        /// Null until MainForm_Shown creates it; every view and the error timer use this same
        /// instance.
        /// </summary>
        protected Milavik.Collecteur.WrapperDC _Wrapper;
        protected string _AdresseMOP;
        /// <summary>
        /// Latest background poll thread; the IsAlive check in the tick means this code never runs
        /// two polls at once.
        /// </summary>
        private Thread _ThreadErreur;
        #endregion Variables Locales

        #region Constructeur
        /// <summary>
        /// The address is only stored here; connecting is deferred to Shown, so a failure can close
        /// a form that already exists.
        /// </summary>
        public MainForm(string adrMOP)
        {            
            InitializeComponent();
            _AdresseMOP = adrMOP;
        }
        #endregion

        #region Callbacks


        private void MainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // The first argument is a network share path: two backslashes, the host address,
                // then a fixed folder ending in a backslash.
                _Wrapper = new Milavik.Collecteur.WrapperDC(@"\\" + _AdresseMOP + @"\Ihmp\XmlData\", null, _AdresseMOP);
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("Impossible de communiquer avec le pupitre d'ilot d'adresse ip " + _AdresseMOP);
                Close();
                // Returning right after Close keeps the timer and views from being started with a
                // null wrapper.
                return;
            }

            // Views first load just below; after that, the tick only reloads them when an error
            // has cleared.
            TMR_Erreur.Start();
            
            CTRL_DiagSources.Init(_Wrapper);
            CTRL_EtatSources.Init(_Wrapper);
            CTRL_Pupitres.Init(_Wrapper, _AdresseMOP);
        }
        
        private void TMR_Refresh_Tick(object sender, EventArgs e)
        {
            CTRL_DiagSources.RefreshInterface();
        }


        /// <summary>
        /// Init rebuilds both trees from the current diagnostic root and restarts the operation
        /// timer.
        /// </summary>
        private void TSP_ActualiserDiagSource_Click(object sender, EventArgs e)
        {
            CTRL_DiagSources.Init(_Wrapper);
        }

        /// <summary>
        /// The two menu items are kept mutually exclusive by hand, since neither checks itself.
        /// </summary>
        private void TSP_AffichageGroupe_Click(object sender, EventArgs e)
        {
            TSP_AffichageGroupes.Checked = true;
            TSP_AffichageSources.Checked = false;
            CTRL_DiagSources.SetAffichage(SourceExplorateur.Affichage.Groupes);
        }

        

        private void TSP_AffichageSources_Click(object sender, EventArgs e)
        {
            TSP_AffichageGroupes.Checked = false;
            TSP_AffichageSources.Checked = true;
            CTRL_DiagSources.SetAffichage(SourceExplorateur.Affichage.Sources);
        }

        private void TSP_ActualiserEtatSource_Click(object sender, EventArgs e)
        {
            CTRL_EtatSources.Actualiser();
        }

        private void TSP_ActualiserPupitres_Click(object sender, EventArgs e)
        {
            CTRL_Pupitres.Actualiser();
        }

        /// <summary>
        /// Each of the three tests is independent, and the visible toolbar is moved to the panel's
        /// top-left corner. If no page is visible, the toolbars keep their state. The tick also
        /// calls this with null arguments.
        /// </summary>
        private void Tab_Onglets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TBP_DiagSources.Visible)
            {
                TSP_Diagsource.Location = new System.Drawing.Point(0, 0);
                TSP_Diagsource.Visible = true;
                TSP_EtatSources.Visible = false;
                TSP_Pupitres.Visible = false;                
            }

            if (TBP_EtatsSources.Visible)
            {
                TSP_EtatSources.Location = new System.Drawing.Point(0, 0);
                TSP_EtatSources.Visible = true;
                TSP_Diagsource.Visible = false;
                TSP_Pupitres.Visible = false;                
            }

            if (TBP_Pupitres.Visible)
            {
                TSP_Pupitres.Location = new System.Drawing.Point(0, 0);
                TSP_Pupitres.Visible = true;
                TSP_Diagsource.Visible = false;
                TSP_EtatSources.Visible = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread every 5 seconds.
        /// </summary>
        private void TMR_Erreur_Tick(object sender, EventArgs e)
        {
            bool commError = _Wrapper.CommError;
            // Example: one tick sees CommError true and shows the label. A later tick sees false
            // while the label is still visible, so the views reload and the tabs and toolbar
            // return before the label is hidden below.
            if (!commError && LBL_Erreur.Visible)
            {
                CTRL_DiagSources.Init(_Wrapper);
                CTRL_EtatSources.Init(_Wrapper);
                CTRL_Pupitres.Init(_Wrapper, _AdresseMOP);

                Tab_Onglets.Visible = true;
                Tab_Onglets_SelectedIndexChanged(null, null);
            }

            if (commError)
            {
                Tab_Onglets.Visible = false;
                TSP_EtatSources.Visible = false;
                TSP_Diagsource.Visible = false;
                TSP_Pupitres.Visible = false;    
            }

            // Set last, so the recovery test above still sees the state from the previous tick.
            LBL_Erreur.Visible = commError;

            // While the error lasts, a tick whose previous call has ended starts a background thread
            // that calls GetDiagRoot off the UI thread, so a blocking call does not freeze the form
            // nor keep the process alive once it closes.
            if (commError && (_ThreadErreur == null || !_ThreadErreur.IsAlive))
            {
                _ThreadErreur = new Thread(PollDiagRoot);
                _ThreadErreur.IsBackground = true;
                _ThreadErreur.Start();
            }
        }

        private void PollDiagRoot()
        {
            // The return value is discarded; the next tick reads CommError again.
            _Wrapper.GetDiagRoot();
        }
        #endregion Callbacks

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops polling so no tick runs while the form closes.
            TMR_Erreur.Stop();
        }        
    }
}
