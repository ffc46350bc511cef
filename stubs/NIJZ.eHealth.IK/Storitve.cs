// Stand-in for the NIJZ eHealth client library (NIJZ.eHealth.IK) and its servers: the eRecept and zVEM services,
// in memory. Login is a sign-in service and only a plain stand-in: the user's name comes from the chosen certificate's
// subject, or with KDP from the professional card in the reader (the card file that IHIS2_CARDS names).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;
using NIJZ.eHealth.IK.Helpers;
using NIJZ.eHealth.IK.Konfiguracija;
using NIJZ.eHealth.IK.Model;
using NIJZ.eHealth.IK.Model.Dokumenti;
using NIJZ.eHealth.IK.Model.Enum;
using NIJZ.eHealth.IK.Model.Recepti.Dokumenti;
using NIJZ.eHealth.IK.Model.Recepti.Zdravila;

namespace NIJZ.eHealth.IK
{
    /// <summary>
    /// What the three services share: configuration, login, logout and the login status.
    /// </summary>
    public abstract class Storitev
    {
        private KonfiguracijaIK konfiguracija;
        private StatusPrijave prijava = new StatusPrijave();

        public void Konfiguriraj(string konfiguracijaXml)
        {
            konfiguracija = SerializationHelper.Deserialize<KonfiguracijaIK>(konfiguracijaXml);
        }

        public Odgovor Login(string certifikatBase64, S35VirCertifikata virCertifikata, Institucija institucija)
        {
            if (konfiguracija == null)
            {
                return Odgovor.Napaka<Odgovor>("100", "Knjižnica eZdravja ni konfigurirana.");
            }
            string name;
            if (virCertifikata == S35VirCertifikata.KDP)
            {
                name = ImeSKartice();
                if (name == null)
                {
                    return Odgovor.Napaka<Odgovor>("101", "Kartica KDP ni vstavljena v čitalnik.");
                }
            }
            else
            {
                if (string.IsNullOrEmpty(certifikatBase64))
                {
                    return Odgovor.Napaka<Odgovor>("102", "Certifikat za prijavo ni izbran.");
                }
                name = new X509Certificate2(Convert.FromBase64String(certifikatBase64)).GetNameInfo(X509NameType.SimpleName, false);
            }
            prijava = new StatusPrijave { JePrijavljen = true, Name = name, IdBPI = institucija?.IdBPI };
            return new Odgovor { Status = S11StatusOperacije.OK };
        }

        public Odgovor Logout()
        {
            prijava = new StatusPrijave();
            return new Odgovor { Status = S11StatusOperacije.OK };
        }

        public StatusPrijave VrniStatusPrijave()
        {
            return new StatusPrijave { JePrijavljen = prijava.JePrijavljen, Name = prijava.Name, IdBPI = prijava.IdBPI };
        }

        /// <summary>
        /// A new answer of type T: USPESNO when logged in, else NAPAKA.
        /// </summary>
        internal T NovOdgovor<T>() where T : Odgovor, new()
        {
            return prijava.JePrijavljen ? new T { Status = S11StatusOperacije.USPESNO } : Model.Odgovor.Napaka<T>("401", "Uporabnik ni prijavljen.");
        }

        internal static string NovId()
        {
            return Guid.NewGuid().ToString("N");
        }

        private static string ImeSKartice()
        {
            string path = System.Environment.GetEnvironmentVariable("IHIS2_CARDS");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            var kartice = new XmlDocument();
            kartice.Load(path);
            return kartice.SelectSingleNode("//ProfesionalnaKartica/PriimekInIme")?.InnerText;
        }
    }

    public class Recepti : Storitev
    {
        private readonly Dictionary<string, PaketReceptov> paketi = new Dictionary<string, PaketReceptov>();

        /// <summary>
        /// Reads the package from its XML and gives it and each of its prescriptions an id.
        /// </summary>
        public string PripraviPaketReceptovXML(string paketXml)
        {
            var odgovor = NovOdgovor<PripraviPaketReceptovOdgovor>();
            if (odgovor.Status == S11StatusOperacije.USPESNO)
            {
                var paket = SerializationHelper.Deserialize<PaketReceptov>(paketXml);
                paket.Id = NovId();
                foreach (var zdravilo in paket.PredpisanaZdravila ?? new PredpisanoZdravilo[0])
                {
                    zdravilo.Id = NovId();
                    zdravilo.IdPaketaReceptov = paket.Id;
                }
                odgovor.PaketReceptov = paket;
            }
            return SerializationHelper.Serialize(odgovor);
        }

        public OddajaDokumentaOdgovor OddajPaketReceptov(PaketReceptov paketReceptov, string podpis)
        {
            var odgovor = NovOdgovor<OddajaDokumentaOdgovor>();
            if (odgovor.Status == S11StatusOperacije.USPESNO)
            {
                if (paketReceptov?.Id == null || !(paketReceptov.PredpisanaZdravila?.Length > 0))
                {
                    return Model.Odgovor.Napaka<OddajaDokumentaOdgovor>("1001", "Paket receptov ni pripravljen ali nima predpisanih zdravil.");
                }
                paketi[paketReceptov.Id] = paketReceptov;
                odgovor.IdDokumenta = paketReceptov.Id;
            }
            return odgovor;
        }

