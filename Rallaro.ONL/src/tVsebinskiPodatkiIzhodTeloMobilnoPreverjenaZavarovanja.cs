/*
 * Extends tOdgovorBase with a repeated Podatki element list that XmlSerializer reads and writes,
 * with the base-class members written before Podatki.
 */
namespace Rallaro.ONL
{
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class tVsebinskiPodatkiIzhodTeloMobilnoPreverjenaZavarovanja : tOdgovorBase {
        
        /// <summary>
        /// A named XmlElement on an array makes each item a sibling Podatki element with no
        /// wrapper; a null or empty array writes none.
        /// </summary>
        private tVsebinskiPodatkiIzhodTeloMobilnoPreverjenaZavarovanjaPodatki[] podatkiField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("Podatki", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tVsebinskiPodatkiIzhodTeloMobilnoPreverjenaZavarovanjaPodatki[] Podatki {
            get {
                return this.podatkiField;
            }
            set {
                this.podatkiField = value;
            }
        }
    }
}
