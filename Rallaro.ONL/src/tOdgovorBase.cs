namespace Rallaro.ONL {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tEReceptiOdgovor {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tImeOsebe {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public enum tIzdaniMTPOdgovorSifraNujneIzdajeSifra {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorBase {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaCasZadrzanostiOdDelaZadrzanostZaKrajsiDelovniCas {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaCasZadrzanostiOdDelaZadrzanostZaPolniDelovniCas {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public enum tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaKategorijaInvalidnostiSifra {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public enum tOdgovorBranjaZadrzanostOdDelaPotrdiloOZadrzanostiOdDelaOdlocbaSifraIzdajateljaSifra {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisTZOSifraObsegaKritjaZSIzOZZ {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisTZOSifraPraviceDoIOZ {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisTZOSifraPraviceDoMTP {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisTZOSifraPraviceDoNadomestila {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisTZOSifraPraviceDoPogrebnine {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisTZOSifraPraviceDoPotnihStroskov {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisTZOSifraTipaZavarovaneOsebe {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisTZOSifraZavarovalnePodlageZaTZO {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisovanjaIzbiraOsebnegaZdravnika {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisovanjaIzdajaZdravilaPodatki {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisovanjaIzdajaZdravilaPodatkiRP0203SifraRazvrstitveIzdanegaZdravila {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisovanjaNosecnost {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisovanjaOBMP {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisovanjaPosiljka {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisovanjaSeznamOsebZIzposojenimiMTP {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisovanjaSpremembaStatusaERecepta {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tOdgovorZapisovanjaZadrzanostOdDela {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tVsebinskiPodatkiIzhodTeloMobilnoPreverjenaZavarovanjaPodatki {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tVsebinskiPodatkiIzhodTeloPrijavaPodatkiUporabniskaSkupinaSifraOmejitve {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zzzs.si/b2b/onl/0001/ISI/ONLISIDataTypes")]
    public partial class tVsebinskiPodatkiIzhodTeloPrijavaPodatkiUporabniskaSkupinaSifraUporabniskeSkupine {
    }
}
