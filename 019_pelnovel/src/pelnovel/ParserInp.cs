/*
 * Collects the value types of user-defined attributes by reading Template.int from a series of
 * folders, and keeps them in a dictionary keyed by attribute name. The constructor runs the whole
 * scan at once. It uses either folders given by the caller or the model folder plus several Tekla
 * Structures advanced options, and mpathList ensures each folder is parsed only once. parse strips
 * comments with clearFile, walks the lines, and records the target name and decoded type of every
 * PROPERTY or FIELD line. GetUdaType then answers lookups from that dictionary with the type met
 * first for a name, so folders scanned earlier take priority.
 */
using System;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.InpParser;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;


namespace pelnovel
{
    public class ParserInp
    {
        // Типы значений, пригодных для UDA.
        public enum TargetTypes { STRING, INTEGER, FLOAT, OPTION, DATE };
        /// <summary>
        /// Read once in the constructor; ModelPath is both the first folder scanned and the base
        /// for the attribute file search.
        /// </summary>
        private ModelInfo mModelInfo;
        /// <summary>
        /// Every folder already handed to parse, whether or not it held Template.int; it prevents
        /// rescanning, and when it is empty GetUdaType reports nothing found.
        /// </summary>
        private List<string> mpathList;
        /// <summary>
        /// Maps an attribute name (the text before the first comma of a PROPERTY or FIELD line) to
        /// its distinct types, in the order the folders and lines were read; containsTarget uses
        /// only index 0.
        /// </summary>
        private Dictionary<String, List<TargetTypes>> udaTypesDict;
        private List<String> mFoundUdaList;
        /// <summary>
        /// ToString texts of the requested objects; when empty, every PROPERTY and FIELD line is
        /// taken regardless of udaName.
        /// </summary>
        private List<String> msearchingObjects;
        /// <summary>
        /// Shared by all instances and created on first use in clearFile.
        /// </summary>
        private static MatchEvaluator matchClear;

        /// <summary>
        /// Scanning happens here, so the object is fully loaded when construction returns; a
        /// non-empty pathList replaces the standard folders entirely, while a null or empty one
        /// falls back to parserStart.
        /// </summary>
        public ParserInp(Model model, List<TSModelObjectTypes> searchingObjects = null, List<string> pathList = null)
        {
            // Сама модель
            mModelInfo = model.GetInfo();

            // Список уже просмотренных папок
            mpathList = new List<string>();

            // Словарик со всеми атрибутами и их типами
            udaTypesDict = new Dictionary<string, List<TargetTypes>>();

            // Список найденных атрибутов
            mFoundUdaList = new List<string>();

            // Список моделобжектов, атрибуты которых ищем. Если ничего не указано, то анализируются все
            msearchingObjects = new List<string>();

            // Проверяем, указал ли пользователь объекты для поиска
            if (searchingObjects != null)
            {
                // Each item is stored as its ToString text, because parse compares it with names
                // read from the file.
                for (int i = 0; i < searchingObjects.Count; ++i)
                    msearchingObjects.Add(searchingObjects[i].ToString());
            }

            // Если пользовательские пути не указаны, то используются стандартные
            if (pathList != null && pathList.Count != 0)
                predefinedPathList(pathList);
            else
                parserStart();
        }

        // Указываем самостоятельно пользовательские папки
        void predefinedPathList(List<string> mpathList)
        {
            // Добавляем папки, пропуская уже просмотренные
            for (int i = 0; i < mpathList.Count; i++)
                if (!(this.mpathList.Contains(mpathList[i])))
                {
                    // The parameter shadows the field, so this.mpathList is the list of scanned
                    // folders; a folder repeated in the input is parsed once.
                    this.mpathList.Add(mpathList[i]);
                    parse(mpathList[i]);
                }
        }

