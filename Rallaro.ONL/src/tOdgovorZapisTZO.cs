namespace Rallaro.ONL {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisTZO {
        
        private string zZZSStevilkaTZOField;
        
        private tOdgovorZapisTZOSifraZavarovalnePodlageZaTZO sifraZavarovalnePodlageZaTZOField;
        
        private tOdgovorZapisTZOSifraPraviceDoIOZ sifraPraviceDoIOZField;
        
        private tOdgovorZapisTZOSifraPraviceDoMTP sifraPraviceDoMTPField;
        
        private tOdgovorZapisTZOSifraPraviceDoPotnihStroskov sifraPraviceDoPotnihStroskovField;
        
        private tOdgovorZapisTZOSifraPraviceDoPogrebnine sifraPraviceDoPogrebnineField;
        
        private tOdgovorZapisTZOSifraPraviceDoNadomestila sifraPraviceDoNadomestilaField;
        
        private tOdgovorZapisTZOSifraTipaZavarovaneOsebe sifraTipaZavarovaneOsebeField;
        
        private tOdgovorZapisTZOSifraObsegaKritjaZSIzOZZ sifraObsegaKritjaZSIzOZZField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string ZZZSStevilkaTZO {
            get {
                return this.zZZSStevilkaTZOField;
            }
            set {
                this.zZZSStevilkaTZOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisTZOSifraZavarovalnePodlageZaTZO SifraZavarovalnePodlageZaTZO {
            get {
                return this.sifraZavarovalnePodlageZaTZOField;
            }
            set {
                this.sifraZavarovalnePodlageZaTZOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisTZOSifraPraviceDoIOZ SifraPraviceDoIOZ {
            get {
                return this.sifraPraviceDoIOZField;
            }
            set {
                this.sifraPraviceDoIOZField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisTZOSifraPraviceDoMTP SifraPraviceDoMTP {
            get {
                return this.sifraPraviceDoMTPField;
            }
            set {
                this.sifraPraviceDoMTPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisTZOSifraPraviceDoPotnihStroskov SifraPraviceDoPotnihStroskov {
            get {
                return this.sifraPraviceDoPotnihStroskovField;
            }
            set {
                this.sifraPraviceDoPotnihStroskovField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisTZOSifraPraviceDoPogrebnine SifraPraviceDoPogrebnine {
            get {
                return this.sifraPraviceDoPogrebnineField;
            }
            set {
                this.sifraPraviceDoPogrebnineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisTZOSifraPraviceDoNadomestila SifraPraviceDoNadomestila {
            get {
                return this.sifraPraviceDoNadomestilaField;
            }
            set {
                this.sifraPraviceDoNadomestilaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisTZOSifraTipaZavarovaneOsebe SifraTipaZavarovaneOsebe {
            get {
                return this.sifraTipaZavarovaneOsebeField;
            }
            set {
                this.sifraTipaZavarovaneOsebeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisTZOSifraObsegaKritjaZSIzOZZ SifraObsegaKritjaZSIzOZZ {
            get {
                return this.sifraObsegaKritjaZSIzOZZField;
            }
            set {
                this.sifraObsegaKritjaZSIzOZZField = value;
            }
        }
    }
}
