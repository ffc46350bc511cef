namespace Rallaro.ONL {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class tOdgovorZapisovanjaIzdajaZdravilaPodatkiRP0203 {
        
        private decimal cenaTockeField;
        
        private bool cenaTockeFieldSpecified;
        
        private tOdgovorZapisovanjaIzdajaZdravilaPodatkiRP0203SifraRazvrstitveIzdanegaZdravila sifraRazvrstitveIzdanegaZdravilaField;
        
        private decimal nPVField;
        
        private bool nPVFieldSpecified;
        
        private decimal priznaniZnesekOZZField;
        
        private bool priznaniZnesekOZZFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal CenaTocke {
            get {
                return this.cenaTockeField;
            }
            set {
                this.cenaTockeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CenaTockeSpecified {
            get {
                return this.cenaTockeFieldSpecified;
            }
            set {
                this.cenaTockeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisovanjaIzdajaZdravilaPodatkiRP0203SifraRazvrstitveIzdanegaZdravila SifraRazvrstitveIzdanegaZdravila {
            get {
                return this.sifraRazvrstitveIzdanegaZdravilaField;
            }
            set {
                this.sifraRazvrstitveIzdanegaZdravilaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal NPV {
            get {
                return this.nPVField;
            }
            set {
                this.nPVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NPVSpecified {
            get {
                return this.nPVFieldSpecified;
            }
            set {
                this.nPVFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal PriznaniZnesekOZZ {
            get {
                return this.priznaniZnesekOZZField;
            }
            set {
                this.priznaniZnesekOZZField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriznaniZnesekOZZSpecified {
            get {
                return this.priznaniZnesekOZZFieldSpecified;
            }
            set {
                this.priznaniZnesekOZZFieldSpecified = value;
            }
        }
    }
}
