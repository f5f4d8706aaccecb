/*
 * Groups model parts that share one polygon shape and writes a generated code and an orientation
 * key into each part's user attributes. A group is built either from one part and a polygon, with
 * the polygon's distance list computed once, or from already computed data with no parts.
 * MatchesPolygon compares another polygon against the stored polygon and distance list, so callers
 * can merge groups by shape. The key written to parts is directionCode, which the first
 * constructor leaves empty until BuildKey sets it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using pelnovel;
using PolygonOperations = RalreDexs_to_profiles_ML052.PolygonOperations;

class PolygonPartGroup
{
    #region Variables

    /// <summary>
    /// Parts sharing this shape; it can be empty, since the first constructor skips a null part and
    /// the second adds none.
    /// </summary>
    List<Part> partList;
    Polygon polygon;
    /// <summary>
    /// Distance list of polygon, kept so that each comparison need not recompute this side.
    /// </summary>
    List<double> lenghtList;
    /// <summary>
    /// Returned by GetKey and written as the roll angle attribute value.
    /// </summary>
    string directionCode;
    double bigAngle;
    double smallAngle;
    bool curved;

    #endregion Variables

    #region Constructors

    /// <summary>
    /// Starts a group from one part, computing the distance list from poly here.
    /// </summary>
    public PolygonPartGroup(Part part, Polygon poly, double big, double small, bool isCurved = false)
    {            
        partList = new List<Part>();
        if (part != null)
        {
            partList.Add(part);
        }
        polygon = poly;
        lenghtList = PolygonOperations.calculateDistanceList(polygon);
        directionCode = string.Empty;
        bigAngle = big;
        smallAngle = small;
        curved = isCurved;
    }

    /// <summary>
    /// Rebuilds a group from precomputed distances and a key, with no parts; dl is stored as given.
    /// </summary>
    public PolygonPartGroup(Polygon poly, List<double> dl, string direction, double big, double small, bool isCurved)
    {
        partList = new List<Part>();
        polygon = poly;
        lenghtList = dl;
        directionCode = direction;
        bigAngle = big;
        smallAngle = small;
        curved = isCurved;
    }
    #endregion Constructors       

    #region Methods

    public List<Part> GetParts()
    {
        return partList;
    }

    public void AddPart(Part part)
    {        
            partList.Add(part);       
    }

    public Polygon GetPolygon()
    {
        return polygon;
    }

    public string GetKey()
    {
        return directionCode;
    }

    public bool IsFlipped()
    {
        return curved;
    }

    public double GetWidth()
    {
        return bigAngle;
    }

    public double GetHeight()
    {
        return smallAngle;
    }

    public List<double> GetDistances()
    {
        return lenghtList;
    }

    /// <summary>
    /// Joins the two angles with "x", small one first: smallAngle 30 and bigAngle 60 give "30x60".
    /// ToString follows the current culture, so a fractional value can print with a comma.
    /// </summary>
    public void BuildKey()
    {
        directionCode = smallAngle.ToString() + "x" + bigAngle.ToString();
    }

    public bool IsEquivalentTo(PolygonPartGroup secondPartList)
    {
        bool returnValue = true;

        if (string.Equals(directionCode, secondPartList.directionCode) && curved == secondPartList.curved)
        {
            returnValue = false;
        }
        return returnValue;
    }

    public bool MatchesPolygon(Polygon secondPoly)
    {
        // Distances of the incoming polygon are computed on every call; only the stored side is
        // cached.
        List<double> secPolyLenghtList = PolygonOperations.calculateDistanceList(secondPoly);
        return compareGeometry(secondPoly, secPolyLenghtList);
    }

    #endregion Methods

    private bool compareGeometry(Polygon secondPoly, List<double> secondPolyLenghtList)
    {            
        return PolygonOperations.CompareTwoPolygons(secondPoly, secondPolyLenghtList, polygon, lenghtList, true);
    }
    /// <summary>
    /// When DONT_OVERRIDE_USER_PROPERTIES is true, every part is written without reading. When it
    /// is false, each part is read first: a part holding neither attribute is written, and a part
    /// holding any other value is left as it is and makes the result false.
    /// </summary>
    public bool ApplyProperties(bool DONT_OVERRIDE_USER_PROPERTIES, string generatedCode, string codeAttribute, string rollAngleAttribute)
    {
        bool properyValuesAreTheSame = true;
        // These values are cleared for each part, so a part whose lookup fails is compared against
        // empty values.
        string oldGeneratedCodeValue = "";
        string oldRollAngleCodeValue = "";

        foreach (Part partPL in partList)
        {
            partPL.Select();
            if (!DONT_OVERRIDE_USER_PROPERTIES)
            {
                // Both attributes are read for every part before the comparison below.
                oldGeneratedCodeValue = "";
                oldRollAngleCodeValue = "";
                bool hasCode = partPL.GetUserProperty(codeAttribute, ref oldGeneratedCodeValue);
                bool hasRollAngle = partPL.GetUserProperty(rollAngleAttribute, ref oldRollAngleCodeValue);
                if (!hasCode && !hasRollAngle)
                {                        
                    SetPartProperty(partPL, codeAttribute, generatedCode);
                    SetPartProperty(partPL, rollAngleAttribute, directionCode);
                }
                else
                {
                    // A part whose code and key already equal the new ones needs no write.
                    if(oldGeneratedCodeValue == generatedCode && oldRollAngleCodeValue == directionCode)
                    {
                        continue;
                    }
                    else
                    {
                        properyValuesAreTheSame = false;
                    }
                }                       
            }
            else
            {
                SetPartProperty(partPL, codeAttribute, generatedCode);
                SetPartProperty(partPL, rollAngleAttribute, directionCode);
            }
        }
        return properyValuesAreTheSame;
    }

    /// <summary>
    /// Adds the ID of each part whose stored code or key is non-empty and differs from the new
    /// value to idList, then writes the new values to every part anyway. An empty stored value
    /// never counts as a conflict.
    /// </summary>
    public void CollectConflictingIds(ref List<int> idList, string generatedCode, string codeAttribute, string rollAngleAttribute, bool _DONT_OVERWRITE_OPEN_DATABASE)
    {            
        // These values are cleared for each part, so an attribute that fails to read stays empty.
        string oldPropValue = "";
        string oldPropValue2 = "";
        foreach (Part partPL in partList)
        {                                
            partPL.Select();
            oldPropValue = "";
            oldPropValue2 = "";
            bool temp1 = partPL.GetUserProperty(codeAttribute, ref oldPropValue);
            bool temp2 = partPL.GetUserProperty(rollAngleAttribute, ref oldPropValue2);
            // _DONT_OVERWRITE_OPEN_DATABASE lets the comparison run even when neither read reports
            // success.
            if (temp1 || temp2 || _DONT_OVERWRITE_OPEN_DATABASE)
            {                        
                if ((oldPropValue != "" && oldPropValue != generatedCode) || (oldPropValue2 != "" && oldPropValue2 != directionCode))
                {
                    idList.Add(partPL.Identifier.ID);
                }
            }
            SetPartProperty(partPL, codeAttribute, generatedCode);
            SetPartProperty(partPL, rollAngleAttribute, directionCode);   
        }
    }

    /// <summary>
    /// Writes propertyValue as a string. String properties are checked first; if propertyName is
    /// not there but is found among integer or double properties, it is first set to Constants.DEF
    /// of that type.
    /// </summary>
    public void SetPartProperty(Part part, string propertyName, string propertyValue)
    {
        part.Select();
        Hashtable userPropertyType = new Hashtable();
        bool doesAUserPropertyExist = part.GetStringUserProperties(ref userPropertyType);
        if(!userPropertyType.Contains(propertyName))
        {
            doesAUserPropertyExist = part.GetIntegerUserProperties(ref userPropertyType);
            if(userPropertyType.Contains(propertyName))
            {
                part.SetUserProperty(propertyName, (int)Constants.DEF);
            }
            else
            {
                doesAUserPropertyExist = part.GetDoubleUserProperties(ref userPropertyType);
                if (userPropertyType.Contains(propertyName))
                {
                    part.SetUserProperty(propertyName, Constants.DEF);
                }
            }
        }
        part.SetUserProperty(propertyName, propertyValue);
    }
}
