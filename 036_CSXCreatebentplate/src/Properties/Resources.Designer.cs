namespace CS_X_Create_bent_plate.Properties {
    /// <summary>
    ///   리소스 형식이 강력한 바인딩된 리소스 클래스입니다. 이 클래스를 사용할 때 문자열을 대소문자를 구분해야 하는 경우 등을 확인 대상 문자열로 찾을 수 있습니다.
    /// </summary>
  	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  	internal class Resources {
        private static global::System.Resources.ResourceManager _resourceMan;
        
        private static global::System.Globalization.CultureInfo _culture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   이 클래스에서 사용하는 캐시된 ResourceManager 인스턴스를 반환합니다.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager Manager {
            get {
                if (object.ReferenceEquals(_resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CS_X_Create_bent_plate.Properties.Resources", typeof(Resources).Assembly);
                    _resourceMan = temp;
                }
                return _resourceMan;
            }
        }
        
        /// <summary>
        ///   이 강력한 형식의 리소스 클래스를 사용하여 모든 리소스 조회에 대한 현재 스레드의 CurrentUICulture 속성을
        ///   재정의합니다.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }
    }
}
