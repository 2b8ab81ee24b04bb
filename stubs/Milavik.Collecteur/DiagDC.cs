/*
 * Stand-in for the maker's Milavik.Collecteur library, which is not to be had: one node of the
 * collector's diagnosis tree (the root, a data provider or a variable) with its child nodes.
 */
using System.Collections.Generic;

namespace Milavik.Collecteur
{
    public class DiagDC
    {
        public string Nom { get; private set; }
        public List<DiagDC> Enfants { get; private set; }

        public DiagDC(string nom)
        {
            Nom = nom;
            Enfants = new List<DiagDC>();
        }
    }
}
