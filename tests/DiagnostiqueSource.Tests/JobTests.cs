/*
 * Drives the program through MainForm on a fresh MopShare for each test. Each test waits for the
 * provider tree to fill, reaches controls by name through Ctrl and toolbar items through Bouton,
 * then clicks or selects as a user would. Every expected count and name comes from MopShare's
 * Collecteur.xml: six providers, two variables, one group and the three panels written at start. A
 * control renamed in the form makes Single throw rather than an assertion fail.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DiagnostiqueSource.Tests
{
    /// <summary>One test a job, through MainForm as the program starts it.</summary>
    public class JobTests
    {
        [Fact]
        public void Start_FillsTheThreeTabs()
        {
            using (MopShare mop = new MopShare())
            {
                Assert.Equal("IHMP Diagnosis", mop.Form.Text);
                Assert.Equal(3, mop.Ctrl<TabControl>("Tab_Onglets").TabPages.Count);
                // Six children under the root, one per Serveur element of Collecteur.xml.
                Assert.Equal(6, mop.Ctrl<TreeView>("CTRL_SourceTree").Nodes[0].Nodes.Count);
                Assert.Equal(6, mop.Ctrl<ListView>("LTV_Sources").Items.Count);
                // Three rows, one per Pupitre element that EcrirePupitres wrote while the share
                // was built.
                Assert.Equal(3, mop.Ctrl<ListView>("LTV_Pupitre").Items.Count);
            }
        }

        [Fact]
        public void ProvidersDiagnosis_RootSelected_OperationsFollowTheSelection_RefreshRebuilds()
        {
            using (MopShare mop = new MopShare())
            {
                TreeView tree = mop.Ctrl<TreeView>("CTRL_SourceTree");
                ListView operations = mop.Ctrl<ListView>("CTRL_Operations");
                Assert.Same(tree.Nodes[0], tree.SelectedNode);
                // The leaves under the root in tree order. S_CON and S_DIS give their variable.
                // The four providers without a variable are leaves themselves, so they list their
                // own name.
                Assert.Equal(new[] { "V_CON", "V_DIS", "S_LAU", "S_STO", "S_SIM", "S_ERR" }, operations.Items.Cast<ListViewItem>().Select(i => i.Text));

                // S_DIS has the single leaf V_DIS. It reads Failed because S_DIS is DISCONNECTED,
                // which is neither connected nor simulating.
                tree.SelectedNode = tree.Nodes[0].Nodes[1];
                Assert.Equal("V_DIS", operations.Items.Cast<ListViewItem>().Single().Text);
                Assert.Equal("Failed", operations.Items[0].SubItems[1].Text);

                // The children are cleared by hand, so six after the click proves that the refresh
                // button rebuilt the tree from the collector. The root is expected to be selected
                // again afterwards.
                tree.Nodes[0].Nodes.Clear();
                mop.Bouton("TSP_Diagsource", "TSP_ActualiserDiagsource").PerformClick();
                Assert.Equal(6, tree.Nodes[0].Nodes.Count);
                Assert.Same(tree.Nodes[0], tree.SelectedNode);
            }
        }

        [Fact]
        public void GroupsDiagnosis_ShowsGroupsThenVariables_FailingOneInRed()
        {
            using (MopShare mop = new MopShare())
            {
                // The groups view sits in the display drop-down of the diagnosis toolbar. It is
                // expected to take the provider tree's place rather than sit beside it.
                mop.Bouton("TSP_Diagsource", "TSP_Affichage", "TSP_AffichageGroupes").PerformClick();
                TreeView groupes = mop.Ctrl<TreeView>("CTRL_GroupeTree");
                Assert.True(groupes.Visible);
                Assert.False(mop.Ctrl<TreeView>("CTRL_SourceTree").Visible);
                Assert.Equal("G1", groupes.Nodes.Cast<TreeNode>().Single().Text);
                TreeNode[] variables = groupes.Nodes[0].Nodes.Cast<TreeNode>().ToArray();
                Assert.Equal(new[] { "V_CON", "V_DIS" }, variables.Select(n => n.Text));
                // V_CON's provider is CONNECTED, so it keeps a colour other than red. V_DIS's
                // provider is DISCONNECTED, so it turns red.
                Assert.NotEqual(Color.Red, variables[0].ForeColor);
                Assert.Equal(Color.Red, variables[1].ForeColor);
            }
        }

        [Fact]
        public void ProvidersStates_ConnectSimulateStopChangeTheSelectedProvider()
        {
            using (MopShare mop = new MopShare())
            {
                mop.Ctrl<TabControl>("Tab_Onglets").SelectedIndex = 1;
                ListView sources = mop.Ctrl<ListView>("LTV_Sources");
                // Row texts are the Libelle attributes, in the order of the Serveur elements.
                Assert.Equal(new[] { "Connected", "Disconnected", "Launching", "Stopping", "Simulating", "Error" },
                    sources.Items.Cast<ListViewItem>().Select(i => i.Text));
                ListViewItem disconnected = sources.Items[1];
                disconnected.Selected = true;

                // Each click changes the state of the selected row's provider. The icon indexes 2,
                // 1 and 0 are the ones RuleTests pairs with SIMULATING, DISCONNECTED and
                // CONNECTED.
                mop.Ctrl<Button>("BTN_Simuler").PerformClick();
                Assert.Equal(2, disconnected.ImageIndex);
                mop.Ctrl<Button>("BTN_Arreter").PerformClick();
                Assert.Equal(1, disconnected.ImageIndex);
                mop.Ctrl<Button>("BTN_Connecter").PerformClick();
                Assert.Equal(0, disconnected.ImageIndex);

                // A row whose provider the collector no longer lists keeps its icon.
                ListViewItem retire = sources.Items.Add("Removed", 4);
                // S_OLD matches no Serveur element, so after RefreshStatut the row must still show
                // the icon 4 it was added with.
                retire.Tag = "S_OLD";
                mop.Ctrl<SourcesManager>("CTRL_EtatSources").RefreshStatut();
                Assert.Equal(4, retire.ImageIndex);
            }
        }

        [Fact]
        public void Panels_OneRowEach_RefreshReadsCollecteurAgain()
        {
            using (MopShare mop = new MopShare())
            {
                mop.Ctrl<TabControl>("Tab_Onglets").SelectedIndex = 2;
                ListView pupitres = mop.Ctrl<ListView>("LTV_Pupitre");
                ListViewItem p1 = pupitres.Items[0];
                // Expected columns: panel name, then the Valeur of V_CON, whose trailing CR LF is
                // not expected to show, then the ping state before any ping, then the panel state.
                // Launched goes with V_CON's Mutex='true'.
                Assert.Equal(new[] { "P1", "127.0.0.1", "Not tested", "Launched" }, p1.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                // P2's variable V_DIS has Mutex='false', and the row reads Stopped.
                Assert.Equal("Stopped", pupitres.Items[1].SubItems[3].Text);

                // Writing two panels and refreshing must drop P3, which shows the list is read
                // again rather than kept.
                mop.EcrirePupitres("P1", "P2");
                mop.Bouton("TSP_Pupitres", "TSP_ActualiserPupitres").PerformClick();
                Assert.Equal(new[] { "P1", "P2" }, pupitres.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void LostCollector_HidesTheTabsUntilItComesBack()
        {
            using (MopShare mop = new MopShare())
            {
                TabControl onglets = mop.Ctrl<TabControl>("Tab_Onglets");
                // The predicate picks the form's own label in the toolstrip content panel, because
                // the panels control holds a second LBL_Erreur.
                Label erreur = (Label)mop.Form.Controls.Find("LBL_Erreur", true).Single(c => c.Parent is ToolStripContentPanel);

                // Moving XmlData away makes the folder check of CommError fail. The form must
                // notice this on its own, so Attendre pumps messages for up to eight seconds.
                Directory.Move(MopShare.XmlData, "hors-ligne");
                Assert.True(MopShare.Attendre(() => erreur.Visible, 8000));
                Assert.False(onglets.Visible);
                Assert.Equal("The data collector of IHMP is not available", erreur.Text);

                // Putting the folder back must bring the tabs back and hide the label again.
                Directory.Move("hors-ligne", MopShare.XmlData);
                Assert.True(MopShare.Attendre(() => onglets.Visible, 8000));
                Assert.False(erreur.Visible);
            }
        }
    }
}
