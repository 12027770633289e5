namespace GalmeTor.PelmeVik.PelmeVikService {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/PelmeVikService")]
    public partial class RequestModel {
        
        private string param1Field;
        
        private string param2Field;
        
        /// <remarks/>
        public string Param1 {
            get {
                return this.param1Field;
            }
            set {
                this.param1Field = value;
            }
        }
        
        /// <remarks/>
        public string Param2 {
            get {
                return this.param2Field;
            }
            set {
                this.param2Field = value;
            }
        }
    }
}
