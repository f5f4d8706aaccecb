/*
 * Holds shared constants: a separator, two integers, a prefix string, and four string tables whose
 * entries are looked up through StringResources.GetString by numeric id. The tables are static
 * field initializers, so each lookup runs once, in textual order, when the class is first touched,
 * and later code reads arrays that are already filled.
 */
using System.Text;

namespace CS_Parts_From_Excel__ML057_
{
    public class Constants
    {
        /// <summary>
        /// Kept as a one-character string rather than a char.
        /// </summary>
        public const string charSeparator = "#";
        public const int staticItemStartIndex = 16;
        /// <summary>
        /// The value has a trailing space, so its Length is 4, not 3.
        /// </summary>
        public const string udaConst = "UDA ";
        public const int m_UDA_i = 7;
        /// <summary>
        /// Fifteen entries, indices 0 to 14, each resolved from the resource table by its id. The
        /// ids are not sorted, so the entry order is fixed by this list and not by the ids.
        /// </summary>
        public static string[] ListBoxItems = { StringResources.GetString(39396)
                                              ,StringResources.GetString(39375)
                                              ,StringResources.GetString(39220)
                                              ,StringResources.GetString(39195)
                                              ,StringResources.GetString(39181)
                                              ,StringResources.GetString(39287)
                                              ,StringResources.GetString(39251)
                                              ,StringResources.GetString(39252)
                                              ,StringResources.GetString(39235)
                                              ,StringResources.GetString(34492)
                                              ,StringResources.GetString(34475)
                                              ,StringResources.GetString(34459)
                                              ,StringResources.GetString(34450)
                                              ,StringResources.GetString(34434)
                                              ,StringResources.GetString(34436)};

        /// <summary>
        /// Seven entries, indices 0 to 6, resolved the same way.
        /// </summary>
        public static string[] StaticListBoxItems = { StringResources.GetString(34551)
                                                    ,StringResources.GetString(34543)
                                                    ,StringResources.GetString(34534)
                                                    ,StringResources.GetString(34521)
                                                    ,StringResources.GetString(34515)
                                                    ,StringResources.GetString(34507)
                                                    ,StringResources.GetString(34499)};

        /// <summary>
        /// Twenty-three entries spread unevenly over the wrapped lines, indices 0 to 22. The layout
        /// does not show the count, so recount by id when adding or removing one.
        /// </summary>
        public static string[] HeaderTexts = { StringResources.GetString(34363), StringResources.GetString(34350), StringResources.GetString(34315)
                                                    ,StringResources.GetString(34426), StringResources.GetString(34403), StringResources.GetString(34389), StringResources.GetString(34737), StringResources.GetString(34730)
                                                    ,StringResources.GetString(34721), StringResources.GetString(34706), StringResources.GetString(34697), StringResources.GetString(34809)
                                                    ,StringResources.GetString(34800), StringResources.GetString(34784), StringResources.GetString(34778)
                                                    ,StringResources.GetString(34773), StringResources.GetString(34755), StringResources.GetString(34619)
                                                    ,StringResources.GetString(34610), StringResources.GetString(34613), StringResources.GetString(34607)
                                                    ,StringResources.GetString(34599), StringResources.GetString(34591)};

        /// <summary>
        /// Fifteen entries in three rows of five, indices 0 to 14.
        /// </summary>
        public static string[] OldHeaderTexts = { StringResources.GetString(34583), StringResources.GetString(34575), StringResources.GetString(34567), StringResources.GetString(34687), StringResources.GetString(34673)
                                        ,StringResources.GetString(34667), StringResources.GetString(34669), StringResources.GetString(34661), StringResources.GetString(34653), StringResources.GetString(34645)
                                        ,StringResources.GetString(34637), StringResources.GetString(34629), StringResources.GetString(33981), StringResources.GetString(33975), StringResources.GetString(33961)};

        /// <summary>
        /// The values 20, 21 and 22 are the last three valid indices of the 23-entry HeaderTexts.
        /// Any index above 22 here would be out of range if used against that array.
        /// </summary>
        public static int[] OldHeaderPosition = { 20, 21, 22 }; 
    }
}
