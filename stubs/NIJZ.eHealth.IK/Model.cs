// Stand-in for the NIJZ eHealth client library (NIJZ.eHealth.IK) and its servers, which can't be had here: the model
// types, plain public classes that XmlSerializer reads and writes, with the members that KonektorClient uses.
using System;

namespace NIJZ.eHealth.IK.Model.Enum
{
    /// <summary>
    /// Logins answer OK and documents USPESNO: the two are one value.
    /// </summary>
    public enum S11StatusOperacije
    {
        OK = 0,
        USPESNO = 0,
        OPOZORILO = 1,
        NAPAKA = 2
    }

    public enum S26StatusNapotnice
    {
        Izdana,
        Razveljavljena
    }

    public enum S35VirCertifikata
    {
        KDP,
        Izbrani
    }

    public enum S36RazlogRazveljavitveNapotnice
    {
        NapakaVVnosu
    }

    public enum S45KronicnoStanje
    {
        NiKronicno,
        Kronicno
    }
}

namespace NIJZ.eHealth.IK.Model.EHealthBase
{
    public class NullableDateTime
    {
        public DateTime Value { get; set; }
    }
}

namespace NIJZ.eHealth.IK.Model
{
    using NIJZ.eHealth.IK.Model.Enum;

    public class Sporocilo
    {
        public string Sifra { get; set; }

        public string Opis { get; set; }

        public string[] SeznamPodrobnostiNapake { get; set; }
    }

    public class Odgovor
    {
        public S11StatusOperacije Status { get; set; }

        public Sporocilo[] SeznamSporocil { get; set; } = new Sporocilo[0];

        internal static T Napaka<T>(string sifra, string opis, params string[] podrobnosti) where T : Odgovor, new()
        {
            return new T
            {
                Status = S11StatusOperacije.NAPAKA,
                SeznamSporocil = new[] { new Sporocilo { Sifra = sifra, Opis = opis, SeznamPodrobnostiNapake = podrobnosti } }
            };
        }
    }

    public class Institucija
    {
        public string IdBPI { get; set; }
    }

    public class Pacient
    {
        public string ZZZSStevilka { get; set; }
    }

    public class Zdravnik
    {
        public string Id { get; set; }
    }

    public class StatusPrijave
    {
        public bool JePrijavljen { get; set; }

        public string Name { get; set; }

        public string IdBPI { get; set; }
    }

    public class ZagotoviJwtZetonOdgovor : Odgovor
    {
        public string Jwt { get; set; }
    }

    public enum Application
    {
        ERECEPT,
        NAPOTNICA,
        ZVEM
    }

    public enum Environment
    {
        LIVE,
        PREVIEW
    }

    public class AppEnvironment
    {
        public Application Application { get; set; }

        public Environment Environment { get; set; }

        public int ApplicationVersion { get; set; }

        public override bool Equals(object obj)
        {
            return obj is AppEnvironment other && other.Application == Application && other.Environment == Environment
                && other.ApplicationVersion == ApplicationVersion;
        }

        public override int GetHashCode()
        {
            return ((int)Application * 31 + (int)Environment) * 31 + ApplicationVersion;
        }
    }
}

namespace NIJZ.eHealth.IK.Model.Dokumenti
{
    public class OddajaDokumentaOdgovor : Odgovor
    {
        public string IdDokumenta { get; set; }
    }
}

namespace NIJZ.eHealth.IK.Model.Recepti.Zdravila
{
    public class PredpisanoZdravilo
    {
        public string Id { get; set; }

        public string IdPaketaReceptov { get; set; }

        public string Zdravilo { get; set; }

        public bool Razveljavljeno { get; set; }

        public string RazlogRazveljavitve { get; set; }
    }
}

namespace NIJZ.eHealth.IK.Model.Recepti.Dokumenti
{
    using NIJZ.eHealth.IK.Model.Recepti.Zdravila;

    public class PaketReceptov
    {
        public string Id { get; set; }

        public Pacient Pacient { get; set; }

        public Institucija Institucija { get; set; }

        public Zdravnik Zdravnik { get; set; }

        public PredpisanoZdravilo[] PredpisanaZdravila { get; set; }
    }

    public class PripraviPaketReceptovOdgovor : Odgovor
    {
        public PaketReceptov PaketReceptov { get; set; }
    }

    public class VrniPaketReceptovOdgovor : Odgovor
    {
        public PaketReceptov PaketReceptov { get; set; }
    }

    /// <summary>
    /// The query of IsciRecepte2XML: each condition that is given must match.
    /// </summary>
    public class IsciRecepte2Zahteva
    {
        public string IdPaketaReceptov { get; set; }

        public string ZZZSStevilkaPacienta { get; set; }
    }

    public class IsciRecepte2Odgovor : Odgovor
    {
        public PredpisanoZdravilo[] Recepti { get; set; }
    }
}

namespace NIJZ.eHealth.IK.Model.Napotnice.Dokumenti
{
    using NIJZ.eHealth.IK.Model.Enum;

    /// <summary>
    /// What referrals and work orders share.
    /// </summary>
    public abstract class NapotniDokument
    {
        public string Id { get; set; }

        public string ZZZSStevilkaPacienta { get; set; }

        public string IdZdravnika { get; set; }

        public string SifraStoritve { get; set; }

        public DateTime DatumIzdaje { get; set; }

        public S26StatusNapotnice Status { get; set; }

        public string RazlogDuplikata { get; set; }

        public S36RazlogRazveljavitveNapotnice RazlogRazveljavitveSifra { get; set; }

        public string RazlogRazveljavitve { get; set; }

        public string Razveljavil { get; set; }
    }

    public class Napotnica : NapotniDokument
    {
        public DateTime VeljavnaDo { get; set; }

        public string SmernicaId { get; set; }

        public S45KronicnoStanje KronicnoStanje { get; set; }
    }

    public class DelovniNalog : NapotniDokument
    {
    }

    public class PreveriSmerniceOdgovor : Odgovor
    {
        public string SmernicaId { get; set; }
    }

    public class VrniSeznamNapotnicV3Odgovor : Odgovor
    {
        public Napotnica[] Napotnice { get; set; }
    }

    public class VrniNapotnicoV3Odgovor : Odgovor
    {
        public Napotnica Napotnica { get; set; }

        public DelovniNalog DelovniNalog { get; set; }
    }

    public class VrniNapotnicoPdfOdgovor : Odgovor
    {
        public byte[] NapotnicaPdf { get; set; }
    }
}
