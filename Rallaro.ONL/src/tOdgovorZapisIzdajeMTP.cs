namespace Rallaro.ONL {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisIzdajeMTP {
        
        private decimal identifikatorIzdajeMTPField;
        
        private bool identifikatorIzdajeMTPFieldSpecified;
        
        private System.DateTime datumNaslednjeIzdajeMPField;
        
        private bool datumNaslednjeIzdajeMPFieldSpecified;
        
        private string preostalaKolicinaNaNarocilniciField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal IdentifikatorIzdajeMTP {
            get {
                return this.identifikatorIzdajeMTPField;
            }
            set {
                this.identifikatorIzdajeMTPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdentifikatorIzdajeMTPSpecified {
            get {
                return this.identifikatorIzdajeMTPFieldSpecified;
            }
            set {
                this.identifikatorIzdajeMTPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DatumNaslednjeIzdajeMP {
            get {
                return this.datumNaslednjeIzdajeMPField;
            }
            set {
                this.datumNaslednjeIzdajeMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumNaslednjeIzdajeMPSpecified {
            get {
                return this.datumNaslednjeIzdajeMPFieldSpecified;
            }
            set {
                this.datumNaslednjeIzdajeMPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PreostalaKolicinaNaNarocilnici {
            get {
                return this.preostalaKolicinaNaNarocilniciField;
            }
            set {
                this.preostalaKolicinaNaNarocilniciField = value;
            }
        }
    }
}
