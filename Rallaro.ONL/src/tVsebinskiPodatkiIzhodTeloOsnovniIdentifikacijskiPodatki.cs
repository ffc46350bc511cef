/*
 * Extends tOdgovorBase with a single Podatki element whose content is a tGDO, which XmlSerializer
 * fills on read and writes out on output. Unlike the anonymous types nearby, tGDO is declared as a
 * named type in the ISI data-types namespace. Both classes only store values and do no checking.
 */
namespace Rallaro.ONL
{
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class tVsebinskiPodatkiIzhodTeloOsnovniIdentifikacijskiPodatki : tOdgovorBase {
        
        /// <summary>
        /// A null tGDO omits the Podatki element entirely, since no default instance is created
        /// here.
        /// </summary>
        private tGDO podatkiField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tGDO Podatki {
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
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tGDO {
        
        /// <summary>
        /// DataType integer maps the element to the schema integer type while the value stays text,
        /// so long identifiers are not converted to a C# number or bound by its range.
        /// </summary>
        private string zZZSStevilkaOsebeField;
        
        /// <summary>
        /// Priimek and Ime are separate plain strings; nothing here joins, trims or validates them.
        /// </summary>
        private string priimekField;
        
        /// <summary>
        /// A null Ime leaves the element out rather than writing it empty.
        /// </summary>
        private string imeField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string ZZZSStevilkaOsebe {
            get {
                return this.zZZSStevilkaOsebeField;
            }
            set {
                this.zZZSStevilkaOsebeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Priimek {
            get {
                return this.priimekField;
            }
            set {
                this.priimekField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Ime {
            get {
                return this.imeField;
            }
            set {
                this.imeField = value;
            }
        }
    }
}
