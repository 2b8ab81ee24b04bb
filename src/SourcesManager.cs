/*
 * Lists the data servers known to the wrapper, with an icon for each state, and drives them
 * through Connect, Simulate and Stop buttons. Init stores the wrapper, fills the list, applies the
 * states and starts a one-second timer that reapplies them while the control is visible. Each
 * row's Tag holds the server key from the wrapper. That key is used both to look up states and as
 * the argument of the connect, simulate and stop calls. Button enabling is recomputed from the
 * selected rows' live states after every state refresh and every selection change.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Milavik.Collecteur;
using System.ComponentModel;
using DiagnostiqueSource.Properties;
using System.Drawing;
using System.Collections.Generic;

namespace DiagnostiqueSource
{
    public class SourcesManager : UserControl
    {
        // Instance du Wrapper
        private WrapperDC _Wrapper;

        // Designer component
        private IContainer components;
        private ListView LTV_Sources;
        private Button BTN_Connecter;
        private Button BTN_Simuler;
        private Button BTN_Arreter;
        private Timer TMR_Refresh;
        private ColumnHeader Col1;

        public SourcesManager()
        {
            // Designer
            InitializeComponent();

            // Chargement des icones des serveurs
            ImageList il = new ImageList();
            // The order here fixes the indexes RefreshStatut uses: 0 Connecter, 1 Arreter, 2
            // Simuler, 3 Connecting, 4 Stopping, and 5 a blank 16x16 bitmap.
            il.Images.Add(Resources.Connecter);
            il.Images.Add(Resources.Arreter);
            il.Images.Add(Resources.Simuler);
            il.Images.Add(Resources.Connecting);
            il.Images.Add(Resources.Stopping);
            il.Images.Add(new Bitmap(16, 16));
            il.TransparentColor = Color.White;
            LTV_Sources.SmallImageList = il;

            // Icones boutons
            Bitmap b = new Bitmap(Resources.Connecter);
            b.MakeTransparent(Color.White);
            BTN_Connecter.Image = b;
            b = new Bitmap(Resources.Simuler);
            b.MakeTransparent(Color.White);
            BTN_Simuler.Image = b;
            b = new Bitmap(Resources.Arreter);
            b.MakeTransparent(Color.White);
            BTN_Arreter.Image = b;
        }

        public void Init(WrapperDC wrapper)
        {
            // Memorisation de l'interface de service
            this._Wrapper = wrapper;

            // Remplissage de la liste
            FillList();

            // Fetch de l'etat des sources
            RefreshStatut();

            // Autorefresh
            this.TMR_Refresh.Start();
        }

        // Reinitialise la liste des serveurs et rafraichit leurs statuts
        public void Actualiser()
        {
            // Remplissage de la liste
            FillList();

            // et refetercher les statuts
            RefreshStatut();
        }

        /// <summary>
        /// Remplissage de la liste des serveurs
        /// </summary>
        private void FillList()
        {
            this.LTV_Sources.BeginUpdate();
            // Clearing first lets Actualiser rebuild the list without duplicates. Every row starts
            // with image 0 until RefreshStatut sets its state icon.
            this.LTV_Sources.Items.Clear();
            ArrayList alSrv;
            _Wrapper.ListServeurs(out alSrv);
            if (alSrv != null)
                foreach (string[] s in alSrv)
                {
                    // Each entry is a string array: index 1 is the displayed text and index 0 is
                    // the key kept in Tag.
                    ListViewItem item = new ListViewItem(s[1], 0);
                    item.Tag = s[0];
                    this.LTV_Sources.Items.Add(item);
                }
            // The column is sized to the longest server text, since the header is hidden.
            this.Col1.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            this.LTV_Sources.EndUpdate();
        }

        public void RefreshStatut()
        {
            ArrayList alSrv;
            // The server list is fetched again so the states are current. A null list leaves icons
            // and buttons as they were.
            _Wrapper.ListServeurs(out alSrv);
            if (alSrv == null)
                return;

            // Construire le dico NOM::STATUT
            Dictionary<string, StateServer> dico = new Dictionary<string, StateServer>();
            foreach (string[] s in alSrv)
                dico.Add(s[0], (StateServer)Enum.Parse(typeof(StateServer), s[2]));

            // Appliquer les statuts sur la liste
            this.LTV_Sources.BeginUpdate();
            foreach (ListViewItem item in this.LTV_Sources.Items)
            {
                // A row whose server the list no longer holds keeps its icon.
                StateServer etat;
                if (!dico.TryGetValue(item.Tag.ToString(), out etat))
                    continue;
                // Any state without a case below keeps index 1.
                int icon = 1;   // Deconnected by default
                switch (etat)
                {
                    case StateServer.CONNECTED:
                        icon = 0;
                        break;
                    case StateServer.DISCONNECTED:
                        icon = 1;
                        break;
                    case StateServer.LAUNCHING:
                        icon = 3;
                        break;
                    case StateServer.STOPPING:
                        icon = 4;
                        break;
                    case StateServer.SIMULATING:
                        icon = 2;
                        break;
                    case StateServer.ERROR:
                        // ERROR shows the blank bitmap at index 5, so the row has no visible icon.
                        icon = 5;
                        break;
                }
                item.ImageIndex = icon;
            }

            this.LTV_Sources.EndUpdate();

            // Buttons follow state changes too, not only selection changes.
            RefreshSelection();
        }

        private void RefreshSelection()
        {
            // Initialisation de l'etat des boutons
            bool bSelConnect = false;
            bool bSelDeconnect = false;

            // Obtention de l'etat  des boutons
            if (LTV_Sources.SelectedItems.Count > 0)
                foreach (ListViewItem item in LTV_Sources.SelectedItems)
                {
                    // States are read from the wrapper for each item, not from the dictionary
                    // built in RefreshStatut. ERROR and unlisted states enable nothing.
                    switch (_Wrapper.GetStateServer(item.Tag.ToString()))
                    {
                        case StateServer.CONNECTED:
                            bSelDeconnect = true;
                            break;
                        case StateServer.DISCONNECTED:
                            bSelConnect = true;
                            break;
                        case StateServer.LAUNCHING:
                            bSelDeconnect = true;
                            break;
                        case StateServer.STOPPING:
                            bSelConnect = true;
                            break;
                        case StateServer.SIMULATING:
                            bSelDeconnect = true;
                            break;
                    }
                }

            // Affectation Etat des boutons
            BTN_Arreter.Enabled = bSelDeconnect;
            BTN_Connecter.Enabled = bSelConnect;
            // Simulate is allowed exactly when Connect is.
            BTN_Simuler.Enabled = bSelConnect;
        }

        private void TMR_Refresh_Tick(object sender, EventArgs e)
        {
            this.TMR_Refresh.Stop();
            // While the control is hidden no state is fetched, but the timer keeps running, so
            // refreshing resumes within a second of the control being shown.
            if (this.Visible)
                RefreshStatut();
            this.TMR_Refresh.Start();
        }

        private void LTV_Sources_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshSelection();
        }

        private void BTN_Connecter_Click(object sender, EventArgs e)
        {
            // Each selected server is connected in turn. States are then refreshed at once,
            // without waiting for the next tick.
            foreach (ListViewItem item in LTV_Sources.SelectedItems)
                _Wrapper.ConnectServer(item.Tag as string);
            RefreshStatut();
        }

        private void BTN_Simuler_Click(object sender, EventArgs e)
        {
            // Same pattern as Connect: each selected server is put into simulation, then icons and
            // buttons are refreshed.
            foreach (ListViewItem item in LTV_Sources.SelectedItems)
                _Wrapper.SimuleServer(item.Tag as string);
            RefreshStatut();
        }

        private void BTN_Arreter_Click(object sender, EventArgs e)
        {
            // Each selected server is disconnected, then icons and buttons are refreshed.
            foreach (ListViewItem item in LTV_Sources.SelectedItems)
                _Wrapper.DeconnectServer(item.Tag as string);
            RefreshStatut();
        }

        #region Component designer generated code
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
            this.LTV_Sources = new System.Windows.Forms.ListView();
            this.Col1 = new System.Windows.Forms.ColumnHeader();
            this.BTN_Connecter = new System.Windows.Forms.Button();
            this.BTN_Simuler = new System.Windows.Forms.Button();
            this.BTN_Arreter = new System.Windows.Forms.Button();
            this.TMR_Refresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // LTV_Sources
            // 
            this.LTV_Sources.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LTV_Sources.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Col1});
            this.LTV_Sources.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.LTV_Sources.HideSelection = false;
            this.LTV_Sources.Location = new System.Drawing.Point(102, 3);
            this.LTV_Sources.Name = "LTV_Sources";
            this.LTV_Sources.Size = new System.Drawing.Size(296, 279);
            this.LTV_Sources.TabIndex = 0;
            this.LTV_Sources.UseCompatibleStateImageBehavior = false;
            this.LTV_Sources.View = System.Windows.Forms.View.Details;
            this.LTV_Sources.SelectedIndexChanged += new System.EventHandler(this.LTV_Sources_SelectedIndexChanged);
            // 
            // BTN_Connecter
            // 
            this.BTN_Connecter.Enabled = false;
            this.BTN_Connecter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTN_Connecter.Location = new System.Drawing.Point(3, 3);
            this.BTN_Connecter.Name = "BTN_Connecter";
            this.BTN_Connecter.Size = new System.Drawing.Size(93, 23);
            this.BTN_Connecter.TabIndex = 1;
            this.BTN_Connecter.Text = "Connect";
            this.BTN_Connecter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BTN_Connecter.UseVisualStyleBackColor = true;
            this.BTN_Connecter.Click += new System.EventHandler(this.BTN_Connecter_Click);
            // 
            // BTN_Simuler
            // 
            this.BTN_Simuler.Enabled = false;
            this.BTN_Simuler.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTN_Simuler.Location = new System.Drawing.Point(3, 32);
            this.BTN_Simuler.Name = "BTN_Simuler";
            this.BTN_Simuler.Size = new System.Drawing.Size(93, 23);
            this.BTN_Simuler.TabIndex = 2;
            this.BTN_Simuler.Text = "Simulate";
            this.BTN_Simuler.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BTN_Simuler.UseVisualStyleBackColor = true;
            this.BTN_Simuler.Click += new System.EventHandler(this.BTN_Simuler_Click);
            // 
            // BTN_Arreter
            // 
            this.BTN_Arreter.Enabled = false;
            this.BTN_Arreter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTN_Arreter.Location = new System.Drawing.Point(3, 61);
            this.BTN_Arreter.Name = "BTN_Arreter";
            this.BTN_Arreter.Size = new System.Drawing.Size(93, 23);
            this.BTN_Arreter.TabIndex = 3;
            this.BTN_Arreter.Text = "Stop";
            this.BTN_Arreter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BTN_Arreter.UseVisualStyleBackColor = true;
            this.BTN_Arreter.Click += new System.EventHandler(this.BTN_Arreter_Click);
            // 
            // TMR_Refresh
            // 
            this.TMR_Refresh.Interval = 1000;
            this.TMR_Refresh.Tick += new System.EventHandler(this.TMR_Refresh_Tick);
            // 
            // SourcesManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BTN_Arreter);
            this.Controls.Add(this.LTV_Sources);
            this.Controls.Add(this.BTN_Simuler);
            this.Controls.Add(this.BTN_Connecter);
            this.Name = "SourcesManager";
            this.Size = new System.Drawing.Size(401, 285);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
