/*
 * Stand-in for the maker's operations list control (Milavik.DiagnostiqueView), which is not to
 * be had. It lists the variables under a diagnosis node (the node itself when it has none) with
 * their state, OK or Failed, as the collector reports it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Milavik.Collecteur;

namespace Milavik.DiagnostiqueView
{
    public class OperationsListView : ListView
    {
        private WrapperDC _Wrapper;

        // Gardee seulement : le remplacant n'a pas de menu
        public bool ActiveMenu { get; set; }

        public OperationsListView()
        {
            View = View.Details;
            Columns.Add("Operation", 120);
            Columns.Add("State", 60);
        }

        public void Init(WrapperDC wrapper)
        {
            _Wrapper = wrapper;
        }

        private void ListerVariables(DiagDC diag, List<string> lstRes)
        {
            if (diag.Enfants.Count == 0)
                lstRes.Add(diag.Nom);
            foreach (DiagDC enfant in diag.Enfants)
                ListerVariables(enfant, lstRes);
        }

        public void FillList(DiagDC diag)
        {
            BeginUpdate();
            Items.Clear();
            if (diag != null)
            {
                List<string> noms = new List<string>();
                ListerVariables(diag, noms);
                SortedList slEnEchec;
                _Wrapper.Diag_IsEnEchec(noms.ToArray(), TypeOperation.ALL, out slEnEchec);
                if (slEnEchec != null)
                    foreach (string nom in noms)
                        Items.Add(new ListViewItem(new[] { nom, slEnEchec.ContainsKey(nom) && (bool)slEnEchec[nom] ? "Failed" : "OK" }));
            }
            EndUpdate();
        }
    }
}
