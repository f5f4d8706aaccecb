#region
using System.ComponentModel;
using System.Reflection;

namespace SpliceConn.Properties {
    using System.Diagnostics;
    using System.Resources;
    using System.Globalization;
    using System.CodeDom.Compiler;
    
    [DebuggerNonUserCode()]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources {
        private static ResourceManager _resourceMan;
        
        private static CultureInfo _resourceCulture;

        internal Resources() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("SpliceConn.Resources.CS_Y_Replace_fabricpart_Net_m199_DialogData_fi_FI", typeof(Resources).Assembly);
                    _resourceMan = temp;
                }
                return _resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
    }
}
#endregion
