namespace CS_Brick_wall_splitting_Net_m033
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Tekla.Structures;
    using Tekla.Structures.Model;
    using Tekla.Structures.Plugins;

    /// <summary>
    /// The settings the split reads: the data's values (an unset number is 0, an unset start number 1, an unset piece
    /// type 1 (plates); a switch is on when 1), the picked wall and whether there is one to split, and the user
    /// properties to write.
    /// </summary>
    public class SplitSettings
    {
        private readonly CSBrickWallSplittingPlugin plugin;

        /// <summary>True when a part was picked: the split runs.</summary>
        public bool amh;

        /// <summary>The picked object (the wall), null when nothing was picked.</summary>
        public ModelObject ami;

        public string nx, ny, nz, oa, ob, oc;
        public int od;
        public string oe;
        public int of;
        public string og;
        public int oh;
        public int oi;
        public string oj;
        public int ok;
        public int ol;
        public string om;
        public int oo;
        public string op;
        public int oq;
        public int os;
        public string ot;
        public int ou;
        public int ov;
        public string ow;
        public int ox;
        public string oy;
        public int oz;
        public int pa;
        public string pb;
        public int pc;
        public double pd, pe, pf;
        public int pg, ph, pi, pj, pk, pl, pm;
        public double pn;
        public int po;
        public double pp;
        public int pq, pr, ps;
        public double pt, pu;
        public bool pv, pw, px, py, pz, qa, qb, qc, qd, qe, qf, qg, qh, qi, qj, qk, ql, qm;

        /// <summary>The user properties to write on the pieces and copies.</summary>
        public List<UDAdata> qn;

        public SplitSettings(CSBrickWallSplittingPlugin plugin, StructuresData data)
        {
            this.plugin = plugin;
            nx = S(data.nx); ny = S(data.ny); nz = S(data.nz); oa = S(data.oa); ob = S(data.ob); oc = S(data.oc);
            od = I(data.od, 0); oe = S(data.oe); of = I(data.of, 0); og = S(data.og); oh = I(data.oh, 1);
            oi = I(data.oi, 0); oj = S(data.oj); ok = I(data.ok, 1);
            ol = I(data.ol, 0); om = S(data.om); oo = I(data.oo, 0); op = S(data.op); oq = I(data.oq, 1);
            os = I(data.os, 0); ot = S(data.ot); ou = I(data.ou, 1);
            ov = I(data.ov, 0); ow = S(data.ow); ox = I(data.ox, 0); oy = S(data.oy); oz = I(data.oz, 1);
            pa = I(data.pa, 0); pb = S(data.pb); pc = I(data.pc, 1);
            pd = D(data.pd); pe = D(data.pe); pf = D(data.pf);
            pg = I(data.pg, 0); ph = I(data.ph, 0); pi = I(data.pi, 0); pj = I(data.pj, 1);
            pk = I(data.pk, 0); pl = I(data.pl, 0); pm = I(data.pm, 0); pn = D(data.pn); po = I(data.po, 0); pp = D(data.pp);
            pq = I(data.pq, 0); pr = I(data.pr, 0); ps = I(data.ps, 0); pt = D(data.pt); pu = D(data.pu);
            pv = B(data.pv); pw = B(data.pw); px = B(data.px); py = B(data.py); pz = B(data.pz); qa = B(data.qa);
            qb = B(data.qb); qc = B(data.qc); qd = B(data.qd); qe = B(data.qe); qf = B(data.qf); qg = B(data.qg);
            qh = B(data.qh); qi = B(data.qi); qj = B(data.qj); qk = B(data.qk); ql = B(data.ql); qm = B(data.qm);
            qn = UDAdata.ParseList(S(data.qn));
        }

        /// <summary>Reads the picked wall from the input: the first input's object.</summary>
        public void ReadInput(List<PluginBase.InputDefinition> inputs)
        {
            ami = null;
            if (inputs != null && inputs.Count > 0)
            {
                var identifier = inputs[0].GetInput() as Identifier;
                if (identifier != null)
                    ami = plugin.Model.SelectModelObject(identifier);
            }
            amh = ami is Part;
        }

        /// <summary>Sets each user property back to its given value (for the wall pieces).</summary>
        public void ResetUserProperties()
        {
            foreach (var uda in qn)
                uda.Value = uda.GivenValue;
        }

        /// <summary>For a through beam's copy: a user property given without a value takes the source beam's value.</summary>
        public void TakeUserPropertiesFrom(Beam beam)
        {
            foreach (var uda in qn)
                uda.Value = uda.GivenValue.Length > 0 ? uda.GivenValue : uda.ReadAttribute(beam);
        }

        private static string S(string value) { return value ?? string.Empty; }

        private static int I(int value, int unset) { return value == int.MinValue ? unset : value; }

        private static double D(double value) { return value == int.MinValue ? 0.0 : value; }

        private static bool B(int value) { return value == 1; }
    }
}
