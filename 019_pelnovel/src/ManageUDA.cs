using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UserFileReader;
using Tekla.Structures.Plugins;
using static BrimeVia;
using TSM = Tekla.Structures.Model;

/// <summary>
/// Fills the user attributes of a created pile from the ten output rows of the dialog. Each row
/// names a source (part, assembly, project, typed text or an advanced mix) and a target attribute
/// with a type.
/// </summary>
public static class ManageUDA
{
    /// <summary>
    /// Rows are written in dialog order, 1 to 10. If two rows name the same attribute, the later
    /// row's value is the one left on the part. Rows whose "from" index is 5 produce no entry and
    /// are skipped.
    /// </summary>
    public static void WriteIntoUda(TSM.Beam createdColumn, StructuresData _data, TSM.Model model)
    {
        //create list of writer data
        List<UDAWriterData> udaWriterDatas = new List<UDAWriterData>();

        //fill the list
        GetOutputData(_data, ref udaWriterDatas);

        //write into uda for each output
        foreach (UDAWriterData udaData in udaWriterDatas)
        {
            //write into uda
            WriteUDA(createdColumn, udaData, GetAttributeValue(udaData.sourceAttribute, createdColumn, udaData.textBoxFrom, udaData, model, _data));
        }
    }

    /// <summary>
    /// get dialog data in for summary _data
    /// </summary>
    /// <param name="inpData"></param>
    private static void GetOutputData(StructuresData inpData, ref List<UDAWriterData> udaWriterDatas)
    {
        //check index of combobox2 (assembly combobox 2)
        ResetAssemblyIndexes(ref inpData);

        // data from first output
        UDAWriterData udaData = GetUDAWriterData(inpData.cbFrom1, inpData.cbPart1, inpData.cbAssembly1, inpData.cbProject1, inpData.sourceText1, inpData.textAdvanced1, inpData.textAdvancedS1, inpData.textTarget1, inpData.cbType1);

        //add to udaData if exists
        if (udaData != null)

            //add to udadatas
            udaWriterDatas.Add(udaData);

        // data from second output
        udaData = GetUDAWriterData(inpData.cbFrom2, inpData.cbPart2, inpData.cbAssembly2, inpData.cbProject2, inpData.sourceText2, inpData.textAdvanced2, inpData.textAdvancedS2, inpData.textTarget2, inpData.cbType2);

        //add to udaData if exists
        if (udaData != null)

            //add to udadatas
            udaWriterDatas.Add(udaData);

        // data from third output
        udaData = GetUDAWriterData(inpData.cbFrom3, inpData.cbPart3, inpData.cbAssembly3, inpData.cbProject3, inpData.sourceText3, inpData.textAdvanced3, inpData.textAdvancedS3, inpData.textTarget3, inpData.cbType3);

        //add to udaData if exists
        if (udaData != null)

            //add to udadatas
            udaWriterDatas.Add(udaData);

        // data from fourth output
        udaData = GetUDAWriterData(inpData.cbFrom4, inpData.cbPart4, inpData.cbAssembly4, inpData.cbProject4, inpData.sourceText4, inpData.textAdvanced4, inpData.textAdvancedS4, inpData.textTarget4, inpData.cbType4);

        //add to udaData if exists
        if (udaData != null)

            //add to udadatas
            udaWriterDatas.Add(udaData);

        // data from fifth output
        udaData = GetUDAWriterData(inpData.cbFrom5, inpData.cbPart5, inpData.cbAssembly5, inpData.cbProject5, inpData.sourceText5, inpData.textAdvanced5, inpData.textAdvancedS5, inpData.textTarget5, inpData.cbType5);

        //add to udaData if exists
        if (udaData != null)

            //add to udadatas
            udaWriterDatas.Add(udaData);

        // data from sixth output
        udaData = GetUDAWriterData(inpData.cbFrom6, inpData.cbPart6, inpData.cbAssembly6, inpData.cbProject6, inpData.sourceText6, inpData.textAdvanced6, inpData.textAdvancedS6, inpData.textTarget6, inpData.cbType6);

        //add to udaData if exists
        if (udaData != null)

            //add to udadatas
            udaWriterDatas.Add(udaData);

        // data from seventh output
        udaData = GetUDAWriterData(inpData.cbFrom7, inpData.cbPart7, inpData.cbAssembly7, inpData.cbProject7, inpData.sourceText7, inpData.textAdvanced7, inpData.textAdvancedS7, inpData.textTarget7, inpData.cbType7);

        //add to udaData if exists
        if (udaData != null)

            //add to udadatas
            udaWriterDatas.Add(udaData);

        // data from eight output
        udaData = GetUDAWriterData(inpData.cbFrom8, inpData.cbPart8, inpData.cbAssembly8, inpData.cbProject8, inpData.sourceText8, inpData.textAdvanced8, inpData.textAdvancedS8, inpData.textTarget8, inpData.cbType8);

        //add to udaData if exists
        if (udaData != null)

            //add to udadatas
            udaWriterDatas.Add(udaData);

        // data from ninth output
        udaData = GetUDAWriterData(inpData.cbFrom9, inpData.cbPart9, inpData.cbAssembly9, inpData.cbProject9, inpData.sourceText9, inpData.textAdvanced9, inpData.textAdvancedS9, inpData.textTarget9, inpData.cbType9);

        //add to udaData if exists
        if (udaData != null)

            //add to udadatas
            udaWriterDatas.Add(udaData);

        // data from tenth output
        udaData = GetUDAWriterData(inpData.cbFrom10, inpData.cbPart10, inpData.cbAssembly10, inpData.cbProject10, inpData.sourceText10, inpData.textAdvanced10, inpData.textAdvancedS10, inpData.textTarget10, inpData.cbType10);

        //add to udaData if exists
        if (udaData != null)

            //add to udadatas
            udaWriterDatas.Add(udaData);
    }

