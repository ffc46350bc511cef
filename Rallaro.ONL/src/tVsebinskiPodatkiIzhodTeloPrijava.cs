/*
 * Models a result that extends tOdgovorBase with one Podatki element, which in turn holds one PK
 * record and a list of UporabniskaSkupina entries. XmlSerializer walks this chain from the outer
 * class to Podatki, then to PK and the array, and PK carries two child elements plus one
 * stevilkaIzvoda attribute. The three classes are anonymous types whose XmlType names no
 * namespace, and none of them checks its contents.
 */
namespace Rallaro.ONL
{
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class tVsebinskiPodatkiIzhodTeloPrijava : tOdgovorBase {
        
        /// <summary>
        /// When null, the Podatki element is left out, so neither PK nor any UporabniskaSkupina
        /// entry is written.
        /// </summary>
        private tVsebinskiPodatkiIzhodTeloPrijavaPodatki podatkiField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tVsebinskiPodatkiIzhodTeloPrijavaPodatki Podatki {
            get {
                return this.podatkiField;
            }
            set {
                this.podatkiField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class tVsebinskiPodatkiIzhodTeloPrijavaPodatki {
        
        /// <summary>
        /// PK is a single child; null drops it together with its stevilkaIzvoda attribute.
        /// </summary>
        private tVsebinskiPodatkiIzhodTeloPrijavaPodatkiPK pkField;
        
        /// <summary>
        /// Each array item becomes its own UporabniskaSkupina element directly under Podatki, with
        /// no enclosing list element; null or empty writes none.
        /// </summary>
        private tVsebinskiPodatkiIzhodTeloPrijavaPodatkiUporabniskaSkupina[] uporabniskaSkupinaField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tVsebinskiPodatkiIzhodTeloPrijavaPodatkiPK PK {
            get {
                return this.pkField;
            }
            set {
                this.pkField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("UporabniskaSkupina", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tVsebinskiPodatkiIzhodTeloPrijavaPodatkiUporabniskaSkupina[] UporabniskaSkupina {
            get {
                return this.uporabniskaSkupinaField;
            }
            set {
                this.uporabniskaSkupinaField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class tVsebinskiPodatkiIzhodTeloPrijavaPodatkiPK {
        
        /// <summary>
        /// Held as text under DataType integer, so the value is not converted to a C# number by
        /// this class.
        /// </summary>
        private string zZZSStevilkaUporabnikaField;
        
        /// <summary>
        /// One string for PriimekInImeUporabnika; this class does not split or format it.
        /// </summary>
        private string priimekInImeUporabnikaField;
        
        /// <summary>
        /// Unlike the two fields above it, this value is written as an attribute of the PK element
        /// rather than as a child element.
        /// </summary>
        private string stevilkaIzvodaField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string ZZZSStevilkaUporabnika {
            get {
                return this.zZZSStevilkaUporabnikaField;
            }
            set {
                this.zZZSStevilkaUporabnikaField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PriimekInImeUporabnika {
            get {
                return this.priimekInImeUporabnikaField;
            }
            set {
                this.priimekInImeUporabnikaField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string stevilkaIzvoda {
            // The lower-case property name becomes the attribute name, since XmlAttribute gives no
            // explicit name, so renaming the property changes the XML.
            get {
                return this.stevilkaIzvodaField;
            }
            set {
                this.stevilkaIzvodaField = value;
            }
        }
    }
}
