/*
 * Exercises the socket events between the server and the tray. It covers the login refusal,
 * alerts, card-reader and driver requests, pingpong echo, reconnecting after a restart, the
 * client-update sent on a login change, and the zVEM JWT. Each test emits events from
 * KonektorServer and waits for the client's reply, which is matched by event name and a piece of
 * its text.
 */
using System;
using System.Drawing;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KonektorClient.Tests
{
    /// <summary>
    /// The server's requests, end to end through KonektorSocket against the server stand-in.
    /// </summary>
    public class SocketTests
    {
        [Fact]
        public void LoginIsRefusedAndTheServersMessageShown()
        {
            using (var server = new KonektorServer())
            using (var tray = new Tray(server))
            {
                tray.Config.AuthSecret = "JBFHX9CSUMMI2IFV";
                tray.Click("Prijava");

                // The login event carries the machine's hwid and a six-digit one-time code made
                // from AuthSecret. The refusal's message becomes the title of the form, and the
                // icon shows the logged-out colour.
                var login = server.Argument("login");
                Assert.Equal(Helpers.GetHwid(), (string)login["hwid"]);
                Assert.Matches("^[0-9]{6}$", (string)login["otp"]);
                Assert.Contains("Licenčni ključ ni veljaven.", Tray.CloseForm("Licenčni ključ ni veljaven."));
                Assert.False(tray.Session.LoggedIn);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), tray.IconColour.ToArgb());
            }
        }

        [Fact]
        public void ShowAlertShowsItsText()
        {
            using (var server = new KonektorServer())
            using (var tray = new Tray(server))
            {
                server.Emit("request-ShowAlert", "{ \"id\": \"a1\", \"data\": \"Pozor, pacient čaka\" }");

                Assert.NotNull(Tray.CloseForm("Pozor, pacient čaka"));
            }
        }

        [Fact]
        public void CardReaderRequestsAnswerWithTheDriversXml()
        {
            using (var server = new KonektorServer())
            using (var tray = new Tray(server))
            {
                // GetKZZ takes the bare request id as a JSON string instead of an object.
                server.Emit("request-GetKZZ", "\"k1\"");
                Assert.Contains("<ZZZSStevilkaOsebe>987654321</ZZZSStevilkaOsebe>", server.WaitFor("response-GetKZZ", "k1"));

                // Before the ZZZS login, %zzzs_pk% cannot be filled in and the answer carries
                // IHIS-201. After the login it is replaced by 12345, and the request is wrapped in
                // a GetData or SetData element.
                server.Emit("request-GetData", "{ \"id\": \"g1\", \"data\": \"<Zahteva><Izvajalec>%zzzs_pk%</Izvajalec></Zahteva>\" }");
                Assert.Contains("IHIS-201", server.WaitFor("response-GetData", "g1"));

                tray.Session.LoggedIn = true;
                tray.Click("Prijava v ZZZS");
                server.Emit("request-GetData", "{ \"id\": \"g2\", \"data\": \"<Zahteva><Izvajalec>%zzzs_pk%</Izvajalec></Zahteva>\" }");
                server.Emit("request-SetData", "{ \"id\": \"s1\", \"data\": \"<Zapis><Izvajalec>%zzzs_pk%</Izvajalec></Zapis>\" }");
                // The certificate name given in the request must appear as the KeyName of the
                // signature.
                server.Emit("request-SignXML", "{ \"id\": \"x1\", \"xml\": \"<Dok><A>x</A></Dok>\", \"signElement\": \"A\", \"certificate\": \"NOVAK JANEZ\" }");

                Assert.Contains("<GetData><Zahteva><Izvajalec>12345</Izvajalec>", server.WaitFor("response-GetData", "g2"));
                Assert.Contains("<SetData><Zapis><Izvajalec>12345</Izvajalec>", server.WaitFor("response-SetData", "s1"));
                Assert.Contains("<KeyName>NOVAK JANEZ</KeyName>", server.WaitFor("response-SignXML", "x1"));
            }
        }

        [Fact]
        public void PingpongIsEchoed()
        {
            using (var server = new KonektorServer())
            using (var tray = new Tray(server))
            {
                server.Emit("pingpong", "{ \"t\": 42 }");

                // The echo is the event name followed by its argument array in compact JSON.
                Assert.Equal("pingpong [{\"t\":42}]", server.WaitFor("pingpong"));
            }
        }

        [Fact]
        public void TheClientConnectsAgainAfterTheServerRestarts()
        {
            using (var server = new KonektorServer())
            using (var tray = new Tray(server))
            {
                server.Stop();
                server.Start();

                // Reconnecting can take a while, so the wait is raised to 30 seconds.
                Assert.NotNull(server.WaitFor("connect", seconds: 30, pump: true));
            }
        }

        [Fact]
        public void AnIconUpdateSendsTheLoginStates()
        {
            using (var server = new KonektorServer())
            using (var tray = new Tray(server))
            {
                tray.Session.LoggedIn = true;
                tray.Click("Prijava v ZZZS");

                // Picks the client-update whose text contains "ihis":true, which is the one sent
                // after the ZZZS login.
                var update = server.Argument("client-update", "\"ihis\":true");
                Assert.Equal("12345", (string)update["izvajalec"]);
                Assert.False((bool)update["ereceptiPrijava"]);
            }
        }
    
        [Fact]
        public void TheJwtRequestGivesATokenOnlyAfterTheZVemLogin()
        {
            using (var server = new KonektorServer())
            using (var tray = new Tray(server))
            {
                tray.Session.LoggedIn = true;
                server.Emit("request-ZVemConnectJwtZeton", "\"j1\"");
                // Before the zVEM login the answer's data is null.
                Assert.Contains("\"data\":null", server.WaitFor("response-ZVemConnectJwtZeton", "j1"));

                tray.Click("Prijava v zVEM");
                server.Emit("request-ZVemConnectJwtZeton", "\"j2\"");

                string jwt = (string)server.Argument("response-ZVemConnectJwtZeton", "j2")["data"];
                // The payload is base64url, so - and _ become + and /. Padding rounds the length
                // up to a multiple of 4: a length of 22 gives (22+3)/4*4 = 24, adding two '='.
                string payload = jwt.Split('.')[1].Replace('-', '+').Replace('_', '/');
                var claims = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload.PadRight((payload.Length + 3) / 4 * 4, '='))));
                Assert.Equal("NOVAK JANEZ", (string)claims["sub"]);
                // The token must be valid for exactly 3600 seconds after its issue time.
                Assert.Equal(3600, (long)claims["exp"] - (long)claims["iat"]);
            }
        }
    }
}