    //write UDA
    private static void WriteUDA(TSM.Beam myPart, UDAWriterData udaData, object value)
    {
        // The value always arrives as an object and is converted through its ToString text. For
        // the numeric targets, text that does not parse means nothing is written, so any value
        // already on the part stays as it was.
        switch (udaData.targetType)
        {
            case pelnovel.ParserInp.TargetTypes.STRING:
                myPart.SetUserProperty(udaData.udaName, value.ToString());
                break;

            case pelnovel.ParserInp.TargetTypes.INTEGER:

                // This variable is declared in the INTEGER case but also used by the OPTION case.
                // Both cases share one switch scope, so moving or removing this declaration breaks
                // the OPTION case.
                int intValue;

                //check if it can parse
                if (int.TryParse(value.ToString(), out intValue))

                    //set UDA as int
                    myPart.SetUserProperty(udaData.udaName, intValue);
                
                break;

            // Option attributes are stored as their integer index, so they are parsed the same way
            // as INTEGER.
            case pelnovel.ParserInp.TargetTypes.OPTION:

                //check if it can parse
                if (int.TryParse(value.ToString(), out intValue))

                    //set UDA as int
                    myPart.SetUserProperty(udaData.udaName, intValue);
                
                break;

            case pelnovel.ParserInp.TargetTypes.FLOAT:

                // double.TryParse uses the current culture. A decimal written with a point or with
                // a comma may parse differently, or fail, depending on the machine's settings.
                double douValue;

                //check if it can parse
                if (double.TryParse(value.ToString(), out douValue))

                    //set UDA as double
                    myPart.SetUserProperty(udaData.udaName, douValue);
                
                break;

            // Any target type not listed here writes nothing.
            default:
                break;
        }
    }



    /// <summary>
    /// Get attribute value from the model or from the user input
    /// </summary>
    /// <param name="sourceAttribute"> source attribute</param>
    /// <param name="part"> part</param>
    /// <param name="txbInput"> Input text box</param>
    /// <param name="udaWriterData"> uda writer data with the advanced sources</param>
    /// <param name="model"> model</param>
    /// <param name="_data"> plugin data</param>
    /// <returns></returns>
    private static object GetAttributeValue(SourceAttributes sourceAttribute, TSM.Part part, string txbInput, UDAWriterData udaWriterDatas, TSM.Model model, StructuresData _data)
    {
        //set return object value
        object returnValue = string.Empty;

        //set default values
        string stvalue = string.Empty;
        // These defaults seed the ref buffers below. A failed lookup leaves returnValue as the
        // empty string set above.
        int stn = 0;
        double dou = 0;


        #region set selected attribute
        //get assebly
        TSM.Assembly asy = part.GetAssembly();

        //get project info
        TSM.ProjectInfo projInfo = model.GetProjectInfo();
        // str, inted and doud are the ref targets shared by every report and user property read in
        // this switch. Each case only uses one of them after a successful call.
        string str = stvalue;
        int inted = stn;
        double doud = dou;

