/*
 * Merges rows of form controls into single fields. JoinRowsIntoFields passes each target control
 * and its ordered row of part controls to JoinIntoField. JoinIntoField joins the parts' Text
 * values with cellSeparator, writes the result into the target's Text and hands it to the plugin
 * form base through SetAttributeValue. Target fields hold a snapshot, so they match the parts only
 * as of the last call.
 */
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using Tekla.Structures.Dialog;

namespace PelmeRia
{
  public partial class PelmeRiaForm : PluginFormBase
  {
      /// <summary>
      /// Runs twenty JoinIntoField calls, one per target field, and the calls do not depend on each
      /// other. The order of the arguments after the first sets the left-to-right position of each
      /// part's text in the joined value, so swapping two controls swaps their cells.
      /// </summary>
      private void JoinRowsIntoFields()
      {
          JoinIntoField(bhl, aaq, abm, abl, abk, abj, abi, abh, abg, abf, abe, abd, abc, abb, aba, aaz, aay, aax, aaw, aav, aau, aat);
          JoinIntoField(bhq, adz, ady, adx, adw, adv, bht, adu, adt, ads, adr, adq, adp, ado, adn, adm, adl, bhs, adk, adj, adi, adh);
          JoinIntoField(bhp, ade, adc, adb, ada, acz, acy, acx, acw, acv, acu, act, acs, acr, acq, acp, aco, acn, acm, acl, ack, acj);
          JoinIntoField(bho, acg, bhr, acf, ace, acd, acc, acb, aca, abz, aby, abx, abw, abv, abu, abt, abs, abr, abq, abp, abo, abn);
          JoinIntoField(bhn, ahm, ahl, ahk, ahj, ahi, ahh, ahg, ahf, ahe, ahd, ahc, ahb, aha, agz, agy, agx, agw, agv, agu, agt, ags);
          JoinIntoField(bhy, agp, ago, agn, agm, agl, agk, agj, agi, bhz, agh, agg, agf, age, agd, agc, agb, aga, afz, afy, afx, afw);
          JoinIntoField(bhx, aft, afs, afr, afq, afp, afo, afn, afm, afl, afk, afj, afi, afh, afg, aff, afe, afd, afc, afb, afa, aez);
          JoinIntoField(bhw, aew, aev, aeu, aet, aes, aer, aeq, aep, aeo, aen, aem, ael, aek, aej, aei, aeh, aeg, aef, aee, aed, aec);
          JoinIntoField(bhv, als, alr, alq, alp, alo, aln, alm, all, alk, alj, ali, alh, alg, alf, ale, ald, alc, alb, ala, akz, aky);
          JoinIntoField(bhu, akx, akw, akv, aku, akt, aks, akr, akq, akp, ako, akn, akm, akl, akk, akj, aki, akh, akg, akf, ake, akd);
          JoinIntoField(bie, akc, akb, aka, ajz, ajy, ajx, ajw, ajv, aju, ajt, ajs, ajr, ajq, ajp, ajo, ajn, ajm, ajl, ajk, ajj, aji);
          JoinIntoField(bid, ajh, ajg, ajf, aje, ajd, ajc, ajb, aja, aiz, aiy, aix, aiw, aiv, aiu, ait, ais, air, aiq, aip, aio, ain);
          JoinIntoField(bic, aoe, aod, aoc, aob, big, aoa, anz, any, anx, anw, anv, anu, ant, ans, anr, anq, anp, ano, ann, anm, anl);
          JoinIntoField(bib, ank, anj, ani, anh, ang, anf, ane, anc, anb, ana, amz, amy, amx, amw, amv, amu, amt, ams, amr, amq, amp);
          JoinIntoField(bia, amo, amn, amm, aml, amk, amj, ami, amh, amg, amf, ame, amd, amc, amb, ama, bif, alz, aly, alx, alw, alv);
          JoinIntoField(bil, aqo, aqn, aqm, aql, aqk, aqj, aqi, aqh, aqg, aqf, aqe, aqd, aqc, aqb, aqa, apz, apy, apx, apw, apv, apu);
          JoinIntoField(bik, apt, aps, apr, apq, app, apo, apn, apm, apl, apk, apj, api, aph, apg, apf, ape, apd, apc, apb, apa, aoz);
          JoinIntoField(bij, aoy, aox, aow, aov, aou, aot, aos, aor, bim, aoq, aop, aoo, aon, aom, aol, aok, aoj, aoi, aoh, aog, aof);
          JoinIntoField(bii, ase, asd, asc, asb, asa, arz, ary, arx, arw, arv, aru, art, ars, arr, arq, arp, aro, arn, arm, arl, ark);
          JoinIntoField(bih, arj, ari, arh, arg, arf, are, ard, arc, arb, ara, aqz, aqy, aqx, aqw, aqv, aqu, aqt, aqs, aqr, aqq, aqp);
      }

      private void JoinIntoField(Control field, params Control[] parts)
      {
          // Because the result starts empty, a call with no parts leaves the field empty, and a
          // single part gives its text with no separator.
          string fmt = "";
          // The cell separator goes only between parts and never after the last one. So twenty-one
          // parts give twenty separators, and two parts "1" and "2" give "1" + cellSeparator + "2".
          for (int i = 0; i < parts.Length; i++)
          {
              fmt = fmt + parts[i].Text;
              if (i < parts.Length - 1)
                  fmt = fmt + cellSeparator;
          }
          // The target's Text is set first because the next line reads it back. For parts "a", "b"
          // and "c" the field ends as "a" + cellSeparator + "b" + cellSeparator + "c".
          field.Text = fmt;
          // Hands the joined text to PluginFormBase.SetAttributeValue for this control, so the
          // value goes through the base form's attribute handling as well as showing in the
          // dialog.
          base.SetAttributeValue(field, field.Text);  // set field
      }
  }
}
