// Stand-in for the NIJZ eHealth client library (NIJZ.eHealth.IK): its configuration, as KonektorClient builds it.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using NIJZ.eHealth.IK.Konfiguracija;
using NIJZ.eHealth.IK.Model;

namespace NIJZ.eHealth.IK.Konfiguracija
{
    public class KonfiguracijaNapotnice
    {
        public string UrlNapotnice { get; set; }

        public string ApiKey { get; set; }

        public int WebServicesVersion { get; set; }

        [XmlIgnore]
        public bool WebServicesVersionSpecified { get; set; }
    }

    public class KonfiguracijaIK
    {
        /// <summary>
        /// PRODUKCIJA or TEST.
        /// </summary>
        public string Okolje { get; set; }

        public int NivoLogiranja { get; set; }

        public bool PinCachingEnabled { get; set; }

        [XmlIgnore]
        public bool PinCachingEnabledSpecified { get; set; }

        public KonfiguracijaNapotnice KonfiguracijaNapotnice { get; set; }
    }
}

namespace NIJZ.eHealth.IK.Helpers
{
    public static class SerializationHelper
    {
        public static string Serialize(object value)
        {
            var writer = new StringWriter();
            new XmlSerializer(value.GetType()).Serialize(writer, value);
            return writer.ToString();
        }

        public static T Deserialize<T>(string xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }
    }
}

namespace NIJZ.eHealth.IK
{
    /// <summary>
    /// Deployments in this stub has only ApplicationVersion 3 for each Application and Environment.
    /// All its addresses lie in the reserved .invalid domain, so none reaches a service, unlike the
    /// real library's list.
    /// </summary>
    public static class IKConfig
    {
        /// <summary>
        /// The service address of each application, environment and version.
        /// </summary>
        public static readonly Dictionary<AppEnvironment, string> Deployments =
            (from Application application in System.Enum.GetValues(typeof(Application))
             from Environment environment in System.Enum.GetValues(typeof(Environment))
             select new AppEnvironment { Application = application, Environment = environment, ApplicationVersion = 3 })
            .ToDictionary(key => key, key => $"https://{key.Environment.ToString().ToLowerInvariant()}.ezdravje.invalid/{key.Application.ToString().ToLowerInvariant()}/v{key.ApplicationVersion}");

        public static KonfiguracijaIK GetConfig_Produkcija()
        {
            return new KonfiguracijaIK { Okolje = "PRODUKCIJA" };
        }

        public static KonfiguracijaIK GetConfig_Test()
        {
            return new KonfiguracijaIK { Okolje = "TEST" };
        }
    }
}