        // Only one source is resolved per call. ADVANCED_INPUT calls this method again once for
        // each piece.
        switch (sourceAttribute)
        {

            case SourceAttributes.PART_NAME:
                returnValue = part.Name;
                break;
            case SourceAttributes.PART_PROFILE:
                returnValue = part.Profile.ProfileString;
                break;
            case SourceAttributes.PART_MATERIAL:
                returnValue = part.Material.MaterialString;
                break;
            case SourceAttributes.PART_PREFIX:
                returnValue = part.PartNumber.Prefix;
                break;
            case SourceAttributes.PART_START_NUMBER:
                returnValue = part.PartNumber.StartNumber;
                break;
            case SourceAttributes.PART_POSITION_NUMBER:
                // Position numbers are read as a report property string rather than from
                // PartNumber, because the combined position text is not a field on the part.
                if (part.GetReportProperty("PART.POSITION.NUMBER", ref str))
                    returnValue = str;
                break;
            case SourceAttributes.PART_CLASS:
                returnValue = part.Class;
                break;
            case SourceAttributes.PART_FINISH:
                returnValue = part.Finish;
                break;
            case SourceAttributes.PART_TEMPLATE:
                // The report property type is decided from the template name typed by the user. A
                // name whose type is not STRING, INTEGER or FLOAT leaves returnValue unset.
                switch (ContentAttributesGlobalReader.GetTargetType(txbInput))
                {
                    case TargetTypes.STRING:
                        if (part.GetReportProperty(txbInput, ref str))
                            returnValue = str;
                        break;
                    case TargetTypes.INTEGER:
                        if (part.GetReportProperty(txbInput, ref inted))
                            returnValue = inted;
                        break;
                    case TargetTypes.FLOAT:
                        if (part.GetReportProperty(txbInput, ref doud))
                            returnValue = doud;
                        break;
                    default:
                        break;
                }
                break;
            // The UDA is tried as a string, then as an int, then as a double, and the first read
            // that succeeds wins. A missing attribute leaves returnValue unset.
            case SourceAttributes.PART_UDA:
                if (part.GetUserProperty(txbInput, ref str))
                    returnValue = str;
                else if (part.GetUserProperty(txbInput, ref inted))
                    returnValue = inted;
                else if (part.GetUserProperty(txbInput, ref doud))
                    returnValue = doud;
                break;
            case SourceAttributes.ASSEMBLY_NAME:
                returnValue = asy.Name;
                break;
            case SourceAttributes.ASSEMBLY_TYPE:
                returnValue = asy.GetAssemblyType();
                break;
            case SourceAttributes.ASSEMBLY_PREFIX:
                returnValue = asy.AssemblyNumber.Prefix;
                break;
            case SourceAttributes.ASSEMBLY_START_NUMBER:
                returnValue = asy.AssemblyNumber.StartNumber;
                break;
            // Read as a report property for the same reason as the part position number.
            case SourceAttributes.ASSEMBLY_POSITON_NUMBER:
                if (asy.GetReportProperty("ASSEMBLY.POSITION.NUMBER", ref str))
                    returnValue = str;
                break;
            case SourceAttributes.ASSEMBLY_TEMPLATE:
                switch (ContentAttributesGlobalReader.GetTargetType(txbInput))
                {
                    case TargetTypes.STRING:
                        if (asy.GetReportProperty(txbInput, ref str))
                            returnValue = str;
                        break;
                    case TargetTypes.INTEGER:
                        if (asy.GetReportProperty(txbInput, ref inted))
                            returnValue = inted;
                        break;
                    case TargetTypes.FLOAT:
                        if (asy.GetReportProperty(txbInput, ref doud))
                            returnValue = doud;
                        break;
                    default:
                        break;
                }
                break;
            // Same string, then int, then double order as PART_UDA.
            case SourceAttributes.ASSEMBLY_UDA:
                if (asy.GetUserProperty(txbInput, ref str))
                    returnValue = str;
                else if (asy.GetUserProperty(txbInput, ref inted))
                    returnValue = inted;
                else if (asy.GetUserProperty(txbInput, ref doud))
                    returnValue = doud;
                break;
            case SourceAttributes.PROJECT_NUMBER:
                returnValue = projInfo.ProjectNumber;
                break;
            case SourceAttributes.PROJECT_NAME:
                returnValue = projInfo.Name;
                break;
            case SourceAttributes.PROJECT_BUILDER:
                returnValue = projInfo.Builder;
                break;
            case SourceAttributes.PROJECT_OBJECT:
                returnValue = projInfo.Object;
                break;
            case SourceAttributes.PROJECT_ADDRESS:
                returnValue = projInfo.Address;
                break;
            case SourceAttributes.PROJECT_DESIGNER:
                returnValue = projInfo.Designer;
                break;
            case SourceAttributes.PROJECT_START_DATE:
                returnValue = projInfo.StartDate;
                break;
            case SourceAttributes.PROJECT_END_DATE:
                returnValue = projInfo.EndDate;
                break;
            case SourceAttributes.PROJECT_INFO1:
                returnValue = projInfo.Info1;
                break;
            case SourceAttributes.PROJECT_INFO2:
                returnValue = projInfo.Info2;
                break;
            // Same string, then int, then double order as PART_UDA. The attribute name comes from
            // the row's text box, or from the text after the key for PROJECT.TEMPLATE.
            case SourceAttributes.PROJECT_UDA:
                if (projInfo.GetUserProperty(txbInput, ref str))
                    returnValue = str;
                else if (projInfo.GetUserProperty(txbInput, ref inted))
                    returnValue = inted;
                else if (projInfo.GetUserProperty(txbInput, ref doud))
                    returnValue = doud;
                break;

            case SourceAttributes.TOP_FOUNDATION_PILE:
                // The top of the pile is the highest Z of its solid, rounded to two decimals. For
                // example, 1234.5678 becomes 1234.57.
                returnValue = Math.Round(part.GetSolid().MaximumPoint.Z, 2);
                break;
            case SourceAttributes.DOWELLENGTH:
                returnValue = _data.dowelHeight;
                break;
            case SourceAttributes.PILETOP_IN_CON:
                returnValue = _data.inColumnHeight;
                break;
            // Typed text is returned unchanged. For the numeric targets it must parse in WriteUDA,
            // or nothing is written.
            case SourceAttributes.USER_INPUT:
                returnValue = txbInput;
                break;
            // Pieces are joined with no separator. For example, PART.NAME "PILE" followed by
            // TEXTINPUT "-A" gives "PILE-A".
            case SourceAttributes.ADVANCED_INPUT:
                StringBuilder sb = new StringBuilder();
                // sourceAttributes and textInputs are parallel lists. GetAttributes always adds to
                // both together, so index j matches in each.
                for (int j = 0; j < udaWriterDatas.sourceAttributes.Count; j++)
                {
                    // The nested call passes null for the writer data. This only works because
                    // GetAttributes never adds ADVANCED_INPUT as a piece, so the recursion stays
                    // one level deep.
                    sb.Append(GetAttributeValue(udaWriterDatas.sourceAttributes[j], part, udaWriterDatas.textInputs[j], null, model, _data));
                }
                returnValue = sb.ToString();
                break;
            default:
                break;
        }
        #endregion

