/*
 * Groups the program's enumerations as types nested in one static class, so other code names them
 * as clsEnums.EAction and so on. The one import supplies the Description attribute that gives each
 * language code a readable name.
 */
using System.ComponentModel;
namespace ZendaTix
{
    public static class clsEnums
    {
        public enum EResourceType
        {
            INI,
            ZIP,
            PDF,
            AIL,
            REG,
            DLL
        }
        public enum EAction
        {
            Install,
            Repair,
            Uninstall
        }

        /// <summary>
        /// Each code has an explicit value from 0 to 15 and a Description naming the language.
        /// Reading DescriptionAttribute gives that text, while ToString gives only the code, such
        /// as deu.
        /// </summary>
        public enum ELanguage
        {
            [Description("English")]	                enu = 0,	
            [Description("Chinese - simplified")]	    chs = 1,	
            [Description("Chinese - traditional")]	    cht = 2,	
            [Description("Czech")]	                    csy = 3,	
            [Description("German")]	                    deu = 4,	
            [Description("Spanish")]	                esp = 5,	
            [Description("French")]	                    fra = 6,	
            [Description("Hungarian")]	                hun = 7,	
            [Description("Italian")]	                ita = 8,	
            [Description("Japanese")]	                jpn = 9,	
            [Description("Korean")]	                    kor = 10,	
            [Description("Dutch")]	                    nld = 11,	
            [Description("Polish")]	                    plk = 12,	
            [Description("Portuguese - Brazilian")]	    ptb = 13,	
            [Description("Portuguese")]	                ptg = 14,	
            [Description("Russian")]	                rus = 15,	
        }

        public enum EMessageType
        {
            Info,
            Warning,
            Error
        }

        /// <summary>
        /// The members have the same names and order as in EMessageType, so Info, Warning and Error
        /// cast to 0, 1 and 2 in both enums.
        /// </summary>
        public enum EMessageCaption
        {
            Info,
            Warning,
            Error
        }

        public enum EToolAndMacroSection
        {
            DotNetTools,
            DotNetPlugins,
            CppMacros
        }

        public enum ETeklaType
        {
            Full,
            Campus
        }
    }
}
