// Stand-in for the NIJZ eHealth client library (NIJZ.eHealth.IK) and its servers: the eNapotnica service (COS v3)
// for referrals and work orders, in memory. The referral "PDF" is the referral's XML: a renderer is not rebuilt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NIJZ.eHealth.IK.Helpers;
using NIJZ.eHealth.IK.Model;
using NIJZ.eHealth.IK.Model.Dokumenti;
using NIJZ.eHealth.IK.Model.EHealthBase;
using NIJZ.eHealth.IK.Model.Enum;
using NIJZ.eHealth.IK.Model.Napotnice.Dokumenti;

namespace NIJZ.eHealth.IK
{
    public class Napotnice : Storitev
    {
        public NapotniceCOSv3 COSv3 { get; }

        public Napotnice()
        {
            COSv3 = new NapotniceCOSv3(this);
        }
    }

    public class NapotniceCOSv3
    {
        private readonly Napotnice napotnice;
        private readonly Dictionary<string, NapotniDokument> dokumenti = new Dictionary<string, NapotniDokument>();

        internal NapotniceCOSv3(Napotnice napotnice)
        {
            this.napotnice = napotnice;
        }

        public PreveriSmerniceOdgovor PreveriSmerniceZaVzs(string sifraStoritve)
        {
            var odgovor = napotnice.NovOdgovor<PreveriSmerniceOdgovor>();
            if (odgovor.Status == S11StatusOperacije.USPESNO)
            {
                if (string.IsNullOrEmpty(sifraStoritve))
                {
                    return Odgovor.Napaka<PreveriSmerniceOdgovor>("2001", "Šifra storitve ni podana.");
                }
                odgovor.SmernicaId = "VZS-" + sifraStoritve;
            }
            return odgovor;
        }

        public OddajaDokumentaOdgovor OddajNovoNapotnico(Napotnica napotnica, string duplicateError = null, string smernicaId = null,
            S45KronicnoStanje chronicStatus = S45KronicnoStanje.NiKronicno)
        {
            var odgovor = Oddaj(napotnica, duplicateError);
            if (odgovor.Status == S11StatusOperacije.USPESNO)
            {
                napotnica.SmernicaId = smernicaId;
                napotnica.KronicnoStanje = chronicStatus;
                if (napotnica.VeljavnaDo == default)
                {
                    napotnica.VeljavnaDo = napotnica.DatumIzdaje.AddMonths(6);
                }
            }
            return odgovor;
        }

        public OddajaDokumentaOdgovor OddajNovDelovniNalog(DelovniNalog delovniNalog, string duplicateError = null)
        {
            return Oddaj(delovniNalog, duplicateError);
        }

        /// <summary>
        /// A second valid document of the same kind for the same patient and service is refused with 2004, unless a
        /// reason for the duplicate is given.
        /// </summary>
        private OddajaDokumentaOdgovor Oddaj(NapotniDokument dokument, string duplicateError)
        {
            var odgovor = napotnice.NovOdgovor<OddajaDokumentaOdgovor>();
            if (odgovor.Status != S11StatusOperacije.USPESNO)
            {
                return odgovor;
            }
            bool duplikat = dokumenti.Values.Any(d => d.GetType() == dokument.GetType() && d.Status == S26StatusNapotnice.Izdana
                && d.ZZZSStevilkaPacienta == dokument.ZZZSStevilkaPacienta && d.SifraStoritve == dokument.SifraStoritve);
            if (duplikat && string.IsNullOrEmpty(duplicateError))
            {
                return Odgovor.Napaka<OddajaDokumentaOdgovor>("2004", "Za pacienta že obstaja veljaven dokument za to storitev.",
                    "Navedite razlog za duplikat.");
            }
            dokument.Id = Storitev.NovId();
            dokument.Status = S26StatusNapotnice.Izdana;
            dokument.DatumIzdaje = DateTime.Now;
            dokument.RazlogDuplikata = duplicateError;
            dokumenti[dokument.Id] = dokument;
            odgovor.IdDokumenta = dokument.Id;
            return odgovor;
        }