        return returnValue;
    }

    /// <summary>
    /// Values below -1000 are treated as unset dialog values and replaced with a default before the
    /// rows are read. This must run before GetUDAWriterData, or the sentinel would reach the
    /// switches.
    /// </summary>
    private static void ResetAssemblyIndexes(ref StructuresData _data)
    {
        //check index of combobox2 (assembly combobox 2)
        _data.cbAssembly1 = CorrectIndex(_data.cbAssembly1);
        _data.cbAssembly2 = CorrectIndex(_data.cbAssembly2);
        _data.cbAssembly3 = CorrectIndex(_data.cbAssembly3);
        _data.cbAssembly4 = CorrectIndex(_data.cbAssembly4);
        _data.cbAssembly5 = CorrectIndex(_data.cbAssembly5);
        _data.cbAssembly6 = CorrectIndex(_data.cbAssembly6);
        _data.cbAssembly7 = CorrectIndex(_data.cbAssembly7);
        _data.cbAssembly8 = CorrectIndex(_data.cbAssembly8);
        _data.cbAssembly9 = CorrectIndex(_data.cbAssembly9);
        _data.cbAssembly10 = CorrectIndex(_data.cbAssembly10);

        //check index of combobox2 (from)
        _data.cbFrom1 = CorrectIndex1toFour(_data.cbFrom1);
        // An unset "from" index becomes 5, which GetUDAWriterData treats as an unused row.
        _data.cbFrom2 = CorrectIndex1toFour(_data.cbFrom2);
        _data.cbFrom3 = CorrectIndex1toFour(_data.cbFrom3);
        _data.cbFrom4 = CorrectIndex1toFour(_data.cbFrom4);
        _data.cbFrom5 = CorrectIndex1toFour(_data.cbFrom5);
        _data.cbFrom6 = CorrectIndex1toFour(_data.cbFrom6);
        _data.cbFrom7 = CorrectIndex1toFour(_data.cbFrom7);
        _data.cbFrom8 = CorrectIndex1toFour(_data.cbFrom8);
        _data.cbFrom9 = CorrectIndex1toFour(_data.cbFrom9);
        _data.cbFrom10 = CorrectIndex1toFour(_data.cbFrom10);

        //check index of combobox2 (part)
        _data.cbPart1 = CorrectIndex(_data.cbPart1);
        _data.cbPart2 = CorrectIndex(_data.cbPart2);
        _data.cbPart3 = CorrectIndex(_data.cbPart3);
        _data.cbPart4 = CorrectIndex(_data.cbPart4);
        _data.cbPart5 = CorrectIndex(_data.cbPart5);
        _data.cbPart6 = CorrectIndex(_data.cbPart6);
        _data.cbPart7 = CorrectIndex(_data.cbPart7);
        _data.cbPart8 = CorrectIndex(_data.cbPart8);
        _data.cbPart9 = CorrectIndex(_data.cbPart9);
        _data.cbPart10 = CorrectIndex(_data.cbPart10);

        //check index of combobox2 (project)
        _data.cbProject1 = CorrectIndex(_data.cbProject1);
        _data.cbProject2 = CorrectIndex(_data.cbProject2);
        _data.cbProject3 = CorrectIndex(_data.cbProject3);
        _data.cbProject4 = CorrectIndex(_data.cbProject4);
        _data.cbProject5 = CorrectIndex(_data.cbProject5);
        _data.cbProject6 = CorrectIndex(_data.cbProject6);
        _data.cbProject7 = CorrectIndex(_data.cbProject7);
        _data.cbProject8 = CorrectIndex(_data.cbProject8);
        _data.cbProject9 = CorrectIndex(_data.cbProject9);
        _data.cbProject10 = CorrectIndex(_data.cbProject10);

        //check index of combobox2 (type)
        _data.cbType1 = CorrectIndex(_data.cbType1);
        _data.cbType2 = CorrectIndex(_data.cbType2);
        _data.cbType3 = CorrectIndex(_data.cbType3);
        _data.cbType4 = CorrectIndex(_data.cbType4);
        _data.cbType5 = CorrectIndex(_data.cbType5);
        _data.cbType6 = CorrectIndex(_data.cbType6);
        _data.cbType7 = CorrectIndex(_data.cbType7);
        _data.cbType8 = CorrectIndex(_data.cbType8);
        _data.cbType9 = CorrectIndex(_data.cbType9);
        _data.cbType10 = CorrectIndex(_data.cbType10);
    }

