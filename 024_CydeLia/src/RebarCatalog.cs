/*
 * Reads rebar items from the Tekla catalog and answers diameter questions for a size and grade.
 * The plugin constructor also builds listeb: one placeholder per size in the plugin's long and
 * cross size strings, each replaced by the matching catalog item, and placeholders left without a
 * match are dropped. The form constructor only loads the catalog. In each lookup, a size with no
 * entry in listeb falls back to the size string parsed as a number.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Catalogs;
using CydeLia;

class RebarCatalog
{
    StructuresDataPlugin spv;
    bool parabold;
    List<RebarItem> lista;
    List<RebarItem> listeb;

    CydeLiaForm f1;

    RebarItemEnumerator catalogo;

	   public RebarCatalog(StructuresDataPlugin spj)
	{  
        spv = spj;

        string value = string.Empty;
        Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_REBAR_DIAMETER", ref value);
        value = value.ToUpper();
        // The option value is upper-cased first, so any letter case of ACTUAL sets parabold.
        parabold = (value == "ACTUAL");

        // catalogspeisen2 runs before listeb is filled, because it creates both lists.
        catalogspeisen();
	
	}


	   public RebarCatalog(CydeLiaForm fm)
	{
        f1 = fm;
        if (catalogo == null)
        {
            catalogspeisen2();
        }

	}










       /// <summary>
       /// Both candidates start as the parsed size, so "16" with no matching item gives 16.0. When
       /// parabold is set the nominal diameter is returned, otherwise the actual one. A size that
       /// is not an invariant-culture number throws.
       /// </summary>
       public double GetDiameterBySizeAndGrade(string i2, string i3)
       {

           double l = double.Parse(i2,System.Globalization.CultureInfo.InvariantCulture);
           double d = l;
           double d2 = d;
           foreach (RebarItem rebar in listeb)
           {
               if (i2 == rebar.Size && i3 == rebar.Grade)
               {
                   d = rebar.ActualDiameter;
                   d2 = rebar.NominalDiameter;
                   break;
               }
           }

           if (parabold )
           {
               return d2;
           }

           return d;

       }

       /// <summary>
       /// Returns the greater of the matched item's actual and nominal diameters, or the parsed
       /// size when nothing matches.
       /// </summary>
       public double GetLargerDiameter(string s4, string s5)
       {

           double s4a = double.Parse(s4, System.Globalization.CultureInfo.InvariantCulture);
           
           double d = s4a;
           double d2 = d;
           foreach (RebarItem rebar in listeb)
           {
               if (s4 == rebar.Size && s5 == rebar.Grade)
               {
                   d = rebar.ActualDiameter;
                   d2 = rebar.NominalDiameter;
                   break;
               }
           }

           if (d2 > d)
           {
               return d2;
           }

           return d;

       }

       /// <summary>
       /// Returns the matched item's actual diameter, or the parsed size when no item matches.
       /// </summary>
       public double GetActualDiameter(string s4, string s5)
       {

           double s4a = double.Parse(s4, System.Globalization.CultureInfo.InvariantCulture);

           double d = s4a;
           foreach (RebarItem rebar in listeb)
           {
               if (s4 == rebar.Size && s5 == rebar.Grade)
               {
                   d = rebar.ActualDiameter;
                   double d2 = rebar.NominalDiameter;
                   break;
               }
           }
           return d;
               

}
    






        internal string  FormatDiameter(double k)
       {
           // ToString uses the current culture, and then every occurrence of one embedded string
           // is replaced by another.
           string kk1 = k.ToString();
         string kk2 =   kk1.Replace(EmbeddedStrings.LookupString(26379), EmbeddedStrings.LookupString(14880));
         return kk2;
        
       }

        internal double ParseDiameter(string  st)
        {
            // Invariant culture, so "12.5" gives 12.5 whatever the machine's settings; text that
            // is not a number throws.
            double d1 = double.Parse(st, System.Globalization.CultureInfo.InvariantCulture);
            return d1;
           
        }



private void catalogspeisen()
{

        if (catalogo == null)
        {
            catalogspeisen2();
        }

        // Splitting on single spaces means two spaces in a row produce an empty size, which
        // becomes its own placeholder.
        string[] Ldias = spv.longDiameters.Split(' ');

        foreach (string L_Dia in Ldias)
        {         
                    RebarItem r1 = new RebarItem();
                    r1.Size = L_Dia;
                    r1.Grade = spv.gradeLong;
                    // The marked Usage identifies placeholders that no catalog item has replaced
                    // yet.
                    r1.Usage = EmbeddedStrings.LookupString(26377);
                    listeb.Add(r1);
        }

        string[] Qdias = spv.crossDiameters.Split(' ');

        foreach (string Q_Dia in Qdias)
        {
                    RebarItem r2 = new RebarItem();
                    r2.Size = Q_Dia;
                    r2.Grade = spv.gradeCross;
                    r2.Usage = EmbeddedStrings.LookupString(26377);
                    listeb.Add(r2);
        }

        // Each catalog item overwrites only the first entry in listeb with the same size and
        // grade, so matches keep the order of the requested sizes.
        foreach (RebarItem ii in lista)
        {
            for (int i = 0; i < listeb.Count; i++)
            {
                if (ii.Size == listeb[i].Size && ii.Grade == listeb[i].Grade)
                {

                    listeb[i] = ii;
                    break;

                }


            }


        }



        for (int p = 0; p < listeb.Count; p++)
        {
            if (listeb[p].Usage == EmbeddedStrings.LookupString(26377))
            {
                // Any entry still carrying the marked Usage is removed, including a catalog item
                // that happens to have that usage. Stepping p back after RemoveAt keeps the
                // element that has shifted into slot p from being skipped.
                listeb.RemoveAt(p);

                p = p - 1;

            }
        }

}

        private void catalogspeisen2()
        {

            //****** Rebarname aus Catalog gelesen 

            CatalogHandler ch = new CatalogHandler();
            catalogo = ch.GetRebarItems();

            ch.GetMaterialItems();

            lista = new List<RebarItem>(catalogo.GetSize());
            // 23 is only the starting capacity; the list grows past it. Each call starts listeb
            // over as a new empty list.
            listeb = new List<RebarItem>(23);

            while (catalogo.MoveNext())
            {
                // An item that throws while being read is skipped, and the loop goes on to the
                // next one.
                try
                {
                    if (catalogo.Current != null)
                    {
                        lista.Add(catalogo.Current);

                    }
                }
                catch
                {
              


                }
            }


        }



}
