/*
 * Tests three library pieces directly, with no tray or server involved: reading an error reply
 * through IHISError and IHISAnswer, the certificate filter in Helpers.GetQualifiedCertificates,
 * and XmlSerializer reading a login reply into tVsebinskiPodatkiIzhodTeloPrijava. Each test builds
 * its XML inline with Load. The certificate test adds two certificates from the data folder to the
 * current user's personal store, then removes them in finally so the store ends as it began.
 */
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Serialization;
using Rallaro.Common;
using Rallaro.ONL;
using Xunit;

namespace KonektorClient.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// LoadXml throws XmlException on malformed text, so a broken literal fails the test before
        /// any assertion runs.
        /// </summary>
        static XmlDocument Load(string xml)
        {
            var document = new XmlDocument();
            document.LoadXml(xml);
            return document;
        }

        [Fact]
        public void IHISErrorReadsCodeMessageAndTip()
        {
            var reply = Load("<ONL><IzhodniPodatki><Napaka><Sifra>IHIS-101</Sifra><Opis>Kartica ni vstavljena</Opis>"
                + "<NasvetZaOdpravo>Vstavite kartico</NasvetZaOdpravo></Napaka></IzhodniPodatki></ONL>");
            // The same document goes both to the answer and to IHISError; a Napaka element under
            // IzhodniPodatki must turn the status into Error.
            var answer = new IHISAnswer(reply, new IHISError(reply));

            Assert.Equal(Status.Error, answer.Status);
            Assert.Equal("IHIS-101", answer.Error.Code);
            Assert.Equal("Kartica ni vstavljena", answer.Error.Error);
            Assert.Equal("Vstavite kartico", answer.Error.CorrectionTip);
        }

        [Fact]
        public void QualifiedCertificatesLeaveOutOthers()
        {
            var qualified = new X509Certificate2(Path.Combine("data", "qualified.cer"));
            var plain = new X509Certificate2(Path.Combine("data", "plain.cer"));
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(qualified);
            store.Add(plain);
            try
            {
                var found = Rallaro.Common.Helpers.GetQualifiedCertificates();

                // Passing validOnly false matches on serial number alone, so the result does not
                // depend on whether the test certificates chain to a trusted root.
                Assert.Single(found.Find(X509FindType.FindBySerialNumber, qualified.SerialNumber, false));
                Assert.Empty(found.Find(X509FindType.FindBySerialNumber, plain.SerialNumber, false));
            }
            finally
            {
                store.Remove(qualified);
                store.Remove(plain);
                store.Close();
            }
        }

        [Fact]
        public void LoginReplyReadsIntoPrijava()
        {
            var reply = Load("<ONL><IzhodniPodatki><VsebinskiPodatki><Telo><Prijava><Podatki><PK stevilkaIzvoda=\"1\">"
                + "<ZZZSStevilkaUporabnika>12345</ZZZSStevilkaUporabnika><PriimekInImeUporabnika>NOVAK JANEZ</PriimekInImeUporabnika>"
                + "</PK></Podatki></Prijava></Telo></VsebinskiPodatki></IzhodniPodatki></ONL>");
            // The explicit root name is needed because the node handed to the reader is the
            // Prijava element, not an element named after the type.
            var serializer = new XmlSerializer(typeof(tVsebinskiPodatkiIzhodTeloPrijava), new XmlRootAttribute("Prijava"));
            var node = reply.SelectSingleNode("ONL/IzhodniPodatki/VsebinskiPodatki/Telo/Prijava");

            var prijava = (tVsebinskiPodatkiIzhodTeloPrijava)serializer.Deserialize(new XmlNodeReader(node));

            Assert.Equal("12345", prijava.Podatki.PK.ZZZSStevilkaUporabnika);
            Assert.Equal("NOVAK JANEZ", prijava.Podatki.PK.PriimekInImeUporabnika);
        }
    }
}
