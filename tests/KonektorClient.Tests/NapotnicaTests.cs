/*
 * Runs the eNapotnica and work-order socket requests end to end. Each test starts a KonektorServer
 * and a Tray given the "Prijava v eNapotnico" item. It emits request-… events whose JSON carries
 * an id, then reads the response-… answer for that same id. Submit and Search wrap the two
 * commonest exchanges. Later steps use the document id that Submit returned, so a submission must
 * come before any search, extension, PDF or cancel on it. Failing requests are checked through the
 * error form's text instead, and the last test confirms that no response came back for them.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KonektorClient.Tests
{
    /// <summary>
    /// The eNapotnica and work-order requests, end to end through the server stand-in, the program and the eHealth stand-in.
    /// </summary>
    public class NapotnicaTests
    {
        /// <summary>
        /// Patient 987654321, doctor 12345, service 1234P; the filter test builds a second referral
        /// by replacing the first two numbers in this text.
        /// </summary>
        const string Napotnica = "<Napotnica><ZZZSStevilkaPacienta>987654321</ZZZSStevilkaPacienta><IdZdravnika>12345</IdZdravnika>"
            + "<SifraStoritve>1234P</SifraStoritve></Napotnica>";

        /// <summary>
        /// Sends the document as data with chronicStatus 1. It then waits for the answer under the
        /// event name with request- turned into response-; "request-DelovniNalogPredpis" is
        /// answered on "response-DelovniNalogPredpis". Returns the IdDokumenta text, or null if the
        /// answer has none.
        /// </summary>
        static string Submit(KonektorServer server, string id, string eventName = "request-NapotnicaPredpis", string document = Napotnica)
        {
            server.Emit(eventName, new JObject { ["id"] = id, ["data"] = document, ["chronicStatus"] = 1 }.ToString());
            return server.Answer(eventName.Replace("request-", "response-"), id).SelectSingleNode("//IdDokumenta")?.InnerText;
        }

        /// <summary>
        /// Writes the id into the caller's query object before sending it. Returns every
        /// Napotnice/Napotnica node, which is an empty list when nothing matches.
        /// </summary>
        static XmlNodeList Search(KonektorServer server, string id, JObject query)
        {
            query["id"] = id;
            server.Emit("request-NapotnicaIskanje", query.ToString());
            return server.Answer("response-NapotnicaIskanje", id).SelectNodes("//Napotnice/Napotnica");
        }

        [Fact]
        public void PredpisChecksTheGuidelineAndSubmits()
        {
            using (var server = new KonektorServer())
            using (var tray = Tray.LoggedIn(server, "Prijava v eNapotnico"))
            {
                string first = Submit(server, "n1");
                var submitted = Search(server, "i1", new JObject { ["pacientZzzsId"] = "987654321" });
                Assert.Equal(first, submitted[0]["Id"].InnerText);
                // The guideline id must be the service code with a "VZS-" prefix, and
                // chronicStatus 1 must read back as Kronicno.
                Assert.Equal("VZS-1234P", submitted[0]["SmernicaId"].InnerText);
                Assert.Equal("Kronicno", submitted[0]["KronicnoStanje"].InnerText);
            }
        }

        [Fact]
        public void ADuplicateIsResubmittedWithTheReason()
        {
            using (var server = new KonektorServer())
            using (var tray = Tray.LoggedIn(server, "Prijava v eNapotnico"))
            {
                Submit(server, "n1");

                // n2 carries the same document as n1, so it hits an existing valid referral and
                // takes the duplicate path.
                server.Emit("request-NapotnicaPredpis", new JObject { ["id"] = "n2", ["data"] = Napotnica }.ToString());
                // The box and the prompt open together, and under Mono a modal loop disables the forms already open:
                // the one that opened first waits for the other, so both are answered at once.
                var answered = Task.Run(() => Tray.AnswerPrompt("eZdravje", "Drugo mnenje"));
                Assert.Contains("Za pacienta že obstaja veljaven dokument", Tray.CloseForm("Napaka v eZdravju"));
                answered.Wait();

                string second = server.Answer("response-NapotnicaPredpis", "n2").SelectSingleNode("//IdDokumenta").InnerText;
                // An empty query returns every referral; Single fails unless the resubmitted id
                // appears exactly once.
                var duplicate = Search(server, "i1", new JObject()).Cast<XmlNode>().Single(napotnica => napotnica["Id"].InnerText == second);
                Assert.Equal("Drugo mnenje", duplicate["RazlogDuplikata"].InnerText);
            }
        }

        [Fact]
        public void IskanjeFiltersByPatientDoctorDatesAndStatus()
        {
            using (var server = new KonektorServer())
            using (var tray = Tray.LoggedIn(server, "Prijava v eNapotnico"))
            {
                string id = Submit(server, "n1");
                // The second referral is for patient 111111111 by doctor 54321, so each filter
                // below can separate the two.
                Submit(server, "n2", document: Napotnica.Replace("987654321", "111111111").Replace("12345", "54321"));

                Assert.Equal(2, Search(server, "i1", new JObject()).Count);
                Assert.Equal(id, Search(server, "i2", new JObject { ["pacientZzzsId"] = "987654321" })[0]["Id"].InnerText);
                Assert.Single(Search(server, "i3", new JObject { ["zdravnikId"] = "54321" }).Cast<XmlNode>());
                // A datumOd of tomorrow excludes both referrals and a datumDo of tomorrow keeps
                // both, which shows the dates are compared against submission time. Each date is
                // wrapped in an object under Value.
                Assert.Empty(Search(server, "i4", new JObject { ["datumOd"] = new JObject { ["Value"] = DateTime.Now.AddDays(1) } }));
                Assert.Equal(2, Search(server, "i5", new JObject { ["datumDo"] = new JObject { ["Value"] = DateTime.Now.AddDays(1) } }).Count);
                // Right after submission this status filter finds nothing; in the extension test
                // the same filter finds the one referral once it has been cancelled.
                Assert.Empty(Search(server, "i6", new JObject { ["statusi"] = new JArray(1) }));
            }
        }

        [Fact]
        public void PdfIsPutToTheUrlAndAnswered()
        {
            using (var server = new KonektorServer())
            using (var tray = Tray.LoggedIn(server, "Prijava v eNapotnico"))
            {
                string id = Submit(server, "n1");
                // The PDF upload goes to the test server under files/. Below, the stored bytes are
                // decoded as UTF-8 and must contain the referral's Id element.
                string url = server.Uri + "files/napotnica.pdf";

                server.Emit("request-NapotnicaPDF", new JObject { ["id"] = "p1", ["pacientZzzsId"] = "987654321", ["idNapotnice"] = id, ["s3Url"] = url }.ToString());

                Assert.Equal(url, (string)server.Argument("response-NapotnicaPDF", "p1")["data"]);
                Assert.Contains($"<Id>{id}</Id>", Encoding.UTF8.GetString(server.File("napotnica.pdf")));
            }
        }

        [Fact]
        public void PodaljsanjeMovesTheValidityAndRazveljavitevCancels()
        {
            using (var server = new KonektorServer())
            using (var tray = Tray.LoggedIn(server, "Prijava v eNapotnico"))
            {
                string id = Submit(server, "n1");
                // VeljavnaDo is read in Local mode on both sides, so adding months and comparing
                // happen in one time zone.
                var before = XmlConvert.ToDateTime(Search(server, "i1", new JObject())[0]["VeljavnaDo"].InnerText, XmlDateTimeSerializationMode.Local);

                server.Emit("request-NapotnicaPodaljsanje", new JObject { ["id"] = "d1", ["pacientZzzsId"] = "987654321", ["idNapotnice"] = id, ["months"] = 3 }.ToString());
                Assert.Equal("<OK></OK>", (string)server.Argument("response-NapotnicaPodaljsanje", "d1")["data"]);
                var after = XmlConvert.ToDateTime(Search(server, "i2", new JObject())[0]["VeljavnaDo"].InnerText, XmlDateTimeSerializationMode.Local);
                // A three-month extension must move VeljavnaDo by exactly AddMonths(3), including
                // its end-of-month clamping.
                Assert.Equal(before.AddMonths(3), after);

                server.Emit("request-NapotnicaRazveljavitev", new JObject { ["id"] = "r1", ["napotnicaId"] = id, ["pacientZzzsId"] = "987654321" }.ToString());
                Assert.Equal(id, server.Answer("response-NapotnicaRazveljavitev", "r1").SelectSingleNode("//IdDokumenta").InnerText);
                Assert.Single(Search(server, "i3", new JObject { ["statusi"] = new JArray(1) }).Cast<XmlNode>());
            }
        }

        [Fact]
        public void WorkOrdersAreSubmittedAndCancelled()
        {
            const string nalog = "<DelovniNalog><ZZZSStevilkaPacienta>987654321</ZZZSStevilkaPacienta><SifraStoritve>DN1</SifraStoritve></DelovniNalog>";
            using (var server = new KonektorServer())
            using (var tray = Tray.LoggedIn(server, "Prijava v eNapotnico"))
            {
                // Work orders reuse Submit with their own event and document; the cancel request
                // still names the id under napotnicaId.
                string id = Submit(server, "w1", "request-DelovniNalogPredpis", nalog);

                server.Emit("request-DelovniNalogRazveljavitev", new JObject { ["id"] = "r1", ["napotnicaId"] = id, ["pacientZzzsId"] = "987654321" }.ToString());
                Assert.Equal(id, server.Answer("response-DelovniNalogRazveljavitev", "r1").SelectSingleNode("//IdDokumenta").InnerText);
            }
        }

        [Fact]
        public void AnUnknownReferralGetsNapakaAndNothingBack()
        {
            using (var server = new KonektorServer())
            using (var tray = Tray.LoggedIn(server, "Prijava v eNapotnico"))
            {
                // "x" is an id that Submit never returned, so each request below must fail with
                // the same message in an error form.
                server.Emit("request-NapotnicaPodaljsanje", "{ \"id\": \"d1\", \"pacientZzzsId\": \"987654321\", \"idNapotnice\": \"x\", \"months\": 3 }");
                Assert.Contains("Napotnica x ne obstaja.", Tray.CloseForm("Napaka v eZdravju"));

                server.Emit("request-NapotnicaPDF", "{ \"id\": \"p1\", \"pacientZzzsId\": \"987654321\", \"idNapotnice\": \"x\", \"s3Url\": \"" + server.Uri + "files/x\" }");
                Assert.Contains("Napotnica x ne obstaja.", Tray.CloseForm("Napaka v eZdravju"));

                server.Emit("request-NapotnicaRazveljavitev", "{ \"id\": \"r1\", \"napotnicaId\": \"x\", \"pacientZzzsId\": \"987654321\" }");
                Assert.Contains("Napotnica x ne obstaja.", Tray.CloseForm("Napaka v eZdravju"));

                server.Emit("request-DelovniNalogRazveljavitev", "{ \"id\": \"r2\", \"napotnicaId\": \"x\", \"pacientZzzsId\": \"987654321\" }");
                Assert.Contains("Napotnica x ne obstaja.", Tray.CloseForm("Napaka v eZdravju"));

                // A null from WaitFor means no response-Napotnica event carrying an id arrived
                // within the short wait.
                Assert.Null(server.WaitFor("response-Napotnica", "\"id\":", 1));
            }
        }
    }
}
