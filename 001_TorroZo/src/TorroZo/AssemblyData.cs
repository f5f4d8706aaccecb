/*
 * Collects the stanchions of one assembly, keeps a count of matching assemblies and turns the
 * stanchions into one delimited text row. IsEqual compares two instances and IncCount raises the
 * count. BuildExcelRows must run before AppendRows, which pads the row that BuildExcelRows made
 * and puts the assembly number and count in front of it.
 */
namespace TorroZo
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using pelnovel;
  using Tekla.Structures.Datatype;
  using Tekla.Structures.Model;

  /// <summary>
  /// Class that contains data of one assembly
  /// </summary>
  public class AssemblyData
  {
    private string assNumber;
    private int count;
    private List<StanchionData> list;

    public List<StanchionColumn> excelRowList;
    public string excelRow;

    public AssemblyData(string assNum)
    {
      this.assNumber = assNum;
      this.excelRowList = new List<StanchionColumn>();
      // The count starts at 1 for this assembly itself; IncCount adds one for each further match.
      this.count = 1;
      this.list = new List<StanchionData>();
      this.excelRow = "";
    }

    public void AddStanchion(StanchionData stanData)
    {
      list.Add(stanData);
    }

    /// <summary>
    /// Method For Comparing AssemblyData
    /// Return true if all stanchions with correct beamdata
    /// are found in the other AssemblyData
    /// </summary>
    public bool IsEqual(AssemblyData data)
    {
      // Returns true only for the same assembly number and the same nonzero number of stanchions
      // that match pairwise in list order; two empty lists are never equal.
      bool bRet = false;
      if (String.Equals(assNumber, data.assNumber))
      {
        if (list.Count == data.list.Count)
        {
          if (list.Count > 0)
          {
            bool bDataFound = true;
            // Loop Between Object Data
            for (int i = 0; i < list.Count; ++i)
            {
              if (!list[i].IsEqual(data.list[i]))
              {
                bDataFound = false;
                // Setting i to the count ends the loop at the first mismatch.
                i = list.Count;
              }
            }

            if (bDataFound)
              bRet = true;
          }
        }
      }
      return bRet;
    }

    public void IncCount()
    {
      count += 1;
    }

    public int GetStanDataListCount()
    {
      return list.Count;
    }
    
    internal void BuildExcelRows(Constants.StanchionDataType dataType, char separator, NumberFormatInfo format)
    {
      // Both outputs are rebuilt from scratch, so repeated calls don't stack up.
      this.excelRowList = new List<StanchionColumn>();
      this.excelRow = string.Empty;
      for (int i = 0; i < this.list.Count; i++)
      {
        string cellText = this.list[i].GetStringStanType();
        string prefix = "_";
        char partSeparator = '_';
        BeamData beam1Data = this.list[i].GetBeam1Data();
        BeamData beam2Data = this.list[i].GetBeam2Data();
        string beam2Text = "";
        // StanchionDataType.Type has no case here, so its cell is just the type text, with no
        // suffix and no ';'.
        switch (dataType)
        {
          case Constants.StanchionDataType.Type_Length:
            if (beam2Data != null)
            {
              beam2Text = prefix + beam2Data.length.ToString(format);
            }
            // With a '.' decimal format, type A with beam1 length 2400.5 and no second beam gives
            // "LH-NC3S_", then the looked-up text, then "2400.5;".
            cellText = cellText + prefix + ResourceStrings.LookupString(13786) + beam1Data.length.ToString(format) + beam2Text + ";";
            break;

          case Constants.StanchionDataType.Type_Length_PartNum:
            if (beam2Data != null)
            {
              beam2Text = prefix + beam2Data.length.ToString(format) + partSeparator.ToString() + beam2Data.partNumber;
            }
            cellText = cellText + prefix + ResourceStrings.LookupString(13786) + beam1Data.length.ToString(format) + partSeparator.ToString() + beam1Data.partNumber + beam2Text + ";";
            break;

          case Constants.StanchionDataType.Type_PartNum:
            if (beam2Data != null)
            {
              beam2Text = prefix + beam2Data.partNumber;
            }
            cellText = cellText + prefix + ResourceStrings.LookupString(13786) + beam1Data.partNumber + beam2Text + ";";
            break;
        }
        StanchionColumn item = new StanchionColumn(cellText, beam1Data.coordX);
        this.excelRowList.Add(item);
        // Each stanchion adds two columns, the cell text and the X coordinate, each followed by
        // the separator; AppendRows pads two separators per missing stanchion to match.
        this.excelRow = this.excelRow + cellText + separator.ToString() + beam1Data.coordX.ToString(format) + separator.ToString();
      }
    }

    /// <summary>
    /// Call this after BuildExcelRows. It pads short rows so every row has the same number of
    /// columns, then puts the assembly number and count in front. With 2 stanchions and beamMax 4,
    /// the loop runs j = 2..3 and adds four separators.
    /// </summary>
    internal void AppendRows(int beamMax, char separator)
    {
      if (beamMax > this.list.Count)
      {
        string padding = "";
        for (int j = this.list.Count; j < beamMax; j++)
        {
          padding = padding + separator.ToString() + separator.ToString();
        }
        this.excelRow = this.excelRow + padding;
      }
      string rowStart = string.Concat(this.assNumber, separator.ToString(), this.count, separator.ToString());
      // When SeldaNia.includeDone is set, the count is written a second time as an extra column.
      if (SeldaNia.includeDone)
      {
        rowStart = rowStart + this.count.ToString() + separator.ToString();
      }
      rowStart = rowStart + this.excelRow;
      this.excelRow = rowStart;
    }

    internal string GetAssemblyNumber()
    {
      return this.assNumber;
    }
  }
}
