/*
 * Runs one session through IHISAdapter. It logs in, and on a failed login prints the driver's
 * code, message and tip and exits with 1; otherwise it prints the user from the login reply. It
 * then reads the card and prints the person or the error, logs out and returns 0. Read<T> turns
 * one node of a reply into an ONL type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Rallaro.Common;
using Rallaro.IHISAdapter;
using Rallaro.ONL;

namespace IHISExample
{
    /// <summary>
    /// Logs in to ZZZS On-Line with the professional card, reads the health card and logs out.
    /// </summary>
    static class Program
    {
        static T Read<T>(XmlDocument reply, string path, string root)
        {
            // The XmlRootAttribute gives the name of the selected node's element, so the
            // serializer accepts that element in place of T's default root name.
            var serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(root));
            return (T)serializer.Deserialize(new XmlNodeReader(reply.SelectSingleNode(path)));
        }

        static int Main()
        {
            var ihis = new IHISAdapter();
            var login = ihis.Login();
            if (login.Status == Status.Error)
            {
                Console.Error.WriteLine($"{login.Error.Code}: {login.Error.Error} ({login.Error.CorrectionTip})");
                return 1;
            }
            var user = Read<tVsebinskiPodatkiIzhodTeloPrijava>(login.Answer, "ONL/IzhodniPodatki/VsebinskiPodatki/Telo/Prijava", "Prijava");
            Console.WriteLine($"Uporabnik: {user.Podatki.PK.PriimekInImeUporabnika} ({user.Podatki.PK.ZZZSStevilkaUporabnika})");

            var card = ihis.GetKZZ();
            if (card.Status == Status.OK)
            {
                var person = Read<tGDO>(card.Answer, "//Podatki", "Podatki");
                Console.WriteLine($"Oseba: {person.Priimek} {person.Ime} ({person.ZZZSStevilkaOsebe})");
            }
            else
            {
                Console.Error.WriteLine($"{card.Error.Code}: {card.Error.Error}");
            }

            // Logout runs whether or not the card read succeeded, and a failed card read still
            // ends with exit code 0.
            ihis.Logout();
            Console.WriteLine("Odjavljen.");
            return 0;
        }
    }
}