    /// <summary>
    /// returns correct source index
    /// </summary>
    /// <param name="inData"> input index of the source (between 0 - 4)</param>
    /// <returns></returns>
    private static int CorrectIndex(int inData)
    {
        //check if index is among four sources index
        if (inData < -1000)

            return 0;
        else
            return inData;
    }

    /// <summary>
    /// returns correct final output source index
    /// </summary>
    /// <param name="inData"> input index of the source (between 0 - 5)</param>
    /// <returns></returns>
    private static int CorrectIndex1toFour(int inData)
    {
        //check if index is among 1-5 source index
        if (inData < -1000)

            return 5;
        else
            return inData;
    }

    /// <summary>
    /// Returns null when cbFrom1 is 5 or is outside 0 to 4. A sub-index with no matching case keeps
    /// the enum default, PART_NAME, as the source.
    /// </summary>
    private static UDAWriterData GetUDAWriterData(int cbFrom1, int cbPart, int cbAssembly, int cbProject, string inputText, string advancedInput, string advancedInputSource, string cbName, int targetType)
    {
        UDAWriterData udaWriterData = null;

        //join both parts of the advanced input
        advancedInput = advancedInput + advancedInputSource;

        //check index
        if (cbFrom1 != 5)
        {
            //create new outputdata
            udaWriterData = new UDAWriterData();

            //check cb1 index
            switch (cbFrom1)
            {
                //part
                case 0:
                    //check cb2 index
                    switch (cbPart)
                    {
                        // Part combobox order: name, profile, material, prefix, start number,
                        // position, class, finish, template, UDA. This order must match the dialog
                        // list.
                        case 0:
                            udaWriterData.sourceAttribute = SourceAttributes.PART_NAME;
                            break;
                        case 1:
                            udaWriterData.sourceAttribute = SourceAttributes.PART_PROFILE;
                            break;
                        case 2:
                            udaWriterData.sourceAttribute = SourceAttributes.PART_MATERIAL;
                            break;
                        case 3:
                            udaWriterData.sourceAttribute = SourceAttributes.PART_PREFIX;
                            break;
                        case 4:
                            udaWriterData.sourceAttribute = SourceAttributes.PART_START_NUMBER;
                            break;
                        case 5:
                            udaWriterData.sourceAttribute = SourceAttributes.PART_POSITION_NUMBER;
                            break;
                        case 6:
                            udaWriterData.sourceAttribute = SourceAttributes.PART_CLASS;
                            break;
                        case 7:
                            udaWriterData.sourceAttribute = SourceAttributes.PART_FINISH;
                            break;
                        case 8:
                            udaWriterData.sourceAttribute = SourceAttributes.PART_TEMPLATE;
                            break;
                        case 9:
                            udaWriterData.sourceAttribute = SourceAttributes.PART_UDA;
                            break;
                    }
                    break;
                //assembly
                case 1:
                    //check cb2 index
                    switch (cbAssembly)
                    {
                        // Assembly combobox order, which must match the dialog list.
                        case 0:
                            udaWriterData.sourceAttribute = SourceAttributes.ASSEMBLY_NAME;
                            break;
                        case 1:
                            udaWriterData.sourceAttribute = SourceAttributes.ASSEMBLY_TYPE;
                            break;
                        case 2:
                            udaWriterData.sourceAttribute = SourceAttributes.ASSEMBLY_PREFIX;
                            break;
                        case 3:
                            udaWriterData.sourceAttribute = SourceAttributes.ASSEMBLY_START_NUMBER;
                            break;
                        case 4:
                            udaWriterData.sourceAttribute = SourceAttributes.ASSEMBLY_POSITON_NUMBER;
                            break;
                        case 5:
                            udaWriterData.sourceAttribute = SourceAttributes.ASSEMBLY_TEMPLATE;
                            break;
                        case 6:
                            udaWriterData.sourceAttribute = SourceAttributes.ASSEMBLY_UDA;
                            break;
                    }

                    break;
                //project
                case 2:
                    //check cb2 index
                    switch (cbProject)
                    {
                        // The project combobox lists name before number, which is the reverse of
                        // the enum order. Keep these cases matched to the dialog, not to the enum.
                        case 0:
                            udaWriterData.sourceAttribute = SourceAttributes.PROJECT_NAME;
                            break;
                        case 1:
                            udaWriterData.sourceAttribute = SourceAttributes.PROJECT_NUMBER;
                            break;
                        case 2:
                            udaWriterData.sourceAttribute = SourceAttributes.PROJECT_BUILDER;
                            break;
                        case 3:
                            udaWriterData.sourceAttribute = SourceAttributes.PROJECT_OBJECT;
                            break;
                        case 4:
                            udaWriterData.sourceAttribute = SourceAttributes.PROJECT_ADDRESS;
                            break;
                        case 5:
                            udaWriterData.sourceAttribute = SourceAttributes.PROJECT_DESIGNER;
                            break;
                        case 6:
                            udaWriterData.sourceAttribute = SourceAttributes.PROJECT_START_DATE;
                            break;
                        case 7:
                            udaWriterData.sourceAttribute = SourceAttributes.PROJECT_END_DATE;
                            break;
                        case 8:
                            udaWriterData.sourceAttribute = SourceAttributes.PROJECT_INFO1;
                            break;
                        case 9:
                            udaWriterData.sourceAttribute = SourceAttributes.PROJECT_INFO2;
                            break;
                        case 10:
                            udaWriterData.sourceAttribute = SourceAttributes.PROJECT_UDA;
                            break;
                    }
                    break;
                //user input
                case 3:
                    udaWriterData.sourceAttribute = SourceAttributes.USER_INPUT;
                    break;
                // advanced input
                case 4:
                    udaWriterData.sourceAttribute = SourceAttributes.ADVANCED_INPUT;
                    // The advanced definition is parsed here, once per row. Only its pieces are
                    // used at write time.
                    GetAttributes(advancedInput, udaWriterData);
                    break;

                default:
                    // Any other "from" index is treated like an unused row.
                    udaWriterData = null;
                    break;
            }

            //check if it has
            if (udaWriterData != null)
            {
                //fill text
                udaWriterData.textBoxFrom = inputText;

                //fill uda name
                udaWriterData.udaName = cbName;

                //fill target type
                udaWriterData.targetType = (pelnovel.ParserInp.TargetTypes)targetType;
            }
        }

        return udaWriterData;
    }