        // Указывам стандартные пути к папкам
        void parserStart()
        {
            // Папка модели
            string path = mModelInfo.ModelPath;
            // An empty ModelPath skips the model folder; the list is still empty here, so no
            // duplicate check is needed.
            if (path != string.Empty)
            {
                mpathList.Add(path);
                parse(path);
            }

            // Папки из расширенной опции XSDATADIR
            path = string.Empty;
            // path is reset first so that an unset option leaves it empty and the block is
            // skipped.
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XSDATADIR", ref path);
            if (path != string.Empty)
            {
                // Options can hold several folders separated by semicolons; empty pieces from
                // doubled or trailing separators are skipped, e.g. "a;;b;" scans only a and b.
                string[] paths = path.Split(';');
                for (int i = 0; i < paths.Length; i++)
                {
                    if (paths[i] != string.Empty)
                        if (!(this.mpathList.Contains(paths[i])))
                    {
                        this.mpathList.Add(paths[i]);
                        parse(paths[i]);
                    }
                }
            }

            // Папки из расширенной опции XSPROJECT
            path = string.Empty;
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XSPROJECT", ref path);
            if (path != string.Empty)
            {
                string[] paths = path.Split(';');
                for (int i = 0; i < paths.Length; i++)
                {
                    if (paths[i] != string.Empty)
                        if (!(this.mpathList.Contains(paths[i])))
                    {
                        this.mpathList.Add(paths[i]);
                        parse(paths[i]);
                    }
                }
            }

            // Папки из ещё одной расширенной опции
            path = string.Empty;
            // Same handling as the other options, with the option name taken from the string
            // table.
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(StringTable.Lookup(3699), ref path);
            if (path != string.Empty)
            {
                string[] paths = path.Split(';');
                for (int i = 0; i < paths.Length; i++)
                {
                    if (paths[i] != string.Empty)
                        if (!(this.mpathList.Contains(paths[i])))
                    {
                        this.mpathList.Add(paths[i]);
                        parse(paths[i]);
                    }
                }
            }

            // Папка, в которой найден файл атрибутов по стандартному поиску файлов
            path = string.Empty;
            // Folder of the Template.int found by the standard file search for this model; if it
            // equals a folder already scanned it is skipped.
            path = new Tekla.Structures.TeklaStructuresFiles(mModelInfo.ModelPath).GetAttributeFile("Template.int").DirectoryName;
            if (path != string.Empty)
            {
                string[] paths = path.Split(';');
                for (int i = 0; i < paths.Length; i++)
                {
                    if (paths[i] != string.Empty)
                        if (!(this.mpathList.Contains(paths[i])))
                    {
                        this.mpathList.Add(paths[i]);
                        parse(paths[i]);
                    }
                }
            }

            // Папки из расширенной опции XSPROGRAM
            path = string.Empty;
            // Scanned last, so its types rank below those of all earlier folders for the same
            // name.
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XSPROGRAM", ref path);
            if (path != string.Empty)
            {
                string[] paths = path.Split(';');
                for (int i = 0; i < paths.Length; i++)
                {
                    if (paths[i] != string.Empty)
                        if (!(this.mpathList.Contains(paths[i])))
                    {
                        this.mpathList.Add(paths[i]);
                        parse(paths[i]);
                    }
                }
            }
        }

        // Получение типа атрибута. Возвращает false, если атрибут не найден.
        public bool GetUdaType(string udaName, out TargetTypes udaType)
        {
            // Assigned before the check because an out parameter must be set on every path; a
            // caller receiving false also gets STRING.
            udaType = TargetTypes.STRING; // Значение по умолчанию
            // No recorded folder means no scan took place, so the dictionary is not consulted.
            if (mpathList.Count > 0)
                return containsTarget(udaName, out udaType);
            return false;
        }

