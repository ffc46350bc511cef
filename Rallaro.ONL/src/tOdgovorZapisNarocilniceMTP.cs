namespace Rallaro.ONL {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisNarocilniceMTP {
        
        private string stevilkaIzdaneNarocilniceField;
        
        private System.DateTime datumMoznegaPrevzemaMPField;
        
        private bool datumMoznegaPrevzemaMPFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StevilkaIzdaneNarocilnice {
            get {
                return this.stevilkaIzdaneNarocilniceField;
            }
            set {
                this.stevilkaIzdaneNarocilniceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DatumMoznegaPrevzemaMP {
            get {
                return this.datumMoznegaPrevzemaMPField;
            }
            set {
                this.datumMoznegaPrevzemaMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumMoznegaPrevzemaMPSpecified {
            get {
                return this.datumMoznegaPrevzemaMPFieldSpecified;
            }
            set {
                this.datumMoznegaPrevzemaMPFieldSpecified = value;
            }
        }
    }
}
