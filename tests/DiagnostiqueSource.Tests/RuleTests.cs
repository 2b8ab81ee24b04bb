/*
 * Checks the rules the jobs rest on, each on its own MopShare: the icon and buttons for every
 * provider state, the loss of red when a provider reconnects, the panels tab without specific data
 * or with an incomplete file, and which toolbar goes with which tab. As in JobTests, the expected
 * values follow from the files that MopShare writes.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DiagnostiqueSource.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void ProvidersStates_EachStateHasItsIconAndEnablesItsButtons()
        {
            using (MopShare mop = new MopShare())
            {
                mop.Ctrl<TabControl>("Tab_Onglets").SelectedIndex = 1;
                ListView sources = mop.Ctrl<ListView>("LTV_Sources");
                Button[] boutons = { mop.Ctrl<Button>("BTN_Connecter"), mop.Ctrl<Button>("BTN_Simuler"), mop.Ctrl<Button>("BTN_Arreter") };
                // Rows: CONNECTED, DISCONNECTED, LAUNCHING, STOPPING, SIMULATING, ERROR
                int[] icones = { 0, 1, 3, 4, 2, 5 };
                // Enabled buttons per row, joined by their text. Connected, launching and
                // simulating rows allow Stop only. Disconnected and stopping rows allow Connect
                // and Simulate. Error allows none. For example, row 4 (SIMULATING) expects icon 2
                // and only Stop.
                string[] actifs = { "Stop", "Connect Simulate", "Stop", "Connect Simulate", "Stop", "" };
                for (int i = 0; i < sources.Items.Count; i++)
                {
                    // Exactly one row is selected in each round, so the buttons reflect row i
                    // alone.
                    foreach (ListViewItem item in sources.Items)
                        item.Selected = item.Index == i;
                    Assert.Equal(icones[i], sources.Items[i].ImageIndex);
                    // Where keeps the array's order, Connect, Simulate, Stop, so the join matches
                    // the strings above. No enabled button gives the empty string.
                    Assert.Equal(actifs[i], string.Join(" ", boutons.Where(b => b.Enabled).Select(b => b.Text)));
                }
            }
        }

        [Fact]
        public void GroupsDiagnosis_ARecoveredVariableLosesItsRed()
        {
            using (MopShare mop = new MopShare())
            {
                mop.Bouton("TSP_Diagsource", "TSP_Affichage", "TSP_AffichageGroupes").PerformClick();
                // Nodes[0] is group G1, and this is its second child, V_DIS, whose provider starts
                // disconnected.
                TreeNode variable = mop.Ctrl<TreeView>("CTRL_GroupeTree").Nodes[0].Nodes[1];
                Assert.Equal(Color.Red, variable.ForeColor);

                mop.Ctrl<TabControl>("Tab_Onglets").SelectedIndex = 1;
                mop.Ctrl<ListView>("LTV_Sources").Items[1].Selected = true;
                mop.Ctrl<Button>("BTN_Connecter").PerformClick();
                // Connecting S_DIS from the states tab must clear the red on the groups tree. The
                // new colour is awaited for up to three seconds rather than read right away.
                Assert.True(MopShare.Attendre(() => variable.ForeColor != Color.Red, 3000));
            }
        }

        [Fact]
        public void Panels_NoSpecificDataShowsNoPupitre()
        {
            using (MopShare mop = new MopShare(specificData: false))
            {
                mop.Ctrl<TabControl>("Tab_Onglets").SelectedIndex = 2;
                PupitresListView pupitres = mop.Ctrl<PupitresListView>("CTRL_Pupitres");
                // Searched only inside the panels control, because the form holds another
                // LBL_Erreur.
                Label erreur = mop.Ctrl<Label>("LBL_Erreur", pupitres);
                Assert.False(mop.Ctrl<ListView>("LTV_Pupitre").Visible);
                Assert.True(erreur.Visible);
                Assert.Equal("No pupitre informed on the MOP!", erreur.Text);
            }
        }

        [Fact]
        public void Panels_NoVariableDcIsAFileError_AValueThatIsNoAddressIsInvalidAfterAPing()
        {
            using (MopShare mop = new MopShare())
            {
                mop.Ctrl<TabControl>("Tab_Onglets").SelectedIndex = 2;
                ListView pupitres = mop.Ctrl<ListView>("LTV_Pupitre");
                // P3's file names no VariableDC, so its address is empty and its state reads the
                // file error.
                Assert.Equal("", pupitres.Items[2].SubItems[1].Text);
                Assert.Equal("XML file error!", pupitres.Items[2].SubItems[3].Text);
                // P2 starts as Not tested, before any ping.
                Assert.Equal("Not tested", pupitres.Items[1].SubItems[2].Text);

                // V_DIS's value, "no address", is expected to turn into the invalid-address
                // message once it has been pinged. This is given up to fifteen seconds.
                Assert.True(MopShare.Attendre(() => pupitres.Items[1].SubItems[2].Text == "Invalid IP address!", 15000));
                Assert.Equal("no address", pupitres.Items[1].SubItems[1].Text);
            }
        }

        [Fact]
        public void TabChange_ShowsOnlyThatTabsToolbar()
        {
            using (MopShare mop = new MopShare())
            {
                TabControl onglets = mop.Ctrl<TabControl>("Tab_Onglets");
                string[] barres = { "TSP_Diagsource", "TSP_EtatSources", "TSP_Pupitres" };
                // The order 1, 2, 0 ends back on the first tab, so every toolbar is seen to show
                // and then hide. Single fails when no toolbar or more than one is visible.
                foreach (int onglet in new[] { 1, 2, 0 })
                {
                    onglets.SelectedIndex = onglet;
                    Assert.Equal(barres[onglet], barres.Single(b => mop.Ctrl<ToolStrip>(b).Visible));
                }
            }
        }
    }
}
