/*
 * Stand-in for the maker's client of the IHMP data collector (Milavik.Collecteur), which is not
 * to be had. It reads the data providers (Serveur) with their variables, and the groups, from
 * Collecteur.xml in the XmlData folder handed to the constructor, and keeps the providers' states
 * in memory. While that folder cannot be found the collector counts as lost: CommError is true
 * and the list and read calls give null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Milavik.Collecteur
{
    public class WrapperDC
    {
        private string _XmlDataPath;
        private XmlDocument _Doc;
        private DiagDC _Root;
        private Dictionary<string, StateServer> _Etats = new Dictionary<string, StateServer>();
        private Dictionary<string, XmlElement> _Variables = new Dictionary<string, XmlElement>();
        private Dictionary<string, DiagDC> _DiagVariables = new Dictionary<string, DiagDC>();
        // Pour chaque diag, les serveurs dont son echec depend
        private Dictionary<string, List<string>> _Dependances = new Dictionary<string, List<string>>();

        public WrapperDC(string xmlDataPath, object options, string adresse)
        {
            _XmlDataPath = xmlDataPath;
            XmlDataTools.LoadFile(xmlDataPath + "Collecteur.xml", out _Doc, options);
            if (_Doc == null)
                throw new IOException("Collecteur.xml cannot be read from " + xmlDataPath);

            // Racine, un fils par serveur, sous chaque serveur un fils par variable
            _Root = new DiagDC("Collecteur");
            List<string> tousServeurs = new List<string>();
            _Dependances[_Root.Nom] = tousServeurs;
            foreach (XmlElement srv in _Doc.SelectNodes("//Serveurs/Serveur"))
            {
                string cle = srv.GetAttribute("Nom");
                _Etats.Add(cle, (StateServer)Enum.Parse(typeof(StateServer), srv.GetAttribute("Etat")));
                tousServeurs.Add(cle);
                List<string> dependance = new List<string> { cle };
                DiagDC diagSrv = new DiagDC(cle);
                _Dependances[cle] = dependance;
                _Root.Enfants.Add(diagSrv);

                foreach (XmlElement var in srv.SelectNodes("Variable"))
                {
                    DiagDC diagVar = new DiagDC(var.GetAttribute("Nom"));
                    _Variables[diagVar.Nom] = var;
                    _DiagVariables[diagVar.Nom] = diagVar;
                    _Dependances[diagVar.Nom] = dependance;
                    diagSrv.Enfants.Add(diagVar);
                }
            }
        }

        public bool CommError
        {
            get { return !Directory.Exists(_XmlDataPath); }
        }

        public DiagDC GetDiagRoot()
        {
            return _Root;
        }

        public DiagDC GetDiagVariable(string nom)
        {
            DiagDC diag;
            _DiagVariables.TryGetValue(nom, out diag);
            return diag;
        }

        // Chaque serveur : { cle, libelle, nom de l'etat }
        public void ListServeurs(out ArrayList alSrv)
        {
            alSrv = null;
            if (CommError)
                return;
            alSrv = new ArrayList();
            foreach (XmlElement srv in _Doc.SelectNodes("//Serveurs/Serveur"))
                alSrv.Add(new string[] { srv.GetAttribute("Nom"), srv.GetAttribute("Libelle"), _Etats[srv.GetAttribute("Nom")].ToString() });
        }

        public StateServer GetStateServer(string cle)
        {
            return _Etats[cle];
        }

        public void ConnectServer(string cle)
        {
            _Etats[cle] = StateServer.CONNECTED;
        }

        public void SimuleServer(string cle)
        {
            _Etats[cle] = StateServer.SIMULATING;
        }

        public void DeconnectServer(string cle)
        {
            _Etats[cle] = StateServer.DISCONNECTED;
        }

        public void ListGroupes(out ArrayList alGroupes)
        {
            alGroupes = null;
            if (CommError)
                return;
            alGroupes = new ArrayList();
            foreach (XmlElement grp in _Doc.SelectNodes("//Groupes/Groupe"))
                alGroupes.Add(grp.GetAttribute("Nom"));
        }

        public void ListVariables(string groupe, out ArrayList alVars)
        {
            alVars = null;
            if (CommError)
                return;
            alVars = new ArrayList();
            foreach (XmlElement grp in _Doc.SelectNodes("//Groupes/Groupe"))
                if (grp.GetAttribute("Nom") == groupe)
                    foreach (XmlNode var in grp.SelectNodes("Variable"))
                        alVars.Add(var.InnerText);
        }

        // Un diag est en echec tant qu'un des serveurs dont il depend n'est ni connecte ni en simulation
        public void Diag_IsEnEchec(string[] noms, TypeOperation type, out SortedList slEnEchec)
        {
            slEnEchec = null;
            if (CommError)
                return;
            slEnEchec = new SortedList();
            List<string> serveurs;
            foreach (string nom in noms)
                if (nom != null && _Dependances.TryGetValue(nom, out serveurs))
                    slEnEchec[nom] = serveurs.Exists(cle => _Etats[cle] != StateServer.CONNECTED && _Etats[cle] != StateServer.SIMULATING);
        }

        public void Variables_ReadValue(string[] noms, out SortedList slValeurs)
        {
            slValeurs = null;
            if (CommError)
                return;
            slValeurs = new SortedList();
            XmlElement var;
            foreach (string nom in noms)
                if (nom != null && _Variables.TryGetValue(nom, out var))
                    slValeurs[nom] = var.GetAttribute("Valeur");
        }

        public bool IsReservedMutex(string nom)
        {
            XmlElement var;
            return _Variables.TryGetValue(nom, out var) && var.GetAttribute("Mutex") == "true";
        }
    }
}