        /// <summary>
        /// The submitted package; unless vkljuciRazveljavljene, without its cancelled prescriptions.
        /// </summary>
        public VrniPaketReceptovOdgovor VrniPaketReceptov(string idPaketa, bool vkljuciRazveljavljene)
        {
            var odgovor = NovOdgovor<VrniPaketReceptovOdgovor>();
            if (odgovor.Status == S11StatusOperacije.USPESNO)
            {
                if (idPaketa == null || !paketi.TryGetValue(idPaketa, out var paket))
                {
                    return Model.Odgovor.Napaka<VrniPaketReceptovOdgovor>("1002", $"Paket receptov {idPaketa} ne obstaja.");
                }
                odgovor.PaketReceptov = new PaketReceptov
                {
                    Id = paket.Id,
                    Pacient = paket.Pacient,
                    Institucija = paket.Institucija,
                    Zdravnik = paket.Zdravnik,
                    PredpisanaZdravila = paket.PredpisanaZdravila.Where(z => vkljuciRazveljavljene || !z.Razveljavljeno).ToArray()
                };
            }
            return odgovor;
        }

        /// <summary>
        /// Cancels the prescriptions that the given package lists, all of them when it lists the whole package.
        /// </summary>
        public OddajaDokumentaOdgovor RazveljaviPaketReceptov(PaketReceptov paketReceptov, string razlog, string podpis)
        {
            var odgovor = NovOdgovor<OddajaDokumentaOdgovor>();
            if (odgovor.Status == S11StatusOperacije.USPESNO)
            {
                if (paketReceptov?.Id == null || !paketi.TryGetValue(paketReceptov.Id, out var paket))
                {
                    return Model.Odgovor.Napaka<OddajaDokumentaOdgovor>("1002", $"Paket receptov {paketReceptov?.Id} ne obstaja.");
                }
                var izbrani = (paketReceptov.PredpisanaZdravila ?? new PredpisanoZdravilo[0]).Select(z => paket.PredpisanaZdravila.FirstOrDefault(p => p.Id == z.Id)).ToList();
                if (izbrani.Contains(null))
                {
                    return Model.Odgovor.Napaka<OddajaDokumentaOdgovor>("1003", "Predpisano zdravilo ne obstaja v paketu receptov.");
                }
                foreach (var zdravilo in izbrani)
                {
                    zdravilo.Razveljavljeno = true;
                    zdravilo.RazlogRazveljavitve = razlog;
                }
                odgovor.IdDokumenta = paket.Id;
            }
            return odgovor;
        }

        /// <summary>
        /// The submitted prescriptions that match the query (IsciRecepte2Zahteva).
        /// </summary>
        public string IsciRecepte2XML(string zahtevaXml)
        {
            var odgovor = NovOdgovor<IsciRecepte2Odgovor>();
            if (odgovor.Status == S11StatusOperacije.USPESNO)
            {
                var zahteva = SerializationHelper.Deserialize<IsciRecepte2Zahteva>(zahtevaXml);
                odgovor.Recepti = paketi.Values
                    .Where(p => zahteva.IdPaketaReceptov == null || p.Id == zahteva.IdPaketaReceptov)
                    .Where(p => zahteva.ZZZSStevilkaPacienta == null || p.Pacient?.ZZZSStevilka == zahteva.ZZZSStevilkaPacienta)
                    .SelectMany(p => p.PredpisanaZdravila).ToArray();
            }
            return SerializationHelper.Serialize(odgovor);
        }
    }

    public class ZVemConnect : Storitev
    {
        private readonly byte[] kljuc = Guid.NewGuid().ToByteArray();

        /// <summary>
        /// A JWT (HS256) for the logged-in user that expires after the given minutes.
        /// </summary>
        public ZagotoviJwtZetonOdgovor ZagotoviJwtZeton(int veljavnostMinut)
        {
            var odgovor = NovOdgovor<ZagotoviJwtZetonOdgovor>();
            if (odgovor.Status == S11StatusOperacije.USPESNO)
            {
                var status = VrniStatusPrijave();
                long zdaj = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
                string glava = Base64Url(Encoding.UTF8.GetBytes(new JObject { ["alg"] = "HS256", ["typ"] = "JWT" }.ToString(Newtonsoft.Json.Formatting.None)));
                string vsebina = Base64Url(Encoding.UTF8.GetBytes(new JObject
                {
                    ["sub"] = status.Name,
                    ["bpi"] = status.IdBPI,
                    ["iat"] = zdaj,
                    ["exp"] = zdaj + veljavnostMinut * 60
                }.ToString(Newtonsoft.Json.Formatting.None)));
                using (var hmac = new HMACSHA256(kljuc))
                {
                    odgovor.Jwt = glava + "." + vsebina + "." + Base64Url(hmac.ComputeHash(Encoding.ASCII.GetBytes(glava + "." + vsebina)));
                }
            }
            return odgovor;
        }

        private static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
