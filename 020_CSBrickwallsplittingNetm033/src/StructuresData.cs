namespace CS_Brick_wall_splitting_Net_m033
{
    using Tekla.Structures.Plugins;

    /// <summary>
    /// The plugin's data: one attribute per setting, named like the SplitSettings member it fills (the dialog that
    /// named them is not in the repo). Switches (pv..qm) are 1 for on; qn is the user-property list (see SplitSettings).
    /// </summary>
    public class StructuresData
    {
        // filters: cut parts (classes, names), through beams (classes, names), embeds (classes, names)
        [StructuresField("nx")] public string nx;
        [StructuresField("ny")] public string ny;
        [StructuresField("nz")] public string nz;
        [StructuresField("oa")] public string oa;
        [StructuresField("ob")] public string ob;
        [StructuresField("oc")] public string oc;

        // pieces: class, name, part prefix source/prefix/start number, assembly prefix source/prefix/start number
        [StructuresField("od")] public int od;
        [StructuresField("oe")] public string oe;
        [StructuresField("of")] public int of;
        [StructuresField("og")] public string og;
        [StructuresField("oh")] public int oh;
        [StructuresField("oi")] public int oi;
        [StructuresField("oj")] public string oj;
        [StructuresField("ok")] public int ok;

        // through-beam copies: the same settings
        [StructuresField("ol")] public int ol;
        [StructuresField("om")] public string om;
        [StructuresField("oo")] public int oo;
        [StructuresField("op")] public string op;
        [StructuresField("oq")] public int oq;
        [StructuresField("os")] public int os;
        [StructuresField("ot")] public string ot;
        [StructuresField("ou")] public int ou;

        // embed copies: the same settings
        [StructuresField("ov")] public int ov;
        [StructuresField("ow")] public string ow;
        [StructuresField("ox")] public int ox;
        [StructuresField("oy")] public string oy;
        [StructuresField("oz")] public int oz;
        [StructuresField("pa")] public int pa;
        [StructuresField("pb")] public string pb;
        [StructuresField("pc")] public int pc;

        // origin offset
        [StructuresField("pd")] public double pd;
        [StructuresField("pe")] public double pe;
        [StructuresField("pf")] public double pf;

        // connections: pieces, through beams (0 none, 1 cast unit, 2 weld, 3 sub-assembly); embeds (0 sub-assembly, 1 weld)
        [StructuresField("pg")] public int pg;
        [StructuresField("ph")] public int ph;
        [StructuresField("pi")] public int pi;

        // piece type (1 plate, 2 beam), cut sensitivity horizontal/vertical, play types and values, distance types,
        // search scope (0 own assembly), overlaps ignored
        [StructuresField("pj")] public int pj;
        [StructuresField("pk")] public int pk;
        [StructuresField("pl")] public int pl;
        [StructuresField("pm")] public int pm;
        [StructuresField("pn")] public double pn;
        [StructuresField("po")] public int po;
        [StructuresField("pp")] public double pp;
        [StructuresField("pq")] public int pq;
        [StructuresField("pr")] public int pr;
        [StructuresField("ps")] public int ps;
        [StructuresField("pt")] public double pt;
        [StructuresField("pu")] public double pu;

        // switches: take the wall's class/name, prefixes from the wall, start numbers 1 (pieces pv..qa, through
        // beams qb..qg, embeds qh..qm)
        [StructuresField("pv")] public int pv;
        [StructuresField("pw")] public int pw;
        [StructuresField("px")] public int px;
        [StructuresField("py")] public int py;
        [StructuresField("pz")] public int pz;
        [StructuresField("qa")] public int qa;
        [StructuresField("qb")] public int qb;
        [StructuresField("qc")] public int qc;
        [StructuresField("qd")] public int qd;
        [StructuresField("qe")] public int qe;
        [StructuresField("qf")] public int qf;
        [StructuresField("qg")] public int qg;
        [StructuresField("qh")] public int qh;
        [StructuresField("qi")] public int qi;
        [StructuresField("qj")] public int qj;
        [StructuresField("qk")] public int qk;
        [StructuresField("ql")] public int ql;
        [StructuresField("qm")] public int qm;

        // user properties written: NAME=value[:target] entries separated by blanks
        [StructuresField("qn")] public string qn;
    }
}
