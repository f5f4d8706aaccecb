/*
 * Holds shared constants for the tool: the caption key, profile parameter symbols for thickness
 * and flange width, filter settings, operation names with their localization keys, and enums for
 * operation type, event severity and the source of an operation's name.
 */
using System;
using System.Collections.Generic;

namespace MelmeNo
{
    public class ElrenoConstants
    {
        /// <summary>
        /// Uses the same albl_MelmeNo prefix as the localization keys below.
        /// </summary>
        public const String Caption = "albl_MelmeNo";

        public const String ThicknessParameterSymbol1 = "t";
        public const String ThicknessParameterSymbol2 = "s";

        public const String FlangeWidthSymbol = "b";

        public const string FilterStandard = "standard";

        public const string FilterFileExtension = ".SOBJGRP";

        /// <summary>
        /// Predefinovane nazvy operaci - odstraneni a orientace
        /// </summary>
        public static readonly List<string> PredefinedOperationNames = new List<string>()
        {
            // cut oper
            "CS_left_flange_cut",
            "CS_right_flange_cut",
            "CS_notch_cut",

            // circle oper
            "CS_bolt_hole",
            "CS_service_hole",
            "CS_utility_service_hole",
            "CS_index_hole",
            "CS_flange_bolt_hole",

            // standard oper
            "CS_dimple", // Vtlaceni
            "CS_swage", // Rovnani
            "CS_lip_cut", // Prirez
            "CS_chamfer", // Sraznot
            "CS_swange_dimple_slot", // Drazka pro Dimple
            "CS_four_hole",
            "CS_four_bolt",

            // Znamenkovani
            "CS_stacker",
            "CS_label"
        };

        /// <summary>
        /// Holds 17 keys in the same order as the 17 entries of PredefinedOperationNames. For
        /// example, index 0 pairs "CS_left_flange_cut" with "albl_MelmeNo_left_flange_cut".
        /// </summary>
        public static readonly List<string> OperationLocalizationNames = new List<string>()
        {
            // cut oper
            "albl_MelmeNo_left_flange_cut",
            "albl_MelmeNo_right_flange_cut",
            "albl_MelmeNo_notch_cut",

            // circle oper
            "albl_MelmeNo_bolt_hole",
            "albl_MelmeNo_service_hole",
            "albl_MelmeNo_utility_service_hole",
            "albl_MelmeNo_index_hole",
            "albl_MelmeNo_flange_bolt_hole",

            // standard oper
            "albl_MelmeNo_dimple",
            "albl_MelmeNo_swage",
            "albl_MelmeNo_lip_cut",
            "albl_MelmeNo_chamfer",
            "albl_MelmeNo_swange_dimple_slot",
            "albl_MelmeNo_four_hole",
            "albl_MelmeNo_four_bolt",

            // Znamenkovani
            "albl_MelmeNo_stacker", // Stackr
            "albl_MelmeNo_label" // Label
        };


        /// <summary>
        /// The order here differs from the name lists: DIMPLE is 0 while index 0 of the lists is
        /// the left flange cut, so enum values do not index those lists. CRIMP has no name in
        /// either list; ElrenoBeam.CrimpOperations adds it directly.
        /// </summary>
        public enum ElrenoOperationType
        {
            DIMPLE,                 // Vtlaceni
            CHAMFER,                // Srazeni

            SWAGE,                  // Rovnani

            LIP_CUT,                // Prirez            // cut

            BOLT_HOLE,              // Vrtani
            SERVICE_HOLE,           // kulate diry
            UTILITY_SERVICE_HOLE,   // tezke operace zarezani
            INDEX_HOLE,             // malicke otvory
            RIGHT_FLANGE_CUT,       // Reziz pravy
            LEFT_FLANGE_CUT,        // Reziz levy        // cut
            NOTCH_CUT,              // Buldok            // cut

            CRIMP,                  // Ohyby

            FLANGE_BOLT_HOLE,       // Vrtani do flange

            SWANGE_DIMPLE_SLOT,     // Spoj

            FOUR_HOLE,              // Four section
            FOUR_BOLT,              // Four Bolt

            STACKER,                // Stacker
            LABEL                   // Label
        }

        /// <summary>
        /// ElrenoBeam logs with Log.EventType rather than this enum.
        /// </summary>
        public enum EventType
        {
            INFO,
            ERROR,
            WARNING
        }

        public enum SourceOfOperationName
        {
            BOOLEAN_PART_NAME,
            BOOLEAN_PART_UDA
        }
    }
}
