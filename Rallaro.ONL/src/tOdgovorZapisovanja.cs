namespace Rallaro.ONL {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisovanja {
        
        private tOdgovorZapisovanjaIzdajaZdravila[] izdajaZdravilaField;
        
        private tOdgovorZapisovanjaIzbiraOsebnegaZdravnika izbiraOsebnegaZdravnikaField;
        
        private tOdgovorZapisovanjaNosecnost nosecnostField;
        
        private tOdgovorZapisovanjaOBMP oBMPField;
        
        private tOdgovorZapisovanjaPredpisMTP[] predpisMTPField;
        
        private tOdgovorZapisovanjaIzdajaMTP[] izdajaMTPField;
        
        private tOdgovorZapisovanjaSpremembaStatusaERecepta spremembaStatusaEReceptaField;
        
        private tOdgovorZapisovanjaEReceptOsebe eReceptOsebeField;
        
        private tOdgovorZapisovanjaTZO tZOField;
        
        private tOdgovorZapisovanjaSeznamOsebZIzposojenimiMTP seznamOsebZIzposojenimiMTPField;
        
        private tOdgovorZapisovanjaPosiljka posiljkaField;
        
        private tOdgovorZapisovanjaZadrzanostOdDela zadrzanostOdDelaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IzdajaZdravila", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisovanjaIzdajaZdravila[] IzdajaZdravila {
            get {
                return this.izdajaZdravilaField;
            }
            set {
                this.izdajaZdravilaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisovanjaIzbiraOsebnegaZdravnika IzbiraOsebnegaZdravnika {
            get {
                return this.izbiraOsebnegaZdravnikaField;
            }
            set {
                this.izbiraOsebnegaZdravnikaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisovanjaNosecnost Nosecnost {
            get {
                return this.nosecnostField;
            }
            set {
                this.nosecnostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisovanjaOBMP OBMP {
            get {
                return this.oBMPField;
            }
            set {
                this.oBMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PredpisMTP", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisovanjaPredpisMTP[] PredpisMTP {
            get {
                return this.predpisMTPField;
            }
            set {
                this.predpisMTPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IzdajaMTP", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisovanjaIzdajaMTP[] IzdajaMTP {
            get {
                return this.izdajaMTPField;
            }
            set {
                this.izdajaMTPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisovanjaSpremembaStatusaERecepta SpremembaStatusaERecepta {
            get {
                return this.spremembaStatusaEReceptaField;
            }
            set {
                this.spremembaStatusaEReceptaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisovanjaEReceptOsebe EReceptOsebe {
            get {
                return this.eReceptOsebeField;
            }
            set {
                this.eReceptOsebeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisovanjaTZO TZO {
            get {
                return this.tZOField;
            }
            set {
                this.tZOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisovanjaSeznamOsebZIzposojenimiMTP SeznamOsebZIzposojenimiMTP {
            get {
                return this.seznamOsebZIzposojenimiMTPField;
            }
            set {
                this.seznamOsebZIzposojenimiMTPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisovanjaPosiljka Posiljka {
            get {
                return this.posiljkaField;
            }
            set {
                this.posiljkaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorZapisovanjaZadrzanostOdDela ZadrzanostOdDela {
            get {
                return this.zadrzanostOdDelaField;
            }
            set {
                this.zadrzanostOdDelaField = value;
            }
        }
    }
}