        public VrniSeznamNapotnicV3Odgovor VrniSeznamNapotnic(string pacientZzzsId = null, string zdravnikId = null,
            NullableDateTime datumOd = null, NullableDateTime datumDo = null, S26StatusNapotnice[] statusi = null)
        {
            var odgovor = napotnice.NovOdgovor<VrniSeznamNapotnicV3Odgovor>();
            if (odgovor.Status == S11StatusOperacije.USPESNO)
            {
                odgovor.Napotnice = dokumenti.Values.OfType<Napotnica>()
                    .Where(n => string.IsNullOrEmpty(pacientZzzsId) || n.ZZZSStevilkaPacienta == pacientZzzsId)
                    .Where(n => string.IsNullOrEmpty(zdravnikId) || n.IdZdravnika == zdravnikId)
                    .Where(n => (datumOd == null || n.DatumIzdaje >= datumOd.Value) && (datumDo == null || n.DatumIzdaje <= datumDo.Value))
                    .Where(n => statusi == null || statusi.Length == 0 || statusi.Contains(n.Status))
                    .ToArray();
            }
            return odgovor;
        }

        public VrniNapotnicoPdfOdgovor VrniNapotnicoPdf(string idNapotnice, string pacientZzzsId)
        {
            var odgovor = Poisci<VrniNapotnicoPdfOdgovor>(idNapotnice, pacientZzzsId, out NapotniDokument dokument);
            if (dokument is Napotnica)
            {
                odgovor.NapotnicaPdf = Encoding.UTF8.GetBytes(SerializationHelper.Serialize(dokument));
            }
            return odgovor;
        }

        public Odgovor PopraviVeljavnostNapotnice(string idNapotnice, string pacientZzzsId, int meseci)
        {
            var odgovor = Poisci<Odgovor>(idNapotnice, pacientZzzsId, out NapotniDokument dokument);
            if (dokument is Napotnica napotnica)
            {
                napotnica.VeljavnaDo = napotnica.VeljavnaDo.AddMonths(meseci);
            }
            return odgovor;
        }

        /// <summary>
        /// The referral or work order with that id; the stand-in always gives the whole document.
        /// </summary>
        public VrniNapotnicoV3Odgovor VrniNapotnico(string idNapotnice, string pacientZzzsId, bool zVsebino)
        {
            var odgovor = Poisci<VrniNapotnicoV3Odgovor>(idNapotnice, pacientZzzsId, out NapotniDokument dokument);
            odgovor.Napotnica = dokument as Napotnica;
            odgovor.DelovniNalog = dokument as DelovniNalog;
            return odgovor;
        }

        public OddajaDokumentaOdgovor OddajRazveljavitevNapotnice(Napotnica napotnica, string razveljavil, string podpis)
        {
            return Razveljavi(napotnica, razveljavil);
        }

        public OddajaDokumentaOdgovor OddajRazveljavitevDelovnegaNaloga(DelovniNalog delovniNalog, string razveljavil, string podpis)
        {
            return Razveljavi(delovniNalog, razveljavil);
        }

        private OddajaDokumentaOdgovor Razveljavi(NapotniDokument razveljavitev, string razveljavil)
        {
            var odgovor = Poisci<OddajaDokumentaOdgovor>(razveljavitev.Id, razveljavitev.ZZZSStevilkaPacienta, out NapotniDokument dokument);
            if (dokument != null)
            {
                dokument.Status = S26StatusNapotnice.Razveljavljena;
                dokument.RazlogRazveljavitveSifra = razveljavitev.RazlogRazveljavitveSifra;
                dokument.RazlogRazveljavitve = razveljavitev.RazlogRazveljavitve;
                dokument.Razveljavil = razveljavil;
                odgovor.IdDokumenta = dokument.Id;
            }
            return odgovor;
        }

        /// <summary>
        /// The patient's document with that id, or null with a NAPAKA answer.
        /// </summary>
        private T Poisci<T>(string id, string pacientZzzsId, out NapotniDokument dokument) where T : Odgovor, new()
        {
            dokument = null;
            var odgovor = napotnice.NovOdgovor<T>();
            if (odgovor.Status != S11StatusOperacije.USPESNO)
            {
                return odgovor;
            }
            if (id == null || !dokumenti.TryGetValue(id, out dokument) || dokument.ZZZSStevilkaPacienta != pacientZzzsId)
            {
                dokument = null;
                return Odgovor.Napaka<T>("2002", $"Napotnica {id} ne obstaja.");
            }
            return odgovor;
        }
    }
}
