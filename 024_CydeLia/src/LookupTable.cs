/*
 * Answers questions about a string table held in liste, of which only the first sheet, liste[0],
 * is read: each row is a list of strings whose column 0 is a key, column 1 a name and column 2 a
 * length. The constructors pass pfad to ohne_db. After that, the three lookups only read liste.
 * They pick the best-fitting name for a size, list every name under a key, or list the distinct
 * keys.
 */
using System;
using System.Collections.Generic;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model.UI;

using pelnovel;
using CydeLia;

partial class LookupTable
{
    CydeLiaForm ui2;

    List<List<List<String>>> liste;

    /// <summary>
    /// Keeps the form in ui2; the path-only constructor leaves ui2 null.
    /// </summary>
    public LookupTable(CydeLiaForm ui, String pfad)
    {
        ui2 = ui;;
        ohne_db(pfad);
    }

    public LookupTable(String pfad)
    {

        ohne_db(pfad);
    }



    /// <summary>
    /// Keeps the largest parsed column-2 value that is above the running best (starting at 0) and
    /// at most abmaß. For lengths 10, 12 and 16 with abmaß 14 it returns the name of 12. It returns
    /// an empty string when no row fits. Because the comparison is strict, the first of several
    /// equal lengths wins.
    /// </summary>
    public String LookupNearestName(double abmaß, String dia_form)
    {
        List<List<List<String>>> l = liste;
         String b = string.Empty;
         double d = 0;
         for (int i = 0; i < l[0].Count; i++)
         {
             if (dia_form == l[0][i][0])
             {
                
                 double hh = GeometryHelper.ParseLength(l[0][i][2]);
                 if (Compare.GT(hh, d) && Compare.LE(hh, abmaß))
                 {
                     d = hh;
                     b = l[0][i][1];
                 }


             }
         }
         return b;



    }


    /// <summary>
    /// Returns column 1 of each row whose key matches, in row order, with duplicates kept; an empty
    /// key, or a null or empty liste, gives an empty list.
    /// </summary>
    public  List<string> GetValuesForKey(String abmaß)
    {
        List<string> Liste = new List<String>();
         if (abmaß!=string.Empty)
         {
             if (liste != null)
             {
                 int c = liste.Count;
                 if (c > 0)
                 {
                     List<List<String>> l2 = liste[0];
                     for (int i = 0; i < l2.Count; i++)
                     {

                         if (abmaß == l2[i][0])
                         {
                             string sse = l2[i][1];
                             Liste.Add(sse);
                         }

                     }
                 }

             }
         }
       

         return Liste;

    }




    public List<string >  GetDistinctKeys()
    {
        List<String> liste2 = new List<String>();

        if (liste != null && liste.Count > 0)
        {
            List<List<String>> l = liste[0];

            // Starts at 1, so row 0 is never read and its key is not included; keys keep the order
            // in which they first appear.
            for (int i = 1; i < l.Count; i++)
            {
                String element = l[i][0];
                if (!liste2.Contains(element))
                {
                    liste2.Add(element);
                }    
            }
        }

        return liste2; 

    }







}
