using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DiagnostiqueSource.Tests
{
    /// <summary>
    /// A MOP share laid in a fresh working folder, its UNC paths as plain file names (as Mono
    /// takes them), and the program's MainForm started on it.
    /// </summary>
    public sealed class MopShare : IDisposable
    {
        public const string Adresse = "127.0.0.1";
        /// <summary>
        /// The case differs from SpecificData and EcrirePupitres (Ihmp\XmlData against
        /// IHMP\XMLData), so on a file system that tells case apart these are two folders. Both
        /// Collecteur.xml files use the same template, so the providers read the same either way.
        /// </summary>
        public const string XmlData = @"\\" + Adresse + @"\Ihmp\XmlData\";
        public const string SpecificData = @"\\" + Adresse + @"\IHMP\XMLData\Specific_data";

        /// <summary>
        /// Six providers in StateServer's order, CONNECTED to ERROR. Only S_CON and S_DIS have a
        /// variable, and group G1 lists those two. {0} takes the Pupitre elements. V_CON's value
        /// ends in CR LF through the character references.
        /// </summary>
        public const string Collecteur =
            "<Collecteur><Serveurs>" +
            "<Serveur Nom='S_CON' Libelle='Connected' Etat='CONNECTED'><Variable Nom='V_CON' Valeur='127.0.0.1&#13;&#10;' Mutex='true'/></Serveur>" +
            "<Serveur Nom='S_DIS' Libelle='Disconnected' Etat='DISCONNECTED'><Variable Nom='V_DIS' Valeur='no address' Mutex='false'/></Serveur>" +
            "<Serveur Nom='S_LAU' Libelle='Launching' Etat='LAUNCHING'/>" +
            "<Serveur Nom='S_STO' Libelle='Stopping' Etat='STOPPING'/>" +
            "<Serveur Nom='S_SIM' Libelle='Simulating' Etat='SIMULATING'/>" +
            "<Serveur Nom='S_ERR' Libelle='Error' Etat='ERROR'/>" +
            "</Serveurs><Groupes><Groupe Nom='G1'><Variable>V_CON</Variable><Variable>V_DIS</Variable></Groupe></Groupes>" +
            "<Pupitres>{0}</Pupitres></Collecteur>";

        /// <summary>
        /// A new GUID folder for each instance, so one test's files are not left for the next.
        /// </summary>
        private readonly string _Dossier = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        /// <summary>
        /// Kept so that Dispose can put the working directory back. The share paths resolve against
        /// the current directory.
        /// </summary>
        private readonly string _Origine = Directory.GetCurrentDirectory();
        public MainForm Form;

        public MopShare(bool specificData = true)
        {
            Directory.CreateDirectory(_Dossier);
            Directory.SetCurrentDirectory(_Dossier);
            Directory.CreateDirectory(XmlData);
            // The providers' file gets an empty panel list. The panels' copy is written next.
            File.WriteAllText(XmlData + "Collecteur.xml", string.Format(Collecteur, ""));
            EcrirePupitres("P1", "P2", "P3");
            if (specificData)
            {
                Directory.CreateDirectory(SpecificData);
                // P1 and P2 each name one variable, V_CON and V_DIS. P3 names none, which
                // RuleTests expects to show as an XML file error.
                File.WriteAllText(SpecificData + @"\P1\IhmpPupitre.xml", "<Pupitre><VariableDC>V_CON</VariableDC></Pupitre>");
                File.WriteAllText(SpecificData + @"\P2\IhmpPupitre.xml", "<Pupitre><VariableDC>V_DIS</VariableDC></Pupitre>");
                File.WriteAllText(SpecificData + @"\P3\IhmpPupitre.xml", "<Pupitre></Pupitre>");
            }

            Form = new MainForm(Adresse);
            Form.Show();
            // Pumps messages for up to the default ten seconds until the tree has its root. If it
            // never does, the assert throws inside the constructor.
            Assert.True(Attendre(() => Ctrl<TreeView>("CTRL_SourceTree").Nodes.Count > 0));
        }

        /// <summary>Writes the panels' copy of Collecteur.xml declaring these panels.</summary>
        public void EcrirePupitres(params string[] pupitres)
        {
            // Each name becomes one element. For example, P1 and P2 give
            // <Pupitre>P1</Pupitre><Pupitre>P2</Pupitre>.
            File.WriteAllText(@"\\" + Adresse + @"\IHMP\XMLData\Collecteur.xml",
                string.Format(Collecteur, string.Concat(pupitres.Select(p => "<Pupitre>" + p + "</Pupitre>"))));
        }

        public T Ctrl<T>(string nom, Control parent = null) where T : Control
        {
            // Searches every descendant of the form, or of parent when one is given. Single throws
            // when the name matches no control or several.
            return (T)(parent ?? Form).Controls.Find(nom, true).Single();
        }

        /// <summary>A toolbar's item, or an item of its drop-down when a menu name is given.</summary>
        public ToolStripItem Bouton(string barre, string nom, string menu = null)
        {
            ToolStripItem item = Ctrl<ToolStrip>(barre).Items[nom];
            // Items[nom] gives null for an unknown key, so a wrong name fails at the cast or at
            // the caller's PerformClick.
            return menu == null ? item : ((ToolStripDropDownItem)item).DropDownItems[menu];
        }

        /// <summary>Pumps the form's messages until the condition holds, at most the given time.</summary>
        public static bool Attendre(Func<bool> condition, int ms = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // A condition that already holds returns at once, with no pumping.
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > ms)
                    return false;
                // Each round delivers pending messages, timer ticks included, then sleeps 20 ms.
                // The limit is checked only between rounds, so one round can run past it.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            // The form goes first. Then the working directory is put back, since the current
            // directory may not be deletable. Last, the temp folder and everything under it are
            // removed.
            Form.Dispose();
            Directory.SetCurrentDirectory(_Origine);
            Directory.Delete(_Dossier, true);
        }
    }
}
