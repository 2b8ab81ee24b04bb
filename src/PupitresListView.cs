/*
 * Lists the operator consoles declared on a MOP station with their IP address, ping result and
 * IHMP status, refreshed every two seconds. Init stores the wrapper and MOP address, fills the
 * list from the MOP's shared XML files and starts the timer. Each tick stops the timer and starts
 * a worker thread that pings every console into _DicoPing. That thread then hands RefreshList and
 * the timer restart back to the UI thread through Invoke. FillList, RefreshList and the worker all
 * read _DicoPupVar, which maps each console name to the diagnostic variable that holds its IP
 * address and IHMP mutex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DiagnostiqueSource.Properties;
using Milavik.Collecteur;
using System.Net;
using System.ComponentModel;
using System.Net.NetworkInformation;

namespace DiagnostiqueSource
{
    public class PupitresListView : UserControl
    {
        // Instance du Wrapper
        private WrapperDC _Wrapper;

        // Initialise à chaque remplissage de la liste des pupitres,
        // lit les variables dans les fichiers xml des pupitres
        private Dictionary<string, string> _DicoPupVar;

        // Contient les résultats des ping
        private Dictionary<string, string> _DicoPing = new Dictionary<string, string>();

        // Adresse IP du MOP choisi pour la connexion
        private string _AdresseMOP;

        // Designer component
        private IContainer components;
        private ColumnHeader ColNomPupitre;
        private ColumnHeader ColPing;
        private ColumnHeader ColMotDeVie;
        private ListView LTV_Pupitre;
        private System.Windows.Forms.Timer TMR_Refresh;
        private ColumnHeader ColIp;
        private Label LBL_Erreur;

        public PupitresListView()
        {
            // Designer
            InitializeComponent();

            // Sizes each column to its header text.
            ColPing.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            ColIp.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            ColMotDeVie.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            ColNomPupitre.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        public void Init(WrapperDC wrapper, string adresseMOP)
        {
            // Memorisation de l'instance du wrapper
            _Wrapper = wrapper;

            // Memorisation de l'adresse du mop
            _AdresseMOP = adresseMOP;

            // Remplissage de la liste
            FillList();

            // Démarrage du refresh des etats Ping et Ihmp
            TMR_Refresh.Start();
        }

        // Reinitialise la liste des pupitres avec les nouvelles informations du fichier de configuration
        public void Actualiser()
        {
            FillList();
        }

        /// <summary>
        /// Remplissage de la liste des Pupitres
        /// </summary>
        private void FillList()
        {
            // An empty dictionary means the MOP share is missing, Collecteur.xml failed to load,
            // or it declares no consoles.
            _DicoPupVar = getListPupitres();

            // Pas de pupitres d'informe sur le mop
            if (_DicoPupVar.Count == 0)
            {
                // Affichage du label d'erreur.
                LTV_Pupitre.Visible = false;
                LBL_Erreur.Text = Resources.IDS_NoPupitre;
                LBL_Erreur.Visible = true;
                return;
            }

            // On est dans le bon chemin.
            LBL_Erreur.Visible = false;
            LTV_Pupitre.Visible = true;
            LTV_Pupitre.BeginUpdate();
            LTV_Pupitre.Items.Clear();

            // Affichage des pupitres.
            using (Dictionary<string, string>.Enumerator Enumerator = _DicoPupVar.GetEnumerator())
                while (Enumerator.MoveNext())
                {
                    string panelName = Enumerator.Current.Key;
                    string adresseIp = null;
                    string pingResult;
                    // A console that no ping round has reached yet shows Not tested. The lock
                    // keeps the read apart from the ping thread's writes.
                    lock (_DicoPing)
                        if (!_DicoPing.TryGetValue(panelName, out pingResult))
                            pingResult = Resources.IDS_NonTesté;
                    string ihmpStatus = Resources.IDS_ErrFichier;
                    // Without a VariableDC the row keeps the file-error status and a null IP.
                    if (!string.IsNullOrEmpty(Enumerator.Current.Value))
                    {
                        // IHMP reads Launched when the wrapper reports the console's variable
                        // mutex as reserved, and Stopped otherwise.
                        ihmpStatus = _Wrapper.IsReservedMutex(Enumerator.Current.Value)
                                         ? Resources.IDS_Démarré
                                         : Resources.IDS_Arrêté;
                        adresseIp = GetAdresseIp(Enumerator.Current.Value);
                    }
                    // The array order must match the column order set in InitializeComponent
                    // (name, IP, ping, IHMP), because RefreshList writes sub-items 1 to 3 by
                    // position.
                    ListViewItem item = new ListViewItem(new[] { panelName, adresseIp, pingResult, ihmpStatus });
                    LTV_Pupitre.Items.Add(item);
                }
            LTV_Pupitre.EndUpdate();
        }

        private Dictionary<string, string> getListPupitres()
        {
            Dictionary<string, string> listPupitres = new Dictionary<string, string>();

            #region Obtention du nom du pupitre depuis le fichier Collecteur.xml
            // Chemin des specifics data
            string specificDataPath = string.Format(@"\\{0}\IHMP\XMLData\Specific_data", _AdresseMOP);
            // Example: with _AdresseMOP set to MOP1 this checks \\MOP1\IHMP\XMLData\Specific_data.
            // If that folder is absent no XML is read and the empty result brings up the error
            // label.
            if (!Directory.Exists(specificDataPath))
                return listPupitres;

            // Ouverture du fichier Collecteur.xml
            XmlDocument doc;
            XmlDataTools.LoadFile(string.Format(@"\\{0}\IHMP\XMLData\Collecteur.xml", _AdresseMOP), out doc, null);

            // A document that failed to load gives an empty dictionary.
            if (doc != null)
                // Obtention des noms des pupitres definis dans le fichier Collecteur.xml du MOP
                foreach (XmlNode node in doc.SelectNodes("//Pupitres/Pupitre"))
                {
                    string panelName = node.InnerText;
                    // For a console named P1 this reads the //VariableDC node of
                    // Specific_data\P1\IhmpPupitre.xml on the MOP share.
                    string variableDc = XmlDataTools.ReadNodeTextValue(string.Format(@"{0}\{1}\IhmpPupitre.xml", specificDataPath, panelName), "//VariableDC", null, XmlDataTools.ContexteIhmpWin);
                    // Add throws if Collecteur.xml names the same console twice.
                    listPupitres.Add(panelName, variableDc);
                }
            #endregion

            return listPupitres;
        }

        private void RefreshList()
        {
            LTV_Pupitre.BeginUpdate();

            foreach (ListViewItem item in LTV_Pupitre.Items)
            {
                // Obtention du nom de la VAR du pupitre
                string panelName = item.Text;
                // Each row's text is a key of _DicoPupVar because both come from the same FillList
                // pass.
                string variableToRead = _DicoPupVar[panelName];

                // Obtention du resultat du ping
                string pingResult;
                if (!_DicoPing.TryGetValue(panelName, out pingResult))
                    pingResult = Resources.IDS_NonTesté;

                // Obtention du mutex
                string ihmpStatus = Resources.IDS_ErrFichier;

                // Obtention de l'etat du mutex si la variable est renseignée
                string adresseIp = null;
                if (!string.IsNullOrEmpty(variableToRead))
                {
                    ihmpStatus = _Wrapper.IsReservedMutex(variableToRead) ? Resources.IDS_Démarré : Resources.IDS_Arrêté;
                    adresseIp = GetAdresseIp(variableToRead);
                }

                // Affectation du ping
                item.SubItems[1].Text = adresseIp;
                item.SubItems[2].Text = pingResult;
                item.SubItems[3].Text = ihmpStatus;
            }

            LTV_Pupitre.EndUpdate();
        }

        private string GetAdresseIp(string nomVar)
        {
            // Lecture de l'adresse IP dans la variable de diagnostic contenue dans le mutex.
            SortedList sl;
            // The wrapper returns a name-to-value list, and only the entry for nomVar is used.
            _Wrapper.Variables_ReadValue(new string[] { nomVar }, out sl);
            if (sl != null && sl.Count > 0)
            {
                // A value that is not a string gives null, as does a null or empty result list.
                string res = sl[nomVar] as string;
                if (res != null)
                {
                    // Line breaks are stripped so CheckIpAddr can parse the text and the cell
                    // shows it on one line. For example, "host\r\n" becomes "host".
                    res = res.Replace("\n", "");
                    res = res.Replace("\r", "");
                }
                return res;
            }
            return null;
        }

        private void TMR_Refresh_Tick(object sender, EventArgs e)
        {
            // The timer stays stopped until the worker thread finishes, so ping rounds never
            // overlap. Ping.Send blocks, which is why the round runs off the UI thread.
            this.TMR_Refresh.Stop();

            Thread t = new Thread(new ThreadStart(PingPupitres));
            t.Start();
        }

        private void PingPupitres()
        {
            // Effacage du dictionnaire des pings
            lock (_DicoPing)
                _DicoPing.Clear();

            // Execution du ping pour la list des pupitres
            using (Dictionary<string, string>.Enumerator enumerator = _DicoPupVar.GetEnumerator())
                while (enumerator.MoveNext())
                {
                    // The IP is read again for each console on every round, so a changed variable
                    // value is picked up by the next ping.
                    string adresseIp = GetAdresseIp(enumerator.Current.Value);
                    // This text stays when the address does not parse or when Send throws.
                    string pingResult = Resources.IDS_adresseIpinvalide;
                    if (CheckIpAddr(adresseIp))
                    {
                        using (Ping p = new Ping())
                        try
                        {
                            PingReply pingRes = p.Send(adresseIp);
                            // Example: a reply shows as "Success (3 ms)", which is the status name
                            // followed by the round trip in milliseconds.
                            pingResult = string.Format("{0} ({1} ms)", pingRes.Status, pingRes.RoundtripTime);
                        }
                        catch { }
                    }
                    lock (_DicoPing)
                        _DicoPing.Add(enumerator.Current.Key, pingResult);
                }

            // Reaffichage de la liste en thread principal
            ThreadCallback tc = new ThreadCallback(RefreshList);
            try
            {
                // RefreshList touches the ListView, so it runs on the UI thread. Invoke throws
                // once the control is disposed or has no handle, and that exception is swallowed.
                this.Invoke(tc);
            }
            catch (Exception) { }

            // Redemarrage du timer
            tc = new ThreadCallback(this.TMR_Refresh.Start);
            try
            {
                // The Forms timer is restarted on the UI thread. If this Invoke fails, the timer
                // stays stopped and periodic pinging ends.
                this.Invoke(tc);
            }
            catch (Exception) { }
        }

        private bool CheckIpAddr(string ipAddress)
        {
            if (string.IsNullOrEmpty(ipAddress))
                return false;

            try
            {
                // Only the success of parsing matters; the parsed value is discarded.
                IPAddress.Parse(ipAddress);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A parameterless delegate, so both RefreshList and Timer.Start can be passed to Invoke.
        /// </summary>
        private delegate void ThreadCallback();

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ColNomPupitre = new System.Windows.Forms.ColumnHeader();
            this.ColPing = new System.Windows.Forms.ColumnHeader();
            this.ColMotDeVie = new System.Windows.Forms.ColumnHeader();
            this.LTV_Pupitre = new System.Windows.Forms.ListView();
            this.ColIp = new System.Windows.Forms.ColumnHeader();
            this.TMR_Refresh = new System.Windows.Forms.Timer(this.components);
            this.LBL_Erreur = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ColNomPupitre
            // 
            this.ColNomPupitre.Text = "Panel name";
            this.ColNomPupitre.Width = 105;
            // 
            // ColPing
            // 
            this.ColPing.Text = "Ping result";
            this.ColPing.Width = 117;
            // 
            // ColMotDeVie
            // 
            this.ColMotDeVie.Text = "Ihmp";
            this.ColMotDeVie.Width = 95;
            // 
            // LTV_Pupitre
            // 
            this.LTV_Pupitre.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColNomPupitre,
            this.ColIp,
            this.ColPing,
            this.ColMotDeVie});
            this.LTV_Pupitre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LTV_Pupitre.Location = new System.Drawing.Point(0, 0);
            this.LTV_Pupitre.Name = "LTV_Pupitre";
            this.LTV_Pupitre.Size = new System.Drawing.Size(323, 327);
            this.LTV_Pupitre.TabIndex = 0;
            this.LTV_Pupitre.UseCompatibleStateImageBehavior = false;
            this.LTV_Pupitre.View = System.Windows.Forms.View.Details;
            // 
            // ColIp
            // 
            this.ColIp.Text = "Ip adress";
            // 
            // TMR_Refresh
            // 
            this.TMR_Refresh.Interval = 2000;
            this.TMR_Refresh.Tick += new System.EventHandler(this.TMR_Refresh_Tick);
            // 
            // LBL_Erreur
            // 
            this.LBL_Erreur.AutoSize = true;
            this.LBL_Erreur.Location = new System.Drawing.Point(66, 46);
            this.LBL_Erreur.Name = "LBL_Erreur";
            this.LBL_Erreur.Size = new System.Drawing.Size(35, 13);
            this.LBL_Erreur.TabIndex = 1;
            this.LBL_Erreur.Text = "label1";
            this.LBL_Erreur.Visible = false;
            // 
            // PupitresListView
            // 
            this.Controls.Add(this.LBL_Erreur);
            this.Controls.Add(this.LTV_Pupitre);
            this.Name = "PupitresListView";
            this.Size = new System.Drawing.Size(323, 327);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
