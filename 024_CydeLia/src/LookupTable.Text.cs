using System;
using System.Collections.Generic;
using System.IO;

// Written for this build: the loader of LookupTable (its other piece was missing).
partial class LookupTable
{
    /// <summary>
    /// Reads a plain text table into liste as one table: a row a line, its cells split at ';' or tabs and trimmed, in
    /// the columns its readers use (key, name, size); the first row is the header. Blank lines are skipped; a path
    /// that is empty or names no file leaves liste empty.
    /// </summary>
    void ohne_db(String pfad)
    {
        liste = new List<List<List<String>>>();
        List<List<String>> table = new List<List<String>>();
        liste.Add(table);
        if (String.IsNullOrEmpty(pfad) || !File.Exists(pfad))
            return;
        foreach (String line in File.ReadAllLines(pfad))
        {
            if (line.Trim() == String.Empty)
                continue;
            List<String> row = new List<String>();
            foreach (String cell in line.Split(';', '\t'))
                row.Add(cell.Trim());
            while (row.Count < 3)
                row.Add(String.Empty);
            table.Add(row);
        }
    }
}