        // Подпрограммы
        // Считывание файла
        private static string readTextFile(string directory)
        {
            string text = string.Empty;
            // Any read error is swallowed and yields an empty string, which parse then treats as a
            // file with no lines.
            try
            {
                using (StreamReader reader = new StreamReader(directory + @"\Template.int"))
                {
                    text = reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
            }
            return text;
        }

        // Очистка файла от комментариев
        private static string clearFile(string text, bool multilinerWithTT = false)
        {
            string strRegex = @"((?<![^\\]\\)""(?:.*?)(?<![^\\]\\)(?>""))" + @"|" +
                        @"(?<!:)\/\/.*?\r|(?s)\/\*.*?\*\/";

            string clearInp = text;
            if (matchClear == null)
                matchClear = new MatchEvaluator(ReplaceGroups);
            clearInp = Regex.Replace(clearInp, strRegex, matchClear,
                                     RegexOptions.Singleline);
            if (multilinerWithTT)
                clearInp = Regex.Replace(clearInp, "(?m)^\\s+$", "", RegexOptions.Multiline);  //Убираем пустые строки
            return clearInp;
        }

        // Парсинг файла и вычитывание из него необходимых атрибутов
        private void parse(string directory)
        {
            // Missing folders and folders without Template.int are silently skipped, yet they stay
            // in mpathList.
            if (System.IO.Directory.Exists(directory))
            {
                if ((System.IO.File.Exists(directory + @"\Template.int")) == true)
                {
                    string inp = readTextFile(directory);
                    string clearInp = clearFile(inp, true);
                    // Splitting on Environment.NewLine with RemoveEmptyEntries drops blank lines;
                    // a file whose lines end differently stays one long line.
                    string[] lines = clearInp.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    string[] attribute;
                    string udaName = string.Empty;
                    TargetTypes udaValueType = TargetTypes.STRING;
                    string targetValueType;
                    string udaTarget = string.Empty;
                    // Depth of nested UNION blocks; first tokens inside a union do not replace
                    // udaName.
                    int unioincounter = 0;
                    
                    // Список распознаных атрибутов которые не считаются UDA'атрибутов. Их мы не тронем.
                    List<string> nonUDAList = new List<string>();
                    // VALUE and DATE lines never replace udaName.
                    nonUDAList.Add("VALUE");
                    nonUDAList.Add("DATE");

                    for (int i = 0; i < lines.Length; i++)
                    {
                        // The keyword is the text before the first '('; only CR, LF and tab are
                        // removed, so a keyword with leading spaces is not recognised.
                        attribute = lines[i].Split(new char[] { '(' }, StringSplitOptions.RemoveEmptyEntries);
                        attribute[0] = attribute[0].Replace("\r", string.Empty);
                        attribute[0] = attribute[0].Replace("\n", string.Empty);
                        attribute[0] = attribute[0].Replace("\t", string.Empty);

                        if (attribute[0] == "UNION")
                            unioincounter++;

                        else if (attribute[0] == "ENDUNION")
                            unioincounter--;

                        else if (unioincounter == 0 && attribute[0] != string.Empty && !nonUDAList.Contains(attribute[0]))
                            udaName = attribute[0];

                        // udaName holds the latest first token met outside UNION blocks (other
                        // than VALUE and DATE) and is updated before this test runs on the same
                        // line; with no filter every PROPERTY and FIELD line counts.
                        if ((msearchingObjects.Count == 0 || msearchingObjects.Contains(udaName)) && (attribute[0].Equals("PROPERTY") || attribute[0].Equals("FIELD")))
                        {
                            string tmpStr = attribute[1];
                            // Worked example: for attribute[1] "X,a[b[integer" the target is "X"
                            // (the text before the first comma) and the '[' pieces are "X,a", "b"
                            // and "integer", so the type text is "integer" and decodes to INTEGER.
                            string[] targetArrayString = tmpStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            udaTarget = targetArrayString[0];
                            tmpStr = attribute[1];
                            string[] valueArrayString = tmpStr.Split(new char[] { '[' }, StringSplitOptions.RemoveEmptyEntries);

                            // Lines with fewer than two '[' carry no type and are skipped.
                            if (valueArrayString.Length < 3)
                                continue;
                            valueArrayString[2] = valueArrayString[2].Replace("\r", string.Empty);
                            targetValueType = valueArrayString[2];

                            // Lowercased because decodeTypes compares exact lowercase spellings.
                            udaValueType = decodeTypes(targetValueType.ToLower());

                            // A new name starts its list; an existing name gains the type only if
                            // it is not already listed, so each list holds distinct types in order
                            // of discovery.
                            if (!udaTypesDict.ContainsKey(udaTarget))
                            {
                                List<TargetTypes> udaTypes = new List<TargetTypes>();
                                udaTypes.Add(udaValueType);
                                udaTypesDict.Add(udaTarget, udaTypes);
                            }
                            else
                            {
                                if (udaTypesDict[udaTarget].Contains(udaValueType))
                                    continue;

                                udaTypesDict[udaTarget].Add(udaValueType);

                            }
                        }
                    }
                }
            }
        }

        // Проверка сущестования атрибута в списке с параллельной подстановкой к нему типа данных
        private bool containsTarget(string targetValue, out TargetTypes targetType)
        {
            targetType = TargetTypes.STRING; // Значение по умолчанию
            // The lookup is exact and case-sensitive, including any quotes or spaces that parse
            // kept in the name.
            if (udaTypesDict.ContainsKey(targetValue))
            {
                targetType = udaTypesDict[targetValue][0]; // ВНИМАНИЕ!!! Там последовательно все типы даных, которые есть в файлах по одному и тому же атрибуту. Тут 0 - первый тип, 1 - второй.
                return true;
            }
            return false;
        }

        // Делегат для clearFile: комментарии удаляются, строковые литералы остаются без изменений.
        private static string ReplaceGroups(Match m)
        {
            // The regex has already chosen the alternative; a match not starting with a comment
            // marker is a string literal and is returned untouched.
            if (m.Value.StartsWith("/*") || m.Value.StartsWith("//"))
            {
                if (m.Value.StartsWith("//"))
                {
                    return Environment.NewLine;
                }
                else
                    return "";
            }
            return m.Value;
        }

        // Определение типа значения атрибута по его описанию в файле. Неизвестные типы считаются STRING.
        private static TargetTypes decodeTypes(string searchTarget)
        {
            TargetTypes value;
            // Exact match on the lowercased text; only the listed widths map to FLOAT, so an
            // unlisted spelling such as float(4.3), like any unknown text, falls to STRING.
            switch (searchTarget)
            {
                case "float(5.3)":
                    value = TargetTypes.FLOAT;
                    break;

                case "integer":
                    value = TargetTypes.INTEGER;
                    break;

                case "date.1":
                    value = TargetTypes.DATE;
                    break;

                case "string":
                    value = TargetTypes.STRING;
                    break;

                case "option":
                    value = TargetTypes.OPTION;
                    break;

                case "float(1.3)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(17.3)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(7.3)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(15.3)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(9.3)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(3.3)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(11.3)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(8.3)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(6.4)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(16.3)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(6.3)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(14.3)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(10.3)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(8.38)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(40.9)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(9.4)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(7.4)":
                    value = TargetTypes.FLOAT;
                    break;

                case "float(13.3)":
                    value = TargetTypes.FLOAT;
                    break;

                // global_operator is given STRING explicitly, the same result as the default
                // branch.
                case "global_operator":
                    value = TargetTypes.STRING;
                    break;

                default:
                    value = TargetTypes.STRING;
                    break;
            }
            return value;
        }
    }
}
