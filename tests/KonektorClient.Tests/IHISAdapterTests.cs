/*
 * Tests drive IHISAdapter against the in-memory eHealth services, supplying the professional card
 * and the health-insurance card as an XML file whose path goes into the IHIS2_CARDS environment
 * variable. xUnit builds a new instance of this class for each test. The constructor inserts the
 * cards, and Dispose logs out and writes IHIS2config.xml back as it was read, so settings that one
 * test saves do not reach the next. Parallel runs are turned off for the whole assembly because
 * the environment variable and the config file are shared by the process.
 */
using System;
using System.IO;
using System.Xml;
using Rallaro.Common;
using Rallaro.IHISAdapter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KonektorClient.Tests
{
    public class IHISAdapterTests : IDisposable
    {
        /// <summary>
        /// Card data: PriimekInIme is the login name, the professional card's ZZZSStevilka 12345 is
        /// the user's number, and the KarticaZZ entry gives the patient number 987654321 and the
        /// surname that GetKZZ is expected to return.
        /// </summary>
        internal const string Cards = "<Kartice><ProfesionalnaKartica><ZZZSStevilka>12345</ZZZSStevilka>"
            + "<PriimekInIme>NOVAK JANEZ</PriimekInIme></ProfesionalnaKartica><KarticaZZ><ZZZSStevilka>987654321</ZZZSStevilka>"
            + "<Priimek>KOVAČ</Priimek><Ime>ANA</Ime></KarticaZZ></Kartice>";

        readonly IHISAdapter ihis = new IHISAdapter();
        /// <summary>
        /// Read when the field is initialised, before the test body can change the file, so that
        /// Dispose can restore the original text.
        /// </summary>
        readonly string config = File.ReadAllText("IHIS2config.xml");

        public IHISAdapterTests()
        {
            InsertCards(Cards);
        }

        /// <summary>
        /// With null the variable is set to null, which removes it from the process environment, so
        /// card reading finds no file and behaves as if no card is in the reader. Any other value
        /// is written to a new temp file whose path is stored in the variable.
        /// </summary>
        internal static void InsertCards(string cards)
        {
            string path = null;
            if (cards != null)
            {
                path = Path.GetTempFileName();
                File.WriteAllText(path, cards);
            }
            Environment.SetEnvironmentVariable("IHIS2_CARDS", path);
        }

        public void Dispose()
        {
            // Logout is called only when a session exists, so a test that failed to log in does
            // not leave a session open for the next test.
            if (ihis.IsLoggedIn) ihis.Logout();
            File.WriteAllText("IHIS2config.xml", config);
        }

        static XmlDocument Load(string xml)
        {
            var document = new XmlDocument();
            document.LoadXml(xml);
            return document;
        }

        [Fact]
        public void LoginSetsTheUserAndReusesTheSession()
        {
            var first = ihis.Login();
            var second = ihis.Login();

            Assert.Equal(Status.OK, first.Status);
            Assert.True(ihis.IsLoggedIn);
            Assert.Equal("NOVAK JANEZ", ihis.UserName);
            Assert.Equal("12345", ihis.UserZzzsSt);
            // Assert.Same checks reference identity: a second Login while logged in must give back
            // the same answer object rather than open a new session.
            Assert.Same(first.Answer, second.Answer);
        }

        [Fact]
        public void LogoutEndsTheSessionAndTheNextLoginOpensANewOne()
        {
            var first = ihis.Login();
            ihis.Logout();

            Assert.False(ihis.IsLoggedIn);
            Assert.Null(ihis.UserZzzsSt);
            Assert.NotSame(first.Answer, ihis.Login().Answer);
            Assert.True(ihis.IsLoggedIn);
        }

        [Fact]
        public void LoginWithNoCardGivesTheErrorAndTheNextLoginTriesAgain()
        {
            // Removes the card before logging in, so the adapter's card-missing error, IHIS-101,
            // is expected.
            InsertCards(null);

            var answer = ihis.Login();

            Assert.Equal(Status.Error, answer.Status);
            Assert.False(ihis.IsLoggedIn);
            Assert.Equal("IHIS-101", answer.Error.Code);
            Assert.Equal("Kartica ni vstavljena v čitalnik.", answer.Error.Error);
            Assert.False(string.IsNullOrEmpty(answer.Error.CorrectionTip));

            // Putting the card back and logging in again must succeed, so a failed login leaves
            // nothing behind that blocks the next attempt.
            InsertCards(Cards);

            Assert.Equal(Status.OK, ihis.Login().Status);
            Assert.True(ihis.IsLoggedIn);
            Assert.Equal("NOVAK JANEZ", ihis.UserName);
        }

        [Fact]
        public void GetKZZReadsTheCardsPerson()
        {
            var answer = ihis.GetKZZ();

            Assert.Equal(Status.OK, answer.Status);
            Assert.Equal("987654321", answer.Answer.SelectSingleNode("//ZZZSStevilkaOsebe").InnerText);
            Assert.Equal("KOVAČ", answer.Answer.SelectSingleNode("//Priimek").InnerText);
        }

        [Fact]
        public void GetDataAndSetDataNeedASessionAndFillInTheUser()
        {
            // %zzzs_pk% is a placeholder that the adapter is expected to replace with the
            // logged-in user's number (12345). Before login, GetData gives an error and SetData
            // gives IHIS-201.
            var request = Load("<Zahteva><Izvajalec>%zzzs_pk%</Izvajalec></Zahteva>");
            Assert.Equal(Status.Error, ihis.GetData(request).Status);
            Assert.Equal("IHIS-201", ihis.SetData(request).Error.Code);

            ihis.Login();
            var get = ihis.GetData(request);
            var set = ihis.SetData(request);

            Assert.Equal(Status.OK, get.Status);
            // The answer wraps the sent request in an element named after the call, which is why
            // the paths start with GetData or SetData.
            Assert.Equal("12345", get.Answer.SelectSingleNode("//GetData/Zahteva/Izvajalec").InnerText);
            Assert.Equal("12345", set.Answer.SelectSingleNode("//SetData/Zahteva/Izvajalec").InnerText);
        }

        [Fact]
        public void SignXMLElementSignsTheNamedElement()
        {
            var request = Load("<Dokument><Podpisano>besedilo</Podpisano><Drugo/></Dokument>");

            var answer = ihis.SignXMLElement(request, "Podpisano", "NOVAK JANEZ");

            Assert.Equal(Status.OK, answer.Status);
            // The Signature element is matched by local name only, so its namespace does not
            // matter. Its first child is expected to carry the signer's name, and naming an
            // element that is not in the document must give an error.
            var signature = answer.Answer.SelectSingleNode("/Dokument/Podpisano/*[local-name()='Signature']");
            Assert.Equal("NOVAK JANEZ", signature.FirstChild.InnerText);
            Assert.Equal(Status.Error, ihis.SignXMLElement(request, "Manjka", "NOVAK JANEZ").Status);
        }

        [Fact]
        public void ListCertificatesReportsTheCardOrTheError()
        {
            Assert.Equal("NOVAK JANEZ\r\n", ihis.ListCertificates());

            InsertCards(null);

            // Without a card, the certificate list is replaced by the IHIS-101 text instead of the
            // card holder's name.
            Assert.StartsWith("IHIS-101: Kartica ni vstavljena", ihis.ListCertificates());
        }

        [Fact]
        public void VerifySystemRunsEachCheck()
        {
            ihis.SetTestMode(true);

            Assert.StartsWith("Lokalno: OK", ihis.VerifySystem(StatusCheckType.Local));
            Assert.Equal("Povezava: OK (testni sistem)\r\n", ihis.VerifySystem(StatusCheckType.Connectivity));
            Assert.Contains("Povezava: OK", ihis.VerifySystem(StatusCheckType.LocalAndServer));
            Assert.Equal("API: OK\r\n", ihis.VerifySystem(StatusCheckType.CheckAPI));
            Assert.Contains("API: OK", ihis.VerifySystem(StatusCheckType.LocalAndAPI));
            // A check type that none of the cases above use must give an IHIS-401 message rather
            // than an exception.
            Assert.StartsWith("IHIS-401:", ihis.VerifySystem((StatusCheckType)9));
        }

        [Fact]
        public void SetTestModeAndSetPinManagerChangeTheConfig()
        {
            // Both settings are saved to IHIS2config.xml, so the test reads the file back:
            // testSystem must be "true" and PinManagerMode must be "1". Dispose then restores the
            // file.
            ihis.SetTestMode(true);
            ihis.SetPinManager(true);

            var saved = new XmlDocument();
            saved.Load("IHIS2config.xml");
            Assert.Equal("true", saved.SelectSingleNode("/IHIS2/Global/testSystem").InnerText);
            Assert.Equal("1", saved.SelectSingleNode("/IHIS2/Global/PinManagerMode").InnerText);
        }
    }
}
