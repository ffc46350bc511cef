/*
 * Runs the eRecept socket requests end to end. A two-drug package is submitted, found again by its
 * package id, and cancelled either per prescription or as a whole. Each result is checked through
 * a fresh search. Each test starts a KonektorServer and a Tray given the "Prijava v eRecept" item.
 * The last test uses a tray without that login and expects an error form for each request and no
 * response event.
 */
using System.Linq;
using System.Xml;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KonektorClient.Tests
{
    /// <summary>
    /// The eRecept requests, end to end through the server stand-in, the program and the eHealth stand-in.
    /// </summary>
    public class ReceptTests
    {
        /// <summary>
        /// One package for patient 987654321 with two prescriptions, Aspirin then Lekadol; later
        /// assertions rely on that order.
        /// </summary>
        const string Paket = "<PaketReceptov><Pacient><ZZZSStevilka>987654321</ZZZSStevilka></Pacient><PredpisanaZdravila>"
            + "<PredpisanoZdravilo><Zdravilo>Aspirin</Zdravilo></PredpisanoZdravilo><PredpisanoZdravilo><Zdravilo>Lekadol</Zdravilo></PredpisanoZdravilo>"
            + "</PredpisanaZdravila></PaketReceptov>";

        /// <summary>
        /// Submits the package and gives its id.
        /// </summary>
        static string Submit(KonektorServer server)
        {
            server.Emit("request-ReceptPredpis", new JObject { ["id"] = "p1", ["data"] = Paket }.ToString());
            // The request id is fixed at p1, so each test submits once.
            return server.Answer("response-ReceptPredpis", "p1").SelectSingleNode("//IdDokumenta").InnerText;
        }

        static XmlNodeList Search(KonektorServer server, string paketId, string id)
        {
            // Searches by package id only; an id that was never returned, such as "drug", gives an
            // empty list.
            server.Emit("request-ReceptIskanje", new JObject { ["id"] = id, ["data"] = $"<IsciRecepte2Zahteva><IdPaketaReceptov>{paketId}</IdPaketaReceptov></IsciRecepte2Zahteva>" }.ToString());
            return server.Answer("response-ReceptIskanje", id).SelectNodes("//Recepti/PredpisanoZdravilo");
        }

        [Fact]
        public void PredpisSubmitsThePackageAndIskanjeFindsIt()
        {
            using (var server = new KonektorServer())
            using (var tray = Tray.LoggedIn(server, "Prijava v eRecept"))
            {
                string paketId = Submit(server);

                var found = Search(server, paketId, "i1");
                Assert.Equal(new[] { "Aspirin", "Lekadol" }, found.Cast<XmlNode>().Select(n => n["Zdravilo"].InnerText));
                Assert.All(found.Cast<XmlNode>(), n => Assert.Equal(paketId, n["IdPaketaReceptov"].InnerText));
                Assert.Empty(Search(server, "drug", "i2"));
            }
        }

        [Fact]
        public void RazveljavitevPredpisCancelsOnlyTheListedPrescriptions()
        {
            using (var server = new KonektorServer())
            using (var tray = Tray.LoggedIn(server, "Prijava v eRecept"))
            {
                string paketId = Submit(server);
                string first = Search(server, paketId, "i1")[0]["Id"].InnerText;

                // predpisiId lists only the first prescription, so the following search expects
                // "true" then "false" in package order.
                server.Emit("request-ReceptRazveljavitevPredpis", new JObject { ["id"] = "r1", ["paketId"] = paketId, ["predpisiId"] = new JArray(first), ["razlog"] = "Napaka" }.ToString());
                Assert.Equal(paketId, server.Answer("response-ReceptRazveljavitevPredpis", "r1").SelectSingleNode("//IdDokumenta").InnerText);

                Assert.Equal(new[] { "true", "false" }, Search(server, paketId, "i2").Cast<XmlNode>().Select(n => n["Razveljavljeno"].InnerText));
            }
        }

        [Fact]
        public void RazveljavitevPaketCancelsTheWholePackage()
        {
            using (var server = new KonektorServer())
            using (var tray = Tray.LoggedIn(server, "Prijava v eRecept"))
            {
                string paketId = Submit(server);

                server.Emit("request-ReceptRazveljavitevPaket", new JObject { ["id"] = "r1", ["paketId"] = paketId, ["razlog"] = "Napaka" }.ToString());
                // Only the arrival of the answer is checked; the search below confirms that every
                // prescription is cancelled.
                Assert.NotNull(server.WaitFor("response-ReceptRazveljavitevPaket", "r1"));

                Assert.All(Search(server, paketId, "i1").Cast<XmlNode>(), n => Assert.Equal("true", n["Razveljavljeno"].InnerText));
            }
        }

        [Fact]
        public void WithoutTheLoginTheErrorIsShownAndNothingSentBack()
        {
            using (var server = new KonektorServer())
            using (var tray = new Tray(server))
            {
                server.Emit("request-ReceptIskanje", "{ \"id\": \"i1\", \"data\": \"<IsciRecepte2Zahteva />\" }");
                Assert.Contains("Uporabnik ni prijavljen.", Tray.CloseForm("Napaka v eZdravju"));

                server.Emit("request-ReceptPredpis", new JObject { ["id"] = "p1", ["data"] = Paket }.ToString());
                Assert.Contains("Uporabnik ni prijavljen.", Tray.CloseForm("Napaka v eZdravju"));

                server.Emit("request-ReceptRazveljavitevPredpis", "{ \"id\": \"r1\", \"paketId\": \"x\", \"predpisiId\": [\"1\"], \"razlog\": \"Napaka\" }");
                Assert.Contains("Uporabnik ni prijavljen.", Tray.CloseForm("Napaka v eZdravju"));

                // A null means no response-Recept event carrying an id arrived within the short
                // wait.
                Assert.Null(server.WaitFor("response-Recept", "\"id\":", 1));
            }
        }
    }
}