    /// <summary>
    /// Parses "KEY,arg,arg;KEY;..." into parallel source and text lists. Segments are split on ';',
    /// and each segment's first comma-separated item is the key. Unknown keys, and the empty
    /// segment left by a trailing ';', add nothing.
    /// </summary>
    private static void GetAttributes(string advancedInput, UDAWriterData udaWriter)
    {
        //set text to split
        string textAd = advancedInput;

        //split text
        string[] strs = textAd.Split(';');

        //check each sets
        for (int i = 0; i < strs.Length; i++)
        {
            //take each strs
            string item = strs[i];

            //get split text
            string[] strAdv = item.Split(',');

            //set switch with each source
            switch (strAdv[0])
            {
                case "PROJECT.NAME":

                    //add project item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PROJECT_NAME);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PROJECT.NUMBER":

                    //add project item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PROJECT_NUMBER);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PROJECT.BUILDER":

                    //add project item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PROJECT_BUILDER);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PROJECT.OBJECT":

                    //add project item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PROJECT_OBJECT);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PROJECT.ADDRESS":

                    //add project item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PROJECT_ADDRESS);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PROJECT.DESIGNER":

                    //add project item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PROJECT_DESIGNER);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PROJECT.START_DATE":

                    //add project item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PROJECT_START_DATE);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PROJECT.END_DATE":

                    //add project item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PROJECT_END_DATE);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PROJECT.INFO1":

                    //add project item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PROJECT_INFO1);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PROJECT.INFO2":

                    //add project item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PROJECT_INFO2);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                // The project template key reads a project user attribute whose name is the text
                // after the key.
                case "PROJECT.TEMPLATE":

                    //add project item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PROJECT_UDA);

                    //add related text to text source
                    udaWriter.textInputs.Add(GetCharString(strAdv));

                    break;

                case "ASSEMBLY.NAME":

                    //add assembly item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.ASSEMBLY_NAME);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "ASSEMBLY.TYPE":

                    //add assembly item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.ASSEMBLY_TYPE);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "ASSEMBLY.PREFIX":

                    //add assembly item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.ASSEMBLY_PREFIX);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "ASSEMBLY.START_NUMBER":

                    //add assembly item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.ASSEMBLY_START_NUMBER);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "ASSEMBLY.POSITON_NUMBER":

                    //add assembly item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.ASSEMBLY_POSITON_NUMBER);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                // Keys that take an argument pass the remaining items on as the attribute or
                // template name. Keys without one add an empty string to keep the two lists
                // aligned.
                case "ASSEMBLY.TEMPLATE":

                    //add assembly item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.ASSEMBLY_TEMPLATE);

                    //add related text to text source
                    udaWriter.textInputs.Add(GetCharString(strAdv));

                    break;

                case "ASSEMBLY.UDA":

                    //add assembly item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.ASSEMBLY_UDA);

                    //add related text to text source
                    udaWriter.textInputs.Add(GetCharString(strAdv));

                    break;

                case "PART.NAME":

                    //add part item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PART_NAME);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PART.PROFILE":

                    //add part item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PART_PROFILE);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PART.MATERIAL":

                    //add part item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PART_MATERIAL);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PART.PREFIX":

                    //add part item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PART_PREFIX);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PART.START_NUMBER":

                    //add part item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PART_START_NUMBER);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PART.POSITION_NUMBER":

                    //add part item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PART_POSITION_NUMBER);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PART.CLASS":

                    //add part item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PART_CLASS);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PART.FINISH":

                    //add part item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PART_FINISH);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PART.TEMPLATE":

                    //add part item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PART_TEMPLATE);

                    //add related text to text source
                    udaWriter.textInputs.Add(GetCharString(strAdv));

                    break;

                case "PART.UDA":

                    //add part item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PART_UDA);

                    //add related text to text source
                    udaWriter.textInputs.Add(GetCharString(strAdv));

                    break;

                // The text after the key becomes literal text in the result. Commas inside that
                // text were split above and are rejoined by GetCharString.
                case "TEXTINPUT":
                    //add user input item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.USER_INPUT);

                    //add related text to text source
                    udaWriter.textInputs.Add(GetCharString(strAdv));

                    break;

                // These three keys read pile values rather than model attributes, and they take no
                // argument.
                case "TOPOFPILE":
                    //add project item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.TOP_FOUNDATION_PILE);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "DOWELLENGTH":
                    //add project item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.DOWELLENGTH);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                case "PILETOPINCONC":
                    //add project item from window
                    udaWriter.sourceAttributes.Add(SourceAttributes.PILETOP_IN_CON);

                    //add related text to text source
                    udaWriter.textInputs.Add(string.Empty);

                    break;

                // Keys that match a localized dialog label become fixed literal text pieces.
                // Labels depend on the current language, so a definition saved in one language may
                // not match in another.
                default:
                    //check the fixed text items
                    if (strAdv[0] == StringTable.Lookup(15446))
                    {
                        //add user input item from window
                        udaWriter.sourceAttributes.Add(SourceAttributes.USER_INPUT);

                        //add related text to text source
                        udaWriter.textInputs.Add(StringTable.Lookup(14612));
                    }
                    else if (strAdv[0] == StringTable.Lookup(15454))
                    {
                        //add user input item from window
                        udaWriter.sourceAttributes.Add(SourceAttributes.USER_INPUT);

                        //add related text to text source
                        udaWriter.textInputs.Add(StringTable.Lookup(15579));
                    }
                    else if (strAdv[0] == StringTable.Lookup(15399))
                    {
                        //add user input item from window
                        udaWriter.sourceAttributes.Add(SourceAttributes.USER_INPUT);

                        //add related text to text source
                        udaWriter.textInputs.Add(StringTable.Lookup(14820));
                    }
                    else if (strAdv[0] == StringTable.Lookup(15412))
                    {
                        //add user input item from window
                        udaWriter.sourceAttributes.Add(SourceAttributes.USER_INPUT);

                        //add related text to text source
                        udaWriter.textInputs.Add(StringTable.Lookup(15601));
                    }
                    else if (strAdv[0] == StringTable.Lookup(15417))
                    {
                        //add user input item from window
                        udaWriter.sourceAttributes.Add(SourceAttributes.USER_INPUT);

                        //add related text to text source
                        udaWriter.textInputs.Add(StringTable.Lookup(14836));
                    }
                    else if (strAdv[0] == StringTable.Lookup(15362))
                    {
                        //add user input item from window
                        udaWriter.sourceAttributes.Add(SourceAttributes.USER_INPUT);

                        //add related text to text source
                        udaWriter.textInputs.Add(StringTable.Lookup(14845));
                    }

                    break;
            }
        }
    }

    //join the text items after the source name
    private static string GetCharString(string[] strAdv)
    {
        StringBuilder sb = new StringBuilder();

        // Starts at 1 to skip the key itself.
        for (int i = 1; i < strAdv.Length; i++)
        {
            //add separator between items
            if (i > 1)
                sb.Append(StringTable.Lookup(15579));

            sb.Append(strAdv[i]);
        }

        return sb.ToString();
    }


}

/// <summary>
/// One output row. sourceAttribute, textBoxFrom, udaName and targetType describe the row.
/// sourceAttributes and textInputs are parallel lists used only for ADVANCED_INPUT.
/// </summary>
public class UDAWriterData
{
    public SourceAttributes sourceAttribute;
    public List<SourceAttributes> sourceAttributes;
    public string textBoxFrom;
    public List<string> textInputs;
    public string udaName;
    public pelnovel.ParserInp.TargetTypes targetType;

    /// <summary>
    /// The lists are created here so GetAttributes and the advanced loop never meet null lists. For
    /// non-advanced rows they stay empty.
    /// </summary>
    public UDAWriterData()
    {
        sourceAttributes = new List<SourceAttributes>();
        textInputs = new List<string>();
    }
};
