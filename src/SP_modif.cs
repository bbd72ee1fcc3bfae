/*
 * Groups Modif records into eleven public lists, one per named category, each created empty with
 * the object so callers can add entries at once; nothing here fills or checks them.
 */
using System.Collections.Generic;

namespace PeptideManager_v2
{
    public class SP_modif
    {
        public List<Modif> Init_Met = new List<Modif>();
        public List<Modif> Carbohyd = new List<Modif>();
        public List<Modif> Disulfid = new List<Modif>();
        public List<Modif> Mod_Res = new List<Modif>();
        public List<Modif> Var_Seq = new List<Modif>();
        public List<Modif> Variant = new List<Modif>();
        public List<Modif> Cross_Link = new List<Modif>();
        public List<Modif> Lipid = new List<Modif>();
        public List<Modif> Propep = new List<Modif>();
        public List<Modif> Signal = new List<Modif>();
        public List<Modif> Transit = new List<Modif>();
    }
}
