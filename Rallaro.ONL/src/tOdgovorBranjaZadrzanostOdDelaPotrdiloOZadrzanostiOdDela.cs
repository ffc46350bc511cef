/*
 * Holds data classes that XmlSerializer maps to and from elements nested inside the
 * tOdgovorBranjaZadrzanostOdDela PotrdiloOZadrzanostiOdDela structure. Each class is marked as an
 * anonymous schema type in the ISI data-types namespace, so it stands for an element's inline
 * content rather than a reusable named type. Parent classes reach child classes only through
 * reference properties, and a null reference drops that whole branch from the output. Code values
 * are kept on small holder objects that expose one sifra attribute, while amounts, dates and texts
 * become child elements. Every property is a bare get/set over one field, so nothing here checks
 * formats, ranges or required parts.
 */
namespace Rallaro.ONL
{
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaZavezanec {
        
        /// <summary>
        /// XmlElement with Form Unqualified writes RegistrskaStevilka as a child element without a
        /// namespace; a null value leaves the element out instead of writing an empty one.
        /// </summary>
        private string registrskaStevilkaField;
        
        /// <summary>
        /// Kept as a string, so any leading zeros in ZaporednaStevilkaPotrdila come back unchanged
        /// after a round trip, which a numeric type would not guarantee.
        /// </summary>
        private string zaporednaStevilkaPotrdilaField;
        
        /// <summary>
        /// NazivZavezanca is stored raw; the serializer escapes characters such as ampersand and
        /// less-than on output, so callers should not pre-escape them.
        /// </summary>
        private string nazivZavezancaField;
        
        /// <summary>
        /// Points to a holder object rather than a string, so the code is written as a sifra
        /// attribute on an otherwise empty SifraDejavnosti element; a null reference omits
        /// SifraDejavnosti entirely.
        /// </summary>
        private tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaZavezanecSifraDejavnosti sifraDejavnostiField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RegistrskaStevilka {
            get {
                return this.registrskaStevilkaField;
            }
            set {
                this.registrskaStevilkaField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZaporednaStevilkaPotrdila {
            get {
                return this.zaporednaStevilkaPotrdilaField;
            }
            set {
                this.zaporednaStevilkaPotrdilaField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NazivZavezanca {
            get {
                return this.nazivZavezancaField;
            }
            set {
                this.nazivZavezancaField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaZavezanecSifraDejavnosti SifraDejavnosti {
            get {
                return this.sifraDejavnostiField;
            }
            set {
                this.sifraDejavnostiField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaZavezanecSifraDejavnosti {
        
        /// <summary>
        /// Unqualified by default because the XmlAttribute has no Form or Namespace, so the
        /// attribute is written without a prefix; null omits it.
        /// </summary>
        private string sifraField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string sifra {
            // The lower-case property name is the attribute name on the wire, because XmlAttribute
            // gives no explicit name; renaming the property changes the XML.
            get {
                return this.sifraField;
            }
            set {
                this.sifraField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaOdlocba {
        
        /// <summary>
        /// StevilkaOdlocbe stays text, so its content is neither parsed nor range-checked when
        /// read.
        /// </summary>
        private string stevilkaOdlocbeField;
        
        /// <summary>
        /// Wrapped like SifraDejavnosti: a holder object carries the code as a sifra attribute, and
        /// null drops the SifraIzdajatelja element.
        /// </summary>
        private tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaOdlocbaSifraIzdajatelja sifraIzdajateljaField;
        
        /// <summary>
        /// DateTime is a value type with no matching Specified flag here, so the serializer writes
        /// it even when it was never assigned, giving the default DateTime date 0001-01-01.
        /// </summary>
        private System.DateTime datumZadrzanostiPoOdlocbiDoField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StevilkaOdlocbe {
            get {
                return this.stevilkaOdlocbeField;
            }
            set {
                this.stevilkaOdlocbeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaOdlocbaSifraIzdajatelja SifraIzdajatelja {
            get {
                return this.sifraIzdajateljaField;
            }
            set {
                this.sifraIzdajateljaField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DatumZadrzanostiPoOdlocbiDo {
            // DataType date makes the serializer write only the year-month-day part, so a value
            // carrying a time of day loses that time on output and reads back with a zero time.
            get {
                return this.datumZadrzanostiPoOdlocbiDoField;
            }
            set {
                this.datumZadrzanostiPoOdlocbiDoField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaOdlocbaSifraIzdajatelja {
        
        /// <summary>
        /// Unlike the string codes in this document, this sifra has its own type, so only values
        /// that type can hold can be stored or read; it is still written as an attribute of
        /// SifraIzdajatelja.
        /// </summary>
        private tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaOdlocbaSifraIzdajateljaSifra sifraField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaOdlocbaSifraIzdajateljaSifra sifra {
            get {
                return this.sifraField;
            }
            set {
                this.sifraField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaCasZadrzanostiOdDela {
        
        /// <summary>
        /// ZadrzanostZaPolniDelovniCas and ZadrzanostZaKrajsiDelovniCas are independent references;
        /// this class does not prevent both or neither being set, and each null one is simply not
        /// written.
        /// </summary>
        private tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaCasZadrzanostiOdDelaZadrzanostZaPolniDelovniCas zadrzanostZaPolniDelovniCasField;
        
        /// <summary>
        /// Set on its own, ZadrzanostZaKrajsiDelovniCas is written after
        /// ZadrzanostZaPolniDelovniCas's slot with no link between them in this class.
        /// </summary>
        private tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaCasZadrzanostiOdDelaZadrzanostZaKrajsiDelovniCas zadrzanostZaKrajsiDelovniCasField;
        
        /// <summary>
        /// Decimal keeps exact fractional hours such as 7.5 without binary rounding; the value
        /// reaches the XML only when SteviloUrDelovneObveznostiNaDanSpecified is true.
        /// </summary>
        private decimal steviloUrDelovneObveznostiNaDanField;
        
        /// <summary>
        /// The field name does not matter to the serializer, which finds the flag through the
        /// public property SteviloUrDelovneObveznostiNaDanSpecified; renaming that property loses
        /// the optional-element behaviour and the decimal is then written even when unset.
        /// </summary>
        private bool steviloUrDelovneObveznostiNaDanFieldSpecified;
        
        /// <summary>
        /// Same optional pattern as SteviloUrDelovneObveznostiNaDan: assigning
        /// SteviloUrZadrzanostiNaDan = 4.5 alone writes nothing until
        /// SteviloUrZadrzanostiNaDanSpecified is also set to true.
        /// </summary>
        private decimal steviloUrZadrzanostiNaDanField;
        
        /// <summary>
        /// On read the serializer sets this flag to true when the SteviloUrZadrzanostiNaDan element
        /// is present, which lets callers tell a missing value from an explicit 0.
        /// </summary>
        private bool steviloUrZadrzanostiNaDanFieldSpecified;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaCasZadrzanostiOdDelaZadrzanostZaPolniDelovniCas ZadrzanostZaPolniDelovniCas {
            get {
                return this.zadrzanostZaPolniDelovniCasField;
            }
            set {
                this.zadrzanostZaPolniDelovniCasField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaCasZadrzanostiOdDelaZadrzanostZaKrajsiDelovniCas ZadrzanostZaKrajsiDelovniCas {
            get {
                return this.zadrzanostZaKrajsiDelovniCasField;
            }
            set {
                this.zadrzanostZaKrajsiDelovniCasField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal SteviloUrDelovneObveznostiNaDan {
            // Returns 0 both when the element was absent and when it held 0; check
            // SteviloUrDelovneObveznostiNaDanSpecified to tell these apart.
            get {
                return this.steviloUrDelovneObveznostiNaDanField;
            }
            set {
                this.steviloUrDelovneObveznostiNaDanField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SteviloUrDelovneObveznostiNaDanSpecified {
            // XmlIgnore keeps the flag itself out of the XML; it only decides whether the decimal
            // element is written.
            get {
                return this.steviloUrDelovneObveznostiNaDanFieldSpecified;
            }
            // Setting false while a value is stored keeps the value in memory but drops its
            // element from the next output.
            set {
                this.steviloUrDelovneObveznostiNaDanFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal SteviloUrZadrzanostiNaDan {
            get {
                return this.steviloUrZadrzanostiNaDanField;
            }
            // Assigning a value here does not touch SteviloUrZadrzanostiNaDanSpecified; the two
            // are set separately.
            set {
                this.steviloUrZadrzanostiNaDanField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SteviloUrZadrzanostiNaDanSpecified {
            get {
                return this.steviloUrZadrzanostiNaDanFieldSpecified;
            }
            set {
                this.steviloUrZadrzanostiNaDanFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaRazlogZadrzanostiSifraRazlogaZadrzanosti {
        
        /// <summary>
        /// Written as the sifra attribute of the SifraRazlogaZadrzanosti element as free text, with
        /// no check against any code list; null omits the attribute.
        /// </summary>
        private string sifraField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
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
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaKategorijaInvalidnosti {
        
        /// <summary>
        /// The typed sifra limits stored values to what its type can represent, in contrast to the
        /// string-based holders beside it.
        /// </summary>
        private tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaKategorijaInvalidnostiSifra sifraField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaKategorijaInvalidnostiSifra sifra {
            get {
                return this.sifraField;
            }
            set {
                this.sifraField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaDiagnozaSifraDiagnoze {
        
        /// <summary>
        /// Same single string attribute as the other code holders, so any text passes through
        /// unchanged.
        /// </summary>
        private string sifraField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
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
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaDiagnozaSifraZunanjegaVzrokaPoskodbe {
        
        /// <summary>
        /// Free-text sifra attribute for SifraZunanjegaVzrokaPoskodbe; null leaves the element with
        /// no attribute.
        /// </summary>
        private string sifraField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string sifra {
            get {
                return this.sifraField;
            }
            set {
                this.sifraField = value;
            }
        }
    }
}
