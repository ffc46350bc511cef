namespace Rallaro.ONL
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tIzdaniMTPOdgovor {
        private string stevilkaIzdaneNarocilniceField;
        
        private tIzdaniMTPOdgovorSifraIzvajalcaPredpisovalca sifraIzvajalcaPredpisovalcaField;
        
        private string nazivIzvajalcaPredpisovalcaField;
        
        private tIzdaniMTPOdgovorSifraDejavnostiIzvajalcaPredpisovalca sifraDejavnostiIzvajalcaPredpisovalcaField;
        
        private tIzdaniMTPOdgovorSifraZdravnika sifraZdravnikaField;
        
        private tImeOsebe imeZdravnikaField;
        
        private tIzdaniMTPOdgovorSifraRazlogaObravnave sifraRazlogaObravnaveField;
        
        private tIzdaniMTPOdgovorSifraNacinaDoplacila sifraNacinaDoplacilaField;
        
        private tIzdaniMTPOdgovorSifraVrstePripomocka sifraVrstePripomockaField;
        
        private string opisVrstePripomockaField;
        
        private tIzdaniMTPOdgovorSifraArtiklaPripomocka sifraArtiklaPripomockaField;
        
        private string opisArtiklaPripomockaField;
        
        private string predpisanaKolicinaField;
        
        private string izdanaKolicinaField;
        
        private string predpisanoObdobjeField;
        
        private System.DateTime datumIzdajeNarocilniceField;
        
        private bool datumIzdajeNarocilniceFieldSpecified;
        
        private System.DateTime datumIzdajeField;
        
        private bool datumIzdajeFieldSpecified;
        
        private System.DateTime datumIztekaIzposojeField;
        
        private bool datumIztekaIzposojeFieldSpecified;
        
        private string opisPosebnostiField;
        
        private System.DateTime datumPretekaTrajanjaField;
        
        private bool datumPretekaTrajanjaFieldSpecified;
        
        private System.DateTime datumVracilaField;
        
        private bool datumVracilaFieldSpecified;
        
        private string zZZSStevilkaDobaviteljaField;
        
        private string nazivDobaviteljaField;
        
        private string zZZSStevilkaOrganizacijskeEnoteDobaviteljaField;
        
        private string nazivOrganizacijskeEnoteDobaviteljaField;
        
        private string garancijskaDobaField;
        
        private System.DateTime datumOdlocbeImenovanegaZdravnikaField;
        
        private bool datumOdlocbeImenovanegaZdravnikaFieldSpecified;
        
        private string stevilkaOdlocbeImenovanegaZdravnikaField;
        
        private System.DateTime datumPopravilaField;
        
        private bool datumPopravilaFieldSpecified;
        
        private string opisObsegaPopravilaField;
        
        private string izjavaServiserjaField;
        
        private System.DateTime datumVzdrzevanjaField;
        
        private bool datumVzdrzevanjaFieldSpecified;
        
        private string opisObsegaVzdrzevanjaField;
        
        private string garancijskaDobaZaZamenjaneDeleField;
        
        private tIzdaniMTPOdgovorSifraNujneIzdaje sifraNujneIzdajeField;
        
        private System.DateTime prviMozniDatumNaslednjeIzdajeMPField;
        
        private bool prviMozniDatumNaslednjeIzdajeMPFieldSpecified;
        
        private string preostalaKolicinaNaNarocilniciField;
        
        private decimal identifikatorIzdajeField;
        
        private bool identifikatorIzdajeFieldSpecified;
        
        private decimal identifikatorPopravilaField;
        
        private bool identifikatorPopravilaFieldSpecified;
        
        private decimal identifikatorVzdrzevanjaField;
        
        private bool identifikatorVzdrzevanjaFieldSpecified;
        
        private decimal identifikatorPrilagoditveField;
        
        private bool identifikatorPrilagoditveFieldSpecified;
        
        private System.DateTime datumPrilagoditveField;
        
        private bool datumPrilagoditveFieldSpecified;
        
        private string opisObsegaPrilagoditveField;
        
        private string izjavaServiserjaObPrilagoditviField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tIzdaniMTPOdgovorSifraIzvajalcaPredpisovalca SifraIzvajalcaPredpisovalca {
            get {
                return this.sifraIzvajalcaPredpisovalcaField;
            }
            set {
                this.sifraIzvajalcaPredpisovalcaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NazivIzvajalcaPredpisovalca {
            get {
                return this.nazivIzvajalcaPredpisovalcaField;
            }
            set {
                this.nazivIzvajalcaPredpisovalcaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tIzdaniMTPOdgovorSifraDejavnostiIzvajalcaPredpisovalca SifraDejavnostiIzvajalcaPredpisovalca {
            get {
                return this.sifraDejavnostiIzvajalcaPredpisovalcaField;
            }
            set {
                this.sifraDejavnostiIzvajalcaPredpisovalcaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tIzdaniMTPOdgovorSifraZdravnika SifraZdravnika {
            get {
                return this.sifraZdravnikaField;
            }
            set {
                this.sifraZdravnikaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tImeOsebe ImeZdravnika {
            get {
                return this.imeZdravnikaField;
            }
            set {
                this.imeZdravnikaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tIzdaniMTPOdgovorSifraRazlogaObravnave SifraRazlogaObravnave {
            get {
                return this.sifraRazlogaObravnaveField;
            }
            set {
                this.sifraRazlogaObravnaveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tIzdaniMTPOdgovorSifraNacinaDoplacila SifraNacinaDoplacila {
            get {
                return this.sifraNacinaDoplacilaField;
            }
            set {
                this.sifraNacinaDoplacilaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tIzdaniMTPOdgovorSifraVrstePripomocka SifraVrstePripomocka {
            get {
                return this.sifraVrstePripomockaField;
            }
            set {
                this.sifraVrstePripomockaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OpisVrstePripomocka {
            get {
                return this.opisVrstePripomockaField;
            }
            set {
                this.opisVrstePripomockaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tIzdaniMTPOdgovorSifraArtiklaPripomocka SifraArtiklaPripomocka {
            get {
                return this.sifraArtiklaPripomockaField;
            }
            set {
                this.sifraArtiklaPripomockaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OpisArtiklaPripomocka {
            get {
                return this.opisArtiklaPripomockaField;
            }
            set {
                this.opisArtiklaPripomockaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="positiveInteger")]
        public string PredpisanaKolicina {
            get {
                return this.predpisanaKolicinaField;
            }
            set {
                this.predpisanaKolicinaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="positiveInteger")]
        public string IzdanaKolicina {
            get {
                return this.izdanaKolicinaField;
            }
            set {
                this.izdanaKolicinaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="positiveInteger")]
        public string PredpisanoObdobje {
            get {
                return this.predpisanoObdobjeField;
            }
            set {
                this.predpisanoObdobjeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DatumIzdajeNarocilnice {
            get {
                return this.datumIzdajeNarocilniceField;
            }
            set {
                this.datumIzdajeNarocilniceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumIzdajeNarocilniceSpecified {
            get {
                return this.datumIzdajeNarocilniceFieldSpecified;
            }
            set {
                this.datumIzdajeNarocilniceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DatumIzdaje {
            get {
                return this.datumIzdajeField;
            }
            set {
                this.datumIzdajeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumIzdajeSpecified {
            get {
                return this.datumIzdajeFieldSpecified;
            }
            set {
                this.datumIzdajeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DatumIztekaIzposoje {
            get {
                return this.datumIztekaIzposojeField;
            }
            set {
                this.datumIztekaIzposojeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumIztekaIzposojeSpecified {
            get {
                return this.datumIztekaIzposojeFieldSpecified;
            }
            set {
                this.datumIztekaIzposojeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OpisPosebnosti {
            get {
                return this.opisPosebnostiField;
            }
            set {
                this.opisPosebnostiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DatumPretekaTrajanja {
            get {
                return this.datumPretekaTrajanjaField;
            }
            set {
                this.datumPretekaTrajanjaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumPretekaTrajanjaSpecified {
            get {
                return this.datumPretekaTrajanjaFieldSpecified;
            }
            set {
                this.datumPretekaTrajanjaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DatumVracila {
            get {
                return this.datumVracilaField;
            }
            set {
                this.datumVracilaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVracilaSpecified {
            get {
                return this.datumVracilaFieldSpecified;
            }
            set {
                this.datumVracilaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string ZZZSStevilkaDobavitelja {
            get {
                return this.zZZSStevilkaDobaviteljaField;
            }
            set {
                this.zZZSStevilkaDobaviteljaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NazivDobavitelja {
            get {
                return this.nazivDobaviteljaField;
            }
            set {
                this.nazivDobaviteljaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string ZZZSStevilkaOrganizacijskeEnoteDobavitelja {
            get {
                return this.zZZSStevilkaOrganizacijskeEnoteDobaviteljaField;
            }
            set {
                this.zZZSStevilkaOrganizacijskeEnoteDobaviteljaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NazivOrganizacijskeEnoteDobavitelja {
            get {
                return this.nazivOrganizacijskeEnoteDobaviteljaField;
            }
            set {
                this.nazivOrganizacijskeEnoteDobaviteljaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string GarancijskaDoba {
            get {
                return this.garancijskaDobaField;
            }
            set {
                this.garancijskaDobaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DatumOdlocbeImenovanegaZdravnika {
            get {
                return this.datumOdlocbeImenovanegaZdravnikaField;
            }
            set {
                this.datumOdlocbeImenovanegaZdravnikaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumOdlocbeImenovanegaZdravnikaSpecified {
            get {
                return this.datumOdlocbeImenovanegaZdravnikaFieldSpecified;
            }
            set {
                this.datumOdlocbeImenovanegaZdravnikaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StevilkaOdlocbeImenovanegaZdravnika {
            get {
                return this.stevilkaOdlocbeImenovanegaZdravnikaField;
            }
            set {
                this.stevilkaOdlocbeImenovanegaZdravnikaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DatumPopravila {
            get {
                return this.datumPopravilaField;
            }
            set {
                this.datumPopravilaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumPopravilaSpecified {
            get {
                return this.datumPopravilaFieldSpecified;
            }
            set {
                this.datumPopravilaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OpisObsegaPopravila {
            get {
                return this.opisObsegaPopravilaField;
            }
            set {
                this.opisObsegaPopravilaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IzjavaServiserja {
            get {
                return this.izjavaServiserjaField;
            }
            set {
                this.izjavaServiserjaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DatumVzdrzevanja {
            get {
                return this.datumVzdrzevanjaField;
            }
            set {
                this.datumVzdrzevanjaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVzdrzevanjaSpecified {
            get {
                return this.datumVzdrzevanjaFieldSpecified;
            }
            set {
                this.datumVzdrzevanjaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OpisObsegaVzdrzevanja {
            get {
                return this.opisObsegaVzdrzevanjaField;
            }
            set {
                this.opisObsegaVzdrzevanjaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string GarancijskaDobaZaZamenjaneDele {
            get {
                return this.garancijskaDobaZaZamenjaneDeleField;
            }
            set {
                this.garancijskaDobaZaZamenjaneDeleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tIzdaniMTPOdgovorSifraNujneIzdaje SifraNujneIzdaje {
            get {
                return this.sifraNujneIzdajeField;
            }
            set {
                this.sifraNujneIzdajeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime PrviMozniDatumNaslednjeIzdajeMP {
            get {
                return this.prviMozniDatumNaslednjeIzdajeMPField;
            }
            set {
                this.prviMozniDatumNaslednjeIzdajeMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrviMozniDatumNaslednjeIzdajeMPSpecified {
            get {
                return this.prviMozniDatumNaslednjeIzdajeMPFieldSpecified;
            }
            set {
                this.prviMozniDatumNaslednjeIzdajeMPFieldSpecified = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal IdentifikatorIzdaje {
            get {
                return this.identifikatorIzdajeField;
            }
            set {
                this.identifikatorIzdajeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdentifikatorIzdajeSpecified {
            get {
                return this.identifikatorIzdajeFieldSpecified;
            }
            set {
                this.identifikatorIzdajeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal IdentifikatorPopravila {
            get {
                return this.identifikatorPopravilaField;
            }
            set {
                this.identifikatorPopravilaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdentifikatorPopravilaSpecified {
            get {
                return this.identifikatorPopravilaFieldSpecified;
            }
            set {
                this.identifikatorPopravilaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal IdentifikatorVzdrzevanja {
            get {
                return this.identifikatorVzdrzevanjaField;
            }
            set {
                this.identifikatorVzdrzevanjaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdentifikatorVzdrzevanjaSpecified {
            get {
                return this.identifikatorVzdrzevanjaFieldSpecified;
            }
            set {
                this.identifikatorVzdrzevanjaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal IdentifikatorPrilagoditve {
            get {
                return this.identifikatorPrilagoditveField;
            }
            set {
                this.identifikatorPrilagoditveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdentifikatorPrilagoditveSpecified {
            get {
                return this.identifikatorPrilagoditveFieldSpecified;
            }
            set {
                this.identifikatorPrilagoditveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DatumPrilagoditve {
            get {
                return this.datumPrilagoditveField;
            }
            set {
                this.datumPrilagoditveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumPrilagoditveSpecified {
            get {
                return this.datumPrilagoditveFieldSpecified;
            }
            set {
                this.datumPrilagoditveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OpisObsegaPrilagoditve {
            get {
                return this.opisObsegaPrilagoditveField;
            }
            set {
                this.opisObsegaPrilagoditveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IzjavaServiserjaObPrilagoditvi {
            get {
                return this.izjavaServiserjaObPrilagoditviField;
            }
            set {
                this.izjavaServiserjaObPrilagoditviField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tIzdaniMTPOdgovorSifraIzvajalcaPredpisovalca {
        
        private string sifraField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string sifra {
            get {
                return this.sifraField;
            }
            set {
                this.sifraField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tIzdaniMTPOdgovorSifraDejavnostiIzvajalcaPredpisovalca {
        
        private string sifraField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sifra {
            get {
                return this.sifraField;
            }
            set {
                this.sifraField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tIzdaniMTPOdgovorSifraZdravnika {
        
        private string sifraField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string sifra {
            get {
                return this.sifraField;
            }
            set {
                this.sifraField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tIzdaniMTPOdgovorSifraRazlogaObravnave {
        
        private string sifraField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sifra {
            get {
                return this.sifraField;
            }
            set {
                this.sifraField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tIzdaniMTPOdgovorSifraNacinaDoplacila {
        
        private string sifraField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sifra {
            get {
                return this.sifraField;
            }
            set {
                this.sifraField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tIzdaniMTPOdgovorSifraVrstePripomocka {
        
        private string sifraField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sifra {
            get {
                return this.sifraField;
            }
            set {
                this.sifraField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tIzdaniMTPOdgovorSifraArtiklaPripomocka {
        
        private string sifraField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sifra {
            get {
                return this.sifraField;
            }
            set {
                this.sifraField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tIzdaniMTPOdgovorSifraNujneIzdaje {
        
        private tIzdaniMTPOdgovorSifraNujneIzdajeSifra sifraField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public tIzdaniMTPOdgovorSifraNujneIzdajeSifra sifra {
            get {
                return this.sifraField;
            }
            set {
                this.sifraField = value;
            }
        }
    }
	
	/// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorBranjaEReceptiOsebe : tOdgovorBase {
        
        private tEReceptiOdgovor[] podatkiField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Podatki", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tEReceptiOdgovor[] Podatki {
            get {
                return this.podatkiField;
            }
            set {
                this.podatkiField = value;
            }
        }
    }
}
