namespace Rallaro.ONL {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class tVsebinskiPodatkiIzhodTeloPrijavaPodatkiUporabniskaSkupina {
        
        private tVsebinskiPodatkiIzhodTeloPrijavaPodatkiUporabniskaSkupinaSifraUporabniskeSkupine sifraUporabniskeSkupineField;
        
        private string nazivUporabniskeSkupineField;
        
        private tVsebinskiPodatkiIzhodTeloPrijavaPodatkiUporabniskaSkupinaSifraOmejitve sifraOmejitveField;
        
        private string nazivOmejitveField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tVsebinskiPodatkiIzhodTeloPrijavaPodatkiUporabniskaSkupinaSifraUporabniskeSkupine SifraUporabniskeSkupine {
            get {
                return this.sifraUporabniskeSkupineField;
            }
            set {
                this.sifraUporabniskeSkupineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NazivUporabniskeSkupine {
            get {
                return this.nazivUporabniskeSkupineField;
            }
            set {
                this.nazivUporabniskeSkupineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tVsebinskiPodatkiIzhodTeloPrijavaPodatkiUporabniskaSkupinaSifraOmejitve SifraOmejitve {
            get {
                return this.sifraOmejitveField;
            }
            set {
                this.sifraOmejitveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NazivOmejitve {
            get {
                return this.nazivOmejitveField;
            }
            set {
                this.nazivOmejitveField = value;
            }
        }
    }
}
