using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelmeRia
{
    // Written for this build: only what JoinRowsIntoFields and JoinIntoField imply. Each matrix row has a target
    // box bound to its attribute (the row JoinIntoField calls first is Pras01, the next Pras02 ...)
    // and the 21 cell boxes joined into it, in JoinRowsIntoFields's order; OK and Apply join the rows (JoinRowsIntoFields)
    // before they store the values.
    public partial class PelmeRiaForm
    {
        private IContainer components = null;
        /// <summary>The cell separator in a joined row: the builder splits rows on ' '.</summary>
        private string cellSeparator = " ";
        private TextBox bhl, bhq, bhp, bho, bhn, bhy, bhx, bhw, bhv, bhu, bie, bid, bic, bib, bia, bil, bik, bij, bii, bih;
        private TextBox aaq, abm, abl, abk, abj, abi, abh, abg, abf, abe, abd, abc, abb, aba, aaz, aay, aax, aaw, aav, aau, aat;
        private TextBox adz, ady, adx, adw, adv, bht, adu, adt, ads, adr, adq, adp, ado, adn, adm, adl, bhs, adk, adj, adi, adh;
        private TextBox ade, adc, adb, ada, acz, acy, acx, acw, acv, acu, act, acs, acr, acq, acp, aco, acn, acm, acl, ack, acj;
        private TextBox acg, bhr, acf, ace, acd, acc, acb, aca, abz, aby, abx, abw, abv, abu, abt, abs, abr, abq, abp, abo, abn;
        private TextBox ahm, ahl, ahk, ahj, ahi, ahh, ahg, ahf, ahe, ahd, ahc, ahb, aha, agz, agy, agx, agw, agv, agu, agt, ags;
        private TextBox agp, ago, agn, agm, agl, agk, agj, agi, bhz, agh, agg, agf, age, agd, agc, agb, aga, afz, afy, afx, afw;
        private TextBox aft, afs, afr, afq, afp, afo, afn, afm, afl, afk, afj, afi, afh, afg, aff, afe, afd, afc, afb, afa, aez;
        private TextBox aew, aev, aeu, aet, aes, aer, aeq, aep, aeo, aen, aem, ael, aek, aej, aei, aeh, aeg, aef, aee, aed, aec;
        private TextBox als, alr, alq, alp, alo, aln, alm, all, alk, alj, ali, alh, alg, alf, ale, ald, alc, alb, ala, akz, aky;
        private TextBox akx, akw, akv, aku, akt, aks, akr, akq, akp, ako, akn, akm, akl, akk, akj, aki, akh, akg, akf, ake, akd;
        private TextBox akc, akb, aka, ajz, ajy, ajx, ajw, ajv, aju, ajt, ajs, ajr, ajq, ajp, ajo, ajn, ajm, ajl, ajk, ajj, aji;
        private TextBox ajh, ajg, ajf, aje, ajd, ajc, ajb, aja, aiz, aiy, aix, aiw, aiv, aiu, ait, ais, air, aiq, aip, aio, ain;
        private TextBox aoe, aod, aoc, aob, big, aoa, anz, any, anx, anw, anv, anu, ant, ans, anr, anq, anp, ano, ann, anm, anl;
        private TextBox ank, anj, ani, anh, ang, anf, ane, anc, anb, ana, amz, amy, amx, amw, amv, amu, amt, ams, amr, amq, amp;
        private TextBox amo, amn, amm, aml, amk, amj, ami, amh, amg, amf, ame, amd, amc, amb, ama, bif, alz, aly, alx, alw, alv;
        private TextBox aqo, aqn, aqm, aql, aqk, aqj, aqi, aqh, aqg, aqf, aqe, aqd, aqc, aqb, aqa, apz, apy, apx, apw, apv, apu;
        private TextBox apt, aps, apr, apq, app, apo, apn, apm, apl, apk, apj, api, aph, apg, apf, ape, apd, apc, apb, apa, aoz;
        private TextBox aoy, aox, aow, aov, aou, aot, aos, aor, bim, aoq, aop, aoo, aon, aom, aol, aok, aoj, aoi, aoh, aog, aof;
        private TextBox ase, asd, asc, asb, asa, arz, ary, arx, arw, arv, aru, art, ars, arr, arq, arp, aro, arn, arm, arl, ark;
        private TextBox arj, ari, arh, arg, arf, are, ard, arc, arb, ara, aqz, aqy, aqx, aqw, aqv, aqu, aqt, aqs, aqr, aqq, aqp;
        private Button okButton;
        private Button applyButton;

        public PelmeRiaForm()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            JoinRowsIntoFields();
            this.Apply();
            this.Close();
        }

        private void applyButton_Click(object sender, System.EventArgs e)
        {
            JoinRowsIntoFields();
            this.Apply();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.bhl = new TextBox { Name = "bhl" }; this.aaq = new TextBox { Name = "aaq" }; this.abm = new TextBox { Name = "abm" }; this.abl = new TextBox { Name = "abl" }; this.abk = new TextBox { Name = "abk" }; this.abj = new TextBox { Name = "abj" }; this.abi = new TextBox { Name = "abi" }; this.abh = new TextBox { Name = "abh" }; this.abg = new TextBox { Name = "abg" }; this.abf = new TextBox { Name = "abf" }; this.abe = new TextBox { Name = "abe" }; this.abd = new TextBox { Name = "abd" }; this.abc = new TextBox { Name = "abc" }; this.abb = new TextBox { Name = "abb" }; this.aba = new TextBox { Name = "aba" }; this.aaz = new TextBox { Name = "aaz" }; this.aay = new TextBox { Name = "aay" }; this.aax = new TextBox { Name = "aax" }; this.aaw = new TextBox { Name = "aaw" }; this.aav = new TextBox { Name = "aav" }; this.aau = new TextBox { Name = "aau" }; this.aat = new TextBox { Name = "aat" };
            this.bhq = new TextBox { Name = "bhq" }; this.adz = new TextBox { Name = "adz" }; this.ady = new TextBox { Name = "ady" }; this.adx = new TextBox { Name = "adx" }; this.adw = new TextBox { Name = "adw" }; this.adv = new TextBox { Name = "adv" }; this.bht = new TextBox { Name = "bht" }; this.adu = new TextBox { Name = "adu" }; this.adt = new TextBox { Name = "adt" }; this.ads = new TextBox { Name = "ads" }; this.adr = new TextBox { Name = "adr" }; this.adq = new TextBox { Name = "adq" }; this.adp = new TextBox { Name = "adp" }; this.ado = new TextBox { Name = "ado" }; this.adn = new TextBox { Name = "adn" }; this.adm = new TextBox { Name = "adm" }; this.adl = new TextBox { Name = "adl" }; this.bhs = new TextBox { Name = "bhs" }; this.adk = new TextBox { Name = "adk" }; this.adj = new TextBox { Name = "adj" }; this.adi = new TextBox { Name = "adi" }; this.adh = new TextBox { Name = "adh" };
            this.bhp = new TextBox { Name = "bhp" }; this.ade = new TextBox { Name = "ade" }; this.adc = new TextBox { Name = "adc" }; this.adb = new TextBox { Name = "adb" }; this.ada = new TextBox { Name = "ada" }; this.acz = new TextBox { Name = "acz" }; this.acy = new TextBox { Name = "acy" }; this.acx = new TextBox { Name = "acx" }; this.acw = new TextBox { Name = "acw" }; this.acv = new TextBox { Name = "acv" }; this.acu = new TextBox { Name = "acu" }; this.act = new TextBox { Name = "act" }; this.acs = new TextBox { Name = "acs" }; this.acr = new TextBox { Name = "acr" }; this.acq = new TextBox { Name = "acq" }; this.acp = new TextBox { Name = "acp" }; this.aco = new TextBox { Name = "aco" }; this.acn = new TextBox { Name = "acn" }; this.acm = new TextBox { Name = "acm" }; this.acl = new TextBox { Name = "acl" }; this.ack = new TextBox { Name = "ack" }; this.acj = new TextBox { Name = "acj" };
            this.bho = new TextBox { Name = "bho" }; this.acg = new TextBox { Name = "acg" }; this.bhr = new TextBox { Name = "bhr" }; this.acf = new TextBox { Name = "acf" }; this.ace = new TextBox { Name = "ace" }; this.acd = new TextBox { Name = "acd" }; this.acc = new TextBox { Name = "acc" }; this.acb = new TextBox { Name = "acb" }; this.aca = new TextBox { Name = "aca" }; this.abz = new TextBox { Name = "abz" }; this.aby = new TextBox { Name = "aby" }; this.abx = new TextBox { Name = "abx" }; this.abw = new TextBox { Name = "abw" }; this.abv = new TextBox { Name = "abv" }; this.abu = new TextBox { Name = "abu" }; this.abt = new TextBox { Name = "abt" }; this.abs = new TextBox { Name = "abs" }; this.abr = new TextBox { Name = "abr" }; this.abq = new TextBox { Name = "abq" }; this.abp = new TextBox { Name = "abp" }; this.abo = new TextBox { Name = "abo" }; this.abn = new TextBox { Name = "abn" };
            this.bhn = new TextBox { Name = "bhn" }; this.ahm = new TextBox { Name = "ahm" }; this.ahl = new TextBox { Name = "ahl" }; this.ahk = new TextBox { Name = "ahk" }; this.ahj = new TextBox { Name = "ahj" }; this.ahi = new TextBox { Name = "ahi" }; this.ahh = new TextBox { Name = "ahh" }; this.ahg = new TextBox { Name = "ahg" }; this.ahf = new TextBox { Name = "ahf" }; this.ahe = new TextBox { Name = "ahe" }; this.ahd = new TextBox { Name = "ahd" }; this.ahc = new TextBox { Name = "ahc" }; this.ahb = new TextBox { Name = "ahb" }; this.aha = new TextBox { Name = "aha" }; this.agz = new TextBox { Name = "agz" }; this.agy = new TextBox { Name = "agy" }; this.agx = new TextBox { Name = "agx" }; this.agw = new TextBox { Name = "agw" }; this.agv = new TextBox { Name = "agv" }; this.agu = new TextBox { Name = "agu" }; this.agt = new TextBox { Name = "agt" }; this.ags = new TextBox { Name = "ags" };
            this.bhy = new TextBox { Name = "bhy" }; this.agp = new TextBox { Name = "agp" }; this.ago = new TextBox { Name = "ago" }; this.agn = new TextBox { Name = "agn" }; this.agm = new TextBox { Name = "agm" }; this.agl = new TextBox { Name = "agl" }; this.agk = new TextBox { Name = "agk" }; this.agj = new TextBox { Name = "agj" }; this.agi = new TextBox { Name = "agi" }; this.bhz = new TextBox { Name = "bhz" }; this.agh = new TextBox { Name = "agh" }; this.agg = new TextBox { Name = "agg" }; this.agf = new TextBox { Name = "agf" }; this.age = new TextBox { Name = "age" }; this.agd = new TextBox { Name = "agd" }; this.agc = new TextBox { Name = "agc" }; this.agb = new TextBox { Name = "agb" }; this.aga = new TextBox { Name = "aga" }; this.afz = new TextBox { Name = "afz" }; this.afy = new TextBox { Name = "afy" }; this.afx = new TextBox { Name = "afx" }; this.afw = new TextBox { Name = "afw" };
            this.bhx = new TextBox { Name = "bhx" }; this.aft = new TextBox { Name = "aft" }; this.afs = new TextBox { Name = "afs" }; this.afr = new TextBox { Name = "afr" }; this.afq = new TextBox { Name = "afq" }; this.afp = new TextBox { Name = "afp" }; this.afo = new TextBox { Name = "afo" }; this.afn = new TextBox { Name = "afn" }; this.afm = new TextBox { Name = "afm" }; this.afl = new TextBox { Name = "afl" }; this.afk = new TextBox { Name = "afk" }; this.afj = new TextBox { Name = "afj" }; this.afi = new TextBox { Name = "afi" }; this.afh = new TextBox { Name = "afh" }; this.afg = new TextBox { Name = "afg" }; this.aff = new TextBox { Name = "aff" }; this.afe = new TextBox { Name = "afe" }; this.afd = new TextBox { Name = "afd" }; this.afc = new TextBox { Name = "afc" }; this.afb = new TextBox { Name = "afb" }; this.afa = new TextBox { Name = "afa" }; this.aez = new TextBox { Name = "aez" };
            this.bhw = new TextBox { Name = "bhw" }; this.aew = new TextBox { Name = "aew" }; this.aev = new TextBox { Name = "aev" }; this.aeu = new TextBox { Name = "aeu" }; this.aet = new TextBox { Name = "aet" }; this.aes = new TextBox { Name = "aes" }; this.aer = new TextBox { Name = "aer" }; this.aeq = new TextBox { Name = "aeq" }; this.aep = new TextBox { Name = "aep" }; this.aeo = new TextBox { Name = "aeo" }; this.aen = new TextBox { Name = "aen" }; this.aem = new TextBox { Name = "aem" }; this.ael = new TextBox { Name = "ael" }; this.aek = new TextBox { Name = "aek" }; this.aej = new TextBox { Name = "aej" }; this.aei = new TextBox { Name = "aei" }; this.aeh = new TextBox { Name = "aeh" }; this.aeg = new TextBox { Name = "aeg" }; this.aef = new TextBox { Name = "aef" }; this.aee = new TextBox { Name = "aee" }; this.aed = new TextBox { Name = "aed" }; this.aec = new TextBox { Name = "aec" };
            this.bhv = new TextBox { Name = "bhv" }; this.als = new TextBox { Name = "als" }; this.alr = new TextBox { Name = "alr" }; this.alq = new TextBox { Name = "alq" }; this.alp = new TextBox { Name = "alp" }; this.alo = new TextBox { Name = "alo" }; this.aln = new TextBox { Name = "aln" }; this.alm = new TextBox { Name = "alm" }; this.all = new TextBox { Name = "all" }; this.alk = new TextBox { Name = "alk" }; this.alj = new TextBox { Name = "alj" }; this.ali = new TextBox { Name = "ali" }; this.alh = new TextBox { Name = "alh" }; this.alg = new TextBox { Name = "alg" }; this.alf = new TextBox { Name = "alf" }; this.ale = new TextBox { Name = "ale" }; this.ald = new TextBox { Name = "ald" }; this.alc = new TextBox { Name = "alc" }; this.alb = new TextBox { Name = "alb" }; this.ala = new TextBox { Name = "ala" }; this.akz = new TextBox { Name = "akz" }; this.aky = new TextBox { Name = "aky" };
            this.bhu = new TextBox { Name = "bhu" }; this.akx = new TextBox { Name = "akx" }; this.akw = new TextBox { Name = "akw" }; this.akv = new TextBox { Name = "akv" }; this.aku = new TextBox { Name = "aku" }; this.akt = new TextBox { Name = "akt" }; this.aks = new TextBox { Name = "aks" }; this.akr = new TextBox { Name = "akr" }; this.akq = new TextBox { Name = "akq" }; this.akp = new TextBox { Name = "akp" }; this.ako = new TextBox { Name = "ako" }; this.akn = new TextBox { Name = "akn" }; this.akm = new TextBox { Name = "akm" }; this.akl = new TextBox { Name = "akl" }; this.akk = new TextBox { Name = "akk" }; this.akj = new TextBox { Name = "akj" }; this.aki = new TextBox { Name = "aki" }; this.akh = new TextBox { Name = "akh" }; this.akg = new TextBox { Name = "akg" }; this.akf = new TextBox { Name = "akf" }; this.ake = new TextBox { Name = "ake" }; this.akd = new TextBox { Name = "akd" };
            this.bie = new TextBox { Name = "bie" }; this.akc = new TextBox { Name = "akc" }; this.akb = new TextBox { Name = "akb" }; this.aka = new TextBox { Name = "aka" }; this.ajz = new TextBox { Name = "ajz" }; this.ajy = new TextBox { Name = "ajy" }; this.ajx = new TextBox { Name = "ajx" }; this.ajw = new TextBox { Name = "ajw" }; this.ajv = new TextBox { Name = "ajv" }; this.aju = new TextBox { Name = "aju" }; this.ajt = new TextBox { Name = "ajt" }; this.ajs = new TextBox { Name = "ajs" }; this.ajr = new TextBox { Name = "ajr" }; this.ajq = new TextBox { Name = "ajq" }; this.ajp = new TextBox { Name = "ajp" }; this.ajo = new TextBox { Name = "ajo" }; this.ajn = new TextBox { Name = "ajn" }; this.ajm = new TextBox { Name = "ajm" }; this.ajl = new TextBox { Name = "ajl" }; this.ajk = new TextBox { Name = "ajk" }; this.ajj = new TextBox { Name = "ajj" }; this.aji = new TextBox { Name = "aji" };
            this.bid = new TextBox { Name = "bid" }; this.ajh = new TextBox { Name = "ajh" }; this.ajg = new TextBox { Name = "ajg" }; this.ajf = new TextBox { Name = "ajf" }; this.aje = new TextBox { Name = "aje" }; this.ajd = new TextBox { Name = "ajd" }; this.ajc = new TextBox { Name = "ajc" }; this.ajb = new TextBox { Name = "ajb" }; this.aja = new TextBox { Name = "aja" }; this.aiz = new TextBox { Name = "aiz" }; this.aiy = new TextBox { Name = "aiy" }; this.aix = new TextBox { Name = "aix" }; this.aiw = new TextBox { Name = "aiw" }; this.aiv = new TextBox { Name = "aiv" }; this.aiu = new TextBox { Name = "aiu" }; this.ait = new TextBox { Name = "ait" }; this.ais = new TextBox { Name = "ais" }; this.air = new TextBox { Name = "air" }; this.aiq = new TextBox { Name = "aiq" }; this.aip = new TextBox { Name = "aip" }; this.aio = new TextBox { Name = "aio" }; this.ain = new TextBox { Name = "ain" };
            this.bic = new TextBox { Name = "bic" }; this.aoe = new TextBox { Name = "aoe" }; this.aod = new TextBox { Name = "aod" }; this.aoc = new TextBox { Name = "aoc" }; this.aob = new TextBox { Name = "aob" }; this.big = new TextBox { Name = "big" }; this.aoa = new TextBox { Name = "aoa" }; this.anz = new TextBox { Name = "anz" }; this.any = new TextBox { Name = "any" }; this.anx = new TextBox { Name = "anx" }; this.anw = new TextBox { Name = "anw" }; this.anv = new TextBox { Name = "anv" }; this.anu = new TextBox { Name = "anu" }; this.ant = new TextBox { Name = "ant" }; this.ans = new TextBox { Name = "ans" }; this.anr = new TextBox { Name = "anr" }; this.anq = new TextBox { Name = "anq" }; this.anp = new TextBox { Name = "anp" }; this.ano = new TextBox { Name = "ano" }; this.ann = new TextBox { Name = "ann" }; this.anm = new TextBox { Name = "anm" }; this.anl = new TextBox { Name = "anl" };
            this.bib = new TextBox { Name = "bib" }; this.ank = new TextBox { Name = "ank" }; this.anj = new TextBox { Name = "anj" }; this.ani = new TextBox { Name = "ani" }; this.anh = new TextBox { Name = "anh" }; this.ang = new TextBox { Name = "ang" }; this.anf = new TextBox { Name = "anf" }; this.ane = new TextBox { Name = "ane" }; this.anc = new TextBox { Name = "anc" }; this.anb = new TextBox { Name = "anb" }; this.ana = new TextBox { Name = "ana" }; this.amz = new TextBox { Name = "amz" }; this.amy = new TextBox { Name = "amy" }; this.amx = new TextBox { Name = "amx" }; this.amw = new TextBox { Name = "amw" }; this.amv = new TextBox { Name = "amv" }; this.amu = new TextBox { Name = "amu" }; this.amt = new TextBox { Name = "amt" }; this.ams = new TextBox { Name = "ams" }; this.amr = new TextBox { Name = "amr" }; this.amq = new TextBox { Name = "amq" }; this.amp = new TextBox { Name = "amp" };
            this.bia = new TextBox { Name = "bia" }; this.amo = new TextBox { Name = "amo" }; this.amn = new TextBox { Name = "amn" }; this.amm = new TextBox { Name = "amm" }; this.aml = new TextBox { Name = "aml" }; this.amk = new TextBox { Name = "amk" }; this.amj = new TextBox { Name = "amj" }; this.ami = new TextBox { Name = "ami" }; this.amh = new TextBox { Name = "amh" }; this.amg = new TextBox { Name = "amg" }; this.amf = new TextBox { Name = "amf" }; this.ame = new TextBox { Name = "ame" }; this.amd = new TextBox { Name = "amd" }; this.amc = new TextBox { Name = "amc" }; this.amb = new TextBox { Name = "amb" }; this.ama = new TextBox { Name = "ama" }; this.bif = new TextBox { Name = "bif" }; this.alz = new TextBox { Name = "alz" }; this.aly = new TextBox { Name = "aly" }; this.alx = new TextBox { Name = "alx" }; this.alw = new TextBox { Name = "alw" }; this.alv = new TextBox { Name = "alv" };
            this.bil = new TextBox { Name = "bil" }; this.aqo = new TextBox { Name = "aqo" }; this.aqn = new TextBox { Name = "aqn" }; this.aqm = new TextBox { Name = "aqm" }; this.aql = new TextBox { Name = "aql" }; this.aqk = new TextBox { Name = "aqk" }; this.aqj = new TextBox { Name = "aqj" }; this.aqi = new TextBox { Name = "aqi" }; this.aqh = new TextBox { Name = "aqh" }; this.aqg = new TextBox { Name = "aqg" }; this.aqf = new TextBox { Name = "aqf" }; this.aqe = new TextBox { Name = "aqe" }; this.aqd = new TextBox { Name = "aqd" }; this.aqc = new TextBox { Name = "aqc" }; this.aqb = new TextBox { Name = "aqb" }; this.aqa = new TextBox { Name = "aqa" }; this.apz = new TextBox { Name = "apz" }; this.apy = new TextBox { Name = "apy" }; this.apx = new TextBox { Name = "apx" }; this.apw = new TextBox { Name = "apw" }; this.apv = new TextBox { Name = "apv" }; this.apu = new TextBox { Name = "apu" };
            this.bik = new TextBox { Name = "bik" }; this.apt = new TextBox { Name = "apt" }; this.aps = new TextBox { Name = "aps" }; this.apr = new TextBox { Name = "apr" }; this.apq = new TextBox { Name = "apq" }; this.app = new TextBox { Name = "app" }; this.apo = new TextBox { Name = "apo" }; this.apn = new TextBox { Name = "apn" }; this.apm = new TextBox { Name = "apm" }; this.apl = new TextBox { Name = "apl" }; this.apk = new TextBox { Name = "apk" }; this.apj = new TextBox { Name = "apj" }; this.api = new TextBox { Name = "api" }; this.aph = new TextBox { Name = "aph" }; this.apg = new TextBox { Name = "apg" }; this.apf = new TextBox { Name = "apf" }; this.ape = new TextBox { Name = "ape" }; this.apd = new TextBox { Name = "apd" }; this.apc = new TextBox { Name = "apc" }; this.apb = new TextBox { Name = "apb" }; this.apa = new TextBox { Name = "apa" }; this.aoz = new TextBox { Name = "aoz" };
            this.bij = new TextBox { Name = "bij" }; this.aoy = new TextBox { Name = "aoy" }; this.aox = new TextBox { Name = "aox" }; this.aow = new TextBox { Name = "aow" }; this.aov = new TextBox { Name = "aov" }; this.aou = new TextBox { Name = "aou" }; this.aot = new TextBox { Name = "aot" }; this.aos = new TextBox { Name = "aos" }; this.aor = new TextBox { Name = "aor" }; this.bim = new TextBox { Name = "bim" }; this.aoq = new TextBox { Name = "aoq" }; this.aop = new TextBox { Name = "aop" }; this.aoo = new TextBox { Name = "aoo" }; this.aon = new TextBox { Name = "aon" }; this.aom = new TextBox { Name = "aom" }; this.aol = new TextBox { Name = "aol" }; this.aok = new TextBox { Name = "aok" }; this.aoj = new TextBox { Name = "aoj" }; this.aoi = new TextBox { Name = "aoi" }; this.aoh = new TextBox { Name = "aoh" }; this.aog = new TextBox { Name = "aog" }; this.aof = new TextBox { Name = "aof" };
            this.bii = new TextBox { Name = "bii" }; this.ase = new TextBox { Name = "ase" }; this.asd = new TextBox { Name = "asd" }; this.asc = new TextBox { Name = "asc" }; this.asb = new TextBox { Name = "asb" }; this.asa = new TextBox { Name = "asa" }; this.arz = new TextBox { Name = "arz" }; this.ary = new TextBox { Name = "ary" }; this.arx = new TextBox { Name = "arx" }; this.arw = new TextBox { Name = "arw" }; this.arv = new TextBox { Name = "arv" }; this.aru = new TextBox { Name = "aru" }; this.art = new TextBox { Name = "art" }; this.ars = new TextBox { Name = "ars" }; this.arr = new TextBox { Name = "arr" }; this.arq = new TextBox { Name = "arq" }; this.arp = new TextBox { Name = "arp" }; this.aro = new TextBox { Name = "aro" }; this.arn = new TextBox { Name = "arn" }; this.arm = new TextBox { Name = "arm" }; this.arl = new TextBox { Name = "arl" }; this.ark = new TextBox { Name = "ark" };
            this.bih = new TextBox { Name = "bih" }; this.arj = new TextBox { Name = "arj" }; this.ari = new TextBox { Name = "ari" }; this.arh = new TextBox { Name = "arh" }; this.arg = new TextBox { Name = "arg" }; this.arf = new TextBox { Name = "arf" }; this.are = new TextBox { Name = "are" }; this.ard = new TextBox { Name = "ard" }; this.arc = new TextBox { Name = "arc" }; this.arb = new TextBox { Name = "arb" }; this.ara = new TextBox { Name = "ara" }; this.aqz = new TextBox { Name = "aqz" }; this.aqy = new TextBox { Name = "aqy" }; this.aqx = new TextBox { Name = "aqx" }; this.aqw = new TextBox { Name = "aqw" }; this.aqv = new TextBox { Name = "aqv" }; this.aqu = new TextBox { Name = "aqu" }; this.aqt = new TextBox { Name = "aqt" }; this.aqs = new TextBox { Name = "aqs" }; this.aqr = new TextBox { Name = "aqr" }; this.aqq = new TextBox { Name = "aqq" }; this.aqp = new TextBox { Name = "aqp" };
            this.okButton = new Button();
            this.applyButton = new Button();
            TextBox[][] rows = new TextBox[][]
            {
                new TextBox[] { bhl, aaq, abm, abl, abk, abj, abi, abh, abg, abf, abe, abd, abc, abb, aba, aaz, aay, aax, aaw, aav, aau, aat },
                new TextBox[] { bhq, adz, ady, adx, adw, adv, bht, adu, adt, ads, adr, adq, adp, ado, adn, adm, adl, bhs, adk, adj, adi, adh },
                new TextBox[] { bhp, ade, adc, adb, ada, acz, acy, acx, acw, acv, acu, act, acs, acr, acq, acp, aco, acn, acm, acl, ack, acj },
                new TextBox[] { bho, acg, bhr, acf, ace, acd, acc, acb, aca, abz, aby, abx, abw, abv, abu, abt, abs, abr, abq, abp, abo, abn },
                new TextBox[] { bhn, ahm, ahl, ahk, ahj, ahi, ahh, ahg, ahf, ahe, ahd, ahc, ahb, aha, agz, agy, agx, agw, agv, agu, agt, ags },
                new TextBox[] { bhy, agp, ago, agn, agm, agl, agk, agj, agi, bhz, agh, agg, agf, age, agd, agc, agb, aga, afz, afy, afx, afw },
                new TextBox[] { bhx, aft, afs, afr, afq, afp, afo, afn, afm, afl, afk, afj, afi, afh, afg, aff, afe, afd, afc, afb, afa, aez },
                new TextBox[] { bhw, aew, aev, aeu, aet, aes, aer, aeq, aep, aeo, aen, aem, ael, aek, aej, aei, aeh, aeg, aef, aee, aed, aec },
                new TextBox[] { bhv, als, alr, alq, alp, alo, aln, alm, all, alk, alj, ali, alh, alg, alf, ale, ald, alc, alb, ala, akz, aky },
                new TextBox[] { bhu, akx, akw, akv, aku, akt, aks, akr, akq, akp, ako, akn, akm, akl, akk, akj, aki, akh, akg, akf, ake, akd },
                new TextBox[] { bie, akc, akb, aka, ajz, ajy, ajx, ajw, ajv, aju, ajt, ajs, ajr, ajq, ajp, ajo, ajn, ajm, ajl, ajk, ajj, aji },
                new TextBox[] { bid, ajh, ajg, ajf, aje, ajd, ajc, ajb, aja, aiz, aiy, aix, aiw, aiv, aiu, ait, ais, air, aiq, aip, aio, ain },
                new TextBox[] { bic, aoe, aod, aoc, aob, big, aoa, anz, any, anx, anw, anv, anu, ant, ans, anr, anq, anp, ano, ann, anm, anl },
                new TextBox[] { bib, ank, anj, ani, anh, ang, anf, ane, anc, anb, ana, amz, amy, amx, amw, amv, amu, amt, ams, amr, amq, amp },
                new TextBox[] { bia, amo, amn, amm, aml, amk, amj, ami, amh, amg, amf, ame, amd, amc, amb, ama, bif, alz, aly, alx, alw, alv },
                new TextBox[] { bil, aqo, aqn, aqm, aql, aqk, aqj, aqi, aqh, aqg, aqf, aqe, aqd, aqc, aqb, aqa, apz, apy, apx, apw, apv, apu },
                new TextBox[] { bik, apt, aps, apr, apq, app, apo, apn, apm, apl, apk, apj, api, aph, apg, apf, ape, apd, apc, apb, apa, aoz },
                new TextBox[] { bij, aoy, aox, aow, aov, aou, aot, aos, aor, bim, aoq, aop, aoo, aon, aom, aol, aok, aoj, aoi, aoh, aog, aof },
                new TextBox[] { bii, ase, asd, asc, asb, asa, arz, ary, arx, arw, arv, aru, art, ars, arr, arq, arp, aro, arn, arm, arl, ark },
                new TextBox[] { bih, arj, ari, arh, arg, arf, are, ard, arc, arb, ara, aqz, aqy, aqx, aqw, aqv, aqu, aqt, aqs, aqr, aqq, aqp },
            };
            this.SuspendLayout();
            // Row Pras01 on top, Pras20 (the builder's bottom grid row) at the bottom; the joined row at
            // the left, its cells after it.
            for (int row = 0; row < rows.Length; row++)
            {
                string attribute = "Pras" + (row + 1).ToString("00");
                int top = 12 + row * 24;
                TextBox target = rows[row][0];
                this.structuresExtender.SetAttributeName(target, attribute);
                this.structuresExtender.SetAttributeTypeName(target, "String");
                this.structuresExtender.SetBindPropertyName(target, "Text");
                target.Location = new Point(12, top);
                target.Size = new Size(200, 20);
                target.ReadOnly = true;
                target.TabStop = false;
                this.Controls.Add(target);
                for (int cell = 1; cell < rows[row].Length; cell++)
                {
                    TextBox box = rows[row][cell];
                    box.Location = new Point(218 + (cell - 1) * 34, top);
                    box.Size = new Size(30, 20);
                    box.TabIndex = row * 21 + cell;
                    this.Controls.Add(box);
                }
            }
            this.okButton.Location = new Point(12, 12 + rows.Length * 24 + 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.applyButton.Location = new Point(93, 12 + rows.Length * 24 + 8);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new Size(75, 23);
            this.applyButton.Text = "Apply";
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.applyButton);
            this.ClientSize = new Size(218 + 21 * 34 + 8, 12 + rows.Length * 24 + 44);
            this.Name = "PelmeRiaForm";
            this.Text = "PelmeRia";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
