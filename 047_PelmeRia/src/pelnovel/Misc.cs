/*
 * Static helpers over the Tekla Structures API: they read report properties and advanced options,
 * set the thread culture and list the attribute files saved for a component. GetAttributes scans
 * the model's attributes folder, then the environments and system folders under XSDATADIR. Each
 * scan filters files through IsAttribute, which drops names already collected, so a model copy
 * shadows a same-named file in the later folders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TS = Tekla.Structures.Model;
using System.IO;

namespace pelnovel
{
    public static class Misc
    {
        public static void GetAllReportProperties(Tekla.Structures.Model.ModelObject modelObject, ArrayList reportPropertyNames, ref Hashtable reportProperties)
        {
            // The same name list is passed in all three name slots, so each property is requested
            // in every value type the call accepts.
            modelObject.GetAllReportProperties(reportPropertyNames, reportPropertyNames, reportPropertyNames, ref reportProperties);
        }
        public static void GetTeklaAdvancedOption(string variable, ref string variableValue)
        {
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(variable, ref variableValue);            
        }
        /// <summary>
        /// Maps SWE to sv-SE and any other value to en-US, then sets only the current thread's
        /// CurrentCulture, leaving UICulture as it was; the result is always 1.
        /// </summary>
        public static int SetCultureInfo(Constants.Culture culture)
        {
            String cultureString = "en-US";

            switch (culture)
            {
                case pelnovel.Constants.Culture.SWE:
                    cultureString="sv-SE";
                    break;
                default:
                    break;
            }

            // Passing false turns off user overrides, so the culture uses its default formats
            // rather than the machine's custom settings.
            System.Globalization.CultureInfo customCulture = new System.Globalization.CultureInfo(cultureString, false);

            System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;

            return 1;
        }

        /// <summary>
        /// Get the available attributes for a component file.
        /// </summary>
        /// <param name="componentName">Name of component or file name.</param>
        /// <param name="absolutePath">if set to <c>true</c> [absolute path].</param>
        /// <returns>Collection of (absolute) paths to the attributes or only attribute file names.</returns>
        public static ICollection<string> GetAttributes(string componentName, bool absolutePath = false)
        {
            if (componentName == string.Empty)
            {
                return new List<string>();
            }

            var teklaPath = string.Empty;

            // Without XSDATADIR the environments and system folders cannot be found, so the result
            // is empty.
            if (!Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XSDATADIR", ref teklaPath))
            {
                return new List<string>();
            }

            var environmentPath = Path.GetFullPath(Path.Combine(teklaPath, @"environments\"));
            var systemPath = Path.GetFullPath(Path.Combine(teklaPath, @"system\"));
            // The path comes from the currently open model.
            var modelObjectPath = new TS.Model().GetInfo().ModelPath + @"\attributes\";

            var items = new List<Tuple<string, string>>();

            if (Directory.Exists(modelObjectPath))
            {
                AddAttributesToCollection(modelObjectPath, items, componentName);
            }

            if (Directory.Exists(environmentPath))
            {
                AddAttributesToCollection(environmentPath, items, componentName);
            }

            if (Directory.Exists(systemPath))
            {
                AddAttributesToCollection(systemPath, items, componentName);
            }
            

            // OrderBy is stable and false sorts first, so entries named "ModelDefined" move to the
            // front and the rest keep their order.
            var attributeItems = items.OrderBy(x => x.Item1 != "ModelDefined");

            return attributeItems.Select(a => absolutePath ? a.Item2 : a.Item1).ToList();
        }

        private static void AddAttributesToCollection(string path, List<Tuple<string, string>> items, string componentName)
        {
            var attributes = Directory.GetFiles(path).Where(f => IsAttribute(f, componentName, items));

            var attributeAbsoluteItems = attributes.Select(a => new Tuple<string, string>(GetAttributeName(a), a));

            // Each folder's batch goes in at index 0, so the last folder scanned (system) comes
            // first, followed by environments, then the model folder.
            items.InsertRange(0, attributeAbsoluteItems.OrderBy(a => a.Item1));
        }

        private static bool IsAttribute(string file, string name, List<Tuple<string, string>> items)
        {
            var potentialCompName = Path.GetFileName(file);

            // Keep the part starting one character before the first '.'
            var dotIndex = potentialCompName.IndexOf('.');
            // For "std.abc" and name "abc": dotIndex is 3, two characters are removed, leaving
            // "d.abc", which contains "abc".
            if (dotIndex >= 0 && potentialCompName.Remove(0, Math.Max(0, dotIndex - 1)).Contains(name))
            {
                // Already added, same file exist in both file system and model object (aka model file).
                return !items.Any(a => a.Item1 == GetAttributeName(file));
            }

            return false;
        }

        /// <summary>
        /// Returns the part before the first dot. It is called only on files that passed
        /// IsAttribute, whose names contain a dot.
        /// </summary>
        private static string GetAttributeName(string file)
        {
            var attrName = Path.GetFileName(file);

            return attrName.Substring(0, attrName.IndexOf('.'));
        }      
    }
}
