/*
 * Keeps a Socket.IO connection to the server chosen in config and answers server requests by
 * calling the local ihis, recepti, napotnice and zVemConnect objects. The constructor builds the
 * socket, binds the event handlers and connects. When the selected server changes, the socket's
 * URI is swapped and it is disconnected; the disconnect handler then connects again. LogIn starts
 * a session with a TOTP code derived from config.AuthSecret. The loginToken returned on
 * login-success is what OnConnected sends to log in again after any reconnect. Most request events
 * carry an id, call one service, and emit the matching response event with that same id so the
 * server can pair the answer with its request.
 */
using KonektorClient.Forms;
using Rallaro.IHISAdapter;
using Newtonsoft.Json.Linq;
using NIJZ.eHealth.IK;
using NIJZ.eHealth.IK.Model;
using NIJZ.eHealth.IK.Model.Dokumenti;
using NIJZ.eHealth.IK.Model.Enum;
using NIJZ.eHealth.IK.Model.Napotnice.Dokumenti;
using NIJZ.eHealth.IK.Model.Recepti.Dokumenti;
using NIJZ.eHealth.IK.Model.Recepti.Zdravila;
using OtpNet;
using SocketIOClient;
using SocketIOClient.Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace KonektorClient
{
    /// <summary>
    /// Shared state lives in session. Authorized decides whether a reconnect logs in by itself,
    /// LoggedIn gates LogOut and UpdateClientInfo, and Processing is cleared by login-success,
    /// login-fail and every disconnect.
    /// </summary>
    class KonektorSocket
    {
        readonly IHISAdapter ihis;
        readonly Recepti recepti;
        readonly Napotnice napotnice;
        readonly ZVemConnect zVemConnect;
        public readonly KonektorSession session;
        readonly IKonektorConfig config;
        /// <summary>
        /// Created by Initialize, which binds every handler to it; Update changes its ServerUri in
        /// place rather than building a new socket.
        /// </summary>
        SocketIO socket;

        /// <summary>
        /// Initialize is async void and is not awaited, but it assigns socket before its first
        /// await on a fresh instance, so socket is set by the time the PropertyChanged subscription
        /// lets Update use it.
        /// </summary>
        public KonektorSocket(KonektorSession session, IHISAdapter ihis, Recepti recepti, Napotnice napotnice, ZVemConnect zVemConnect, IKonektorConfig config)
        {
            this.session = session;
            this.ihis = ihis;
            this.recepti = recepti;
            this.napotnice = napotnice;
            this.zVemConnect = zVemConnect;
            this.config = config;
            Initialize();
            config.PropertyChanged += Update;
        }
        /// <summary>
        /// Runs on any config property change but acts only when the selected server differs from
        /// the socket's current URI, so other settings leave the connection alone. Clearing
        /// Authorized makes OnConnected skip its automatic login on the new server, so LogIn must
        /// be called again.
        /// </summary>
        void Update(object sender, PropertyChangedEventArgs e)
        {
            if (socket.ServerUri != config.SelectedServer)
            {
                // The disconnect handler connects again, now to the new server; a second connect here would race it.
                socket.ServerUri = config.SelectedServer;
                socket.DisconnectAsync();
                session.Authorized = false;
                session.LoginToken = null;
            }
        }
        /// <summary>
        /// An already connected socket is closed first; then a new socket is built with the
        /// Newtonsoft serializer, handlers are bound and the connection is opened. The serializer
        /// must be in place before handlers read payloads with GetValue&lt;T&gt;.
        /// </summary>
        async void Initialize()
        {
            if(socket != null && socket.Connected)
            {
                await socket.DisconnectAsync();
            }
            socket = new SocketIO(config.SelectedServer);
            socket.JsonSerializer = new NewtonsoftJsonSerializer();
            // Handlers are registered before ConnectAsync so that OnConnected and any event sent
            // right after connecting are not missed.
            InitializeBindings();
            await socket.ConnectAsync();
        }
        void InitializeBindings()
        {
            // Fires on every connect, including reconnects. A session that is already authorized
            // logs in again with the stored loginToken instead of a TOTP code, while an
            // unauthorized one waits for LogIn.
            socket.OnConnected += delegate
            {
                if (!session.Authorized)
                    return;
                var data = new
                {
                    hwid = Helpers.GetHwid(),
                    serial = session.UserCertificate?.SerialNumber,
                    name = session.UserCertificate?.GetNameInfo(System.Security.Cryptography.X509Certificates.X509NameType.SimpleName, false),
                    loginToken = session.LoginToken
                };
                _ = socket.EmitAsync("login", data);
            };
            // Every disconnect clears LoggedIn and Processing but keeps Authorized and LoginToken,
            // so the next OnConnected can log in without user action.
            socket.OnDisconnected += (sender, reason) =>
            {
                session.LoggedIn = false;
                session.Processing = false;
                // After a lost connection the socket reconnects by itself; a second connect would race it.
                if (reason == DisconnectReason.IOServerDisconnect || reason == DisconnectReason.IOClientDisconnect)
                    _ = socket.ConnectAsync();
            };

            socket.On("login-success", (loginData) =>
             {
                 // The payload is read as LoginResponse; its pc and loginToken fields are stored
                 // on the session, and the token is the one OnConnected resends after a reconnect.
                 var resultlogin = loginData.GetValue<LoginResponse>();
                 session.PcName = resultlogin.pc;
                 session.LoginToken = resultlogin.loginToken;
                 session.LoggedIn = true;
                 session.Authorized = true;
                 session.Processing = false;
             });
            socket.On("login-fail", (error) =>
            {
                // Clearing Authorized here means later reconnects stop resending the stored token;
                // the server's message string is shown as the error text.
                session.LoggedIn = false;
                session.Authorized = false;
                session.Processing = false;
                Helpers.ShowError("Napaka pri prijavi", error.GetValue<string>());
            });
            socket.On("request-ShowAlert", (input) =>
            {
                // Only shows the data text in a message box; no response is emitted for this
                // event.
                var data = input.GetValue<KonektorExchange>().data;
                MessageBox.Show(data);
            });
            socket.On("request-GetKZZ", (requestid) =>
            {
                // The payload of this event is the bare request id string rather than a
                // KonektorExchange, and the reply is the OuterXml of the Answer from ihis.GetKZZ.
                var result = ihis.GetKZZ();
                var exchange = new KonektorExchange
                {
                    id = requestid.GetValue<string>(),
                    data = result.Answer.OuterXml
                };
                _ = socket.EmitAsync("response-GetKZZ", JObject.FromObject(exchange));
            });
            socket.On("request-GetData", (input) =>
            {                
                var data = input.GetValue<KonektorExchange>();
                // Both the document and the reader have XmlResolver set to null, so external
                // entities and DTD references in the incoming text are not resolved. Malformed XML
                // throws in Load, and then no response is emitted.
                var xmlQuery = new XmlDocument() { XmlResolver = null };
                StringReader stringReader = new StringReader(data.data);
                xmlQuery.Load(XmlReader.Create(stringReader, new XmlReaderSettings() { XmlResolver = null }));
                var result = ihis.GetData(xmlQuery);
                var exchange = new KonektorExchange
                {
                    id = data.id,
                    data = result.Answer.OuterXml
                };
                _ = socket.EmitAsync("response-GetData", JObject.FromObject(exchange));
            });
            socket.On("request-SetData", (input) =>
            {
                // Parses the payload the same way as request-GetData but passes the document to
                // ihis.SetData and replies with the Answer XML under the same id.
                var data = input.GetValue<KonektorExchange>();
                XmlDocument xmlQuery = new XmlDocument() { XmlResolver = null };
                StringReader stringReader = new StringReader(data.data);
                xmlQuery.Load(XmlReader.Create(stringReader, new XmlReaderSettings() { XmlResolver = null }));
                var result = ihis.SetData(xmlQuery);
                var exchange = new KonektorExchange
                {
                    id = data.id,
                    data = result.Answer.OuterXml
                };
                _ = socket.EmitAsync("response-SetData", JObject.FromObject(exchange));
            });
            socket.On("request-SignXML", (input) =>
            {
                // SignRequest carries the XML text, the element to sign and a certificate, which
                // go unchanged to ihis.SignXMLElement; parsing uses the same null resolvers as
                // request-GetData.
                var data = input.GetValue<SignRequest>();
                XmlDocument xmlQuery = new XmlDocument() { XmlResolver = null };
                StringReader stringReader = new StringReader(data.xml);
                xmlQuery.Load(XmlReader.Create(stringReader, new XmlReaderSettings() { XmlResolver = null }));
                var result = ihis.SignXMLElement(xmlQuery, data.signElement, data.certificate);
                var exchange = new KonektorExchange
                {
                    id = data.id,
                    data = result.Answer.OuterXml
                };
                _ = socket.EmitAsync("response-SignXML", JObject.FromObject(exchange));
            });

            socket.On("request-ReceptIskanje", (input) =>
            {
                var data = input.GetValue<KonektorExchange>();
                // recepti returns XML text, which is deserialized here only to read Status; the
                // response sends that original string, not a re-serialized object.
                var resultString = recepti.IsciRecepte2XML(data.data);
                IsciRecepte2Odgovor result;
                XmlSerializer serializer = new XmlSerializer(typeof(IsciRecepte2Odgovor));
                using (StringReader reader = new StringReader(resultString))
                {
                    result = (IsciRecepte2Odgovor)serializer.Deserialize(XmlReader.Create(reader));
                }
                // Any status other than USPESNO shows the error, but only NAPAKA ends the handler
                // without a response; every other status still sends the result back to the
                // server.
                if (result.Status != S11StatusOperacije.USPESNO)
                {
                    Helpers.ShowError(result);
                    if (result.Status == S11StatusOperacije.NAPAKA)
                        return;
                }

                var exchange = new KonektorExchange
                {
                    id = data.id,
                    data = resultString
                };
                _ = socket.EmitAsync("response-ReceptIskanje", JObject.FromObject(exchange));
            });

            socket.On("request-ReceptPredpis", (input) =>
            {
                var data = input.GetValue<KonektorExchange>();
                // The work runs on its own thread, so the socket handler returns at once while the
                // remote calls and any dialogs proceed. STA is the apartment Windows Forms expects
                // for UI shown from that thread.
                Thread thread = new Thread(() =>
                {
                    // Two steps: PripraviPaketReceptovXML prepares the package from the incoming
                    // data, and the PaketReceptov it returns is then passed to OddajPaketReceptov.
                    var resultString = recepti.PripraviPaketReceptovXML(data.data);
                    PripraviPaketReceptovOdgovor result;
                    XmlSerializer serializer = new XmlSerializer(typeof(PripraviPaketReceptovOdgovor));
                    using (StringReader reader = new StringReader(resultString))
                    {
                        result = (PripraviPaketReceptovOdgovor)serializer.Deserialize(XmlReader.Create(reader));
                    }
                    // A prepare status that is neither USPESNO nor NAPAKA shows the error but
                    // still continues to the submit step.
                    if (result.Status != S11StatusOperacije.USPESNO)
                    {
                        Helpers.ShowError(result);
                        if (result.Status == S11StatusOperacije.NAPAKA)
                            return;
                    }
                    var result2 = recepti.OddajPaketReceptov(result.PaketReceptov, null);
                    if (result2.Status != S11StatusOperacije.USPESNO)
                    {
                        Helpers.ShowError(result2);
                        if (result2.Status == S11StatusOperacije.NAPAKA)
                            return;
                    }
                    // The submit result, not the prepared package, is serialized with
                    // XmlSerializer and becomes the response data.
                    XmlSerializer serializer2 = new XmlSerializer(typeof(OddajaDokumentaOdgovor));
                    StringWriter stringWriter = new StringWriter();
                    using (XmlWriter writer = XmlWriter.Create(stringWriter))
                    {
                        serializer2.Serialize(writer, result2);
                        resultString = stringWriter.ToString();
                    }
                    var exchange = new KonektorExchange
                    {
                        id = data.id,
                        data = resultString
                    };
                    _ = socket.EmitAsync("response-ReceptPredpis", JObject.FromObject(exchange));
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            });

            socket.On("request-ReceptRazveljavitevPaket", (input) =>
            {
                var razveljavitev = input.GetValue<Razveljavitev>();
                Thread thread = new Thread(() =>
                {
                    // The stored package is fetched by paketId first, because
                    // RazveljaviPaketReceptov takes a whole PaketReceptov together with the reason
                    // razlog, not just an id.
                    var result = recepti.VrniPaketReceptov(razveljavitev.paketId, false);
                    if (result.Status != S11StatusOperacije.USPESNO)
                    {
                        Helpers.ShowError(result);
                        if (result.Status == S11StatusOperacije.NAPAKA)
                            return;
                    }
                    // The whole fetched package is passed on, so every prescription in it is
                    // included in the cancellation request.
                    PaketReceptov obstojeciPaket = result.PaketReceptov;
                    var result2 = recepti.RazveljaviPaketReceptov(obstojeciPaket, razveljavitev.razlog, null);
                    if (result2.Status != S11StatusOperacije.USPESNO)
                    {
                        Helpers.ShowError(result2);
                        if (result2.Status == S11StatusOperacije.NAPAKA)
                            return;
                    }
                    XmlSerializer serializer2 = new XmlSerializer(typeof(OddajaDokumentaOdgovor));
                    string resultString;
                    StringWriter stringWriter = new StringWriter();
                    using (XmlWriter writer = XmlWriter.Create(stringWriter))
                    {
                        serializer2.Serialize(writer, result2);
                        resultString = stringWriter.ToString();
                    }

                    var exchange = new KonektorExchange
                    {
                        id = razveljavitev.id,
                        data = resultString
                    };
                    _ = socket.EmitAsync("response-ReceptRazveljavitevPaket", JObject.FromObject(exchange));
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            });

            socket.On("request-ReceptRazveljavitevPredpis", (input) =>
            {
                var razveljavitev = input.GetValue<Razveljavitev>();
                Thread thread = new Thread(() =>
                {
                    // Fetched only to copy Pacient, Institucija and Zdravnik; a new package is
                    // then built that holds just the prescriptions listed in predpisiId.
                    var result = recepti.VrniPaketReceptov(razveljavitev.paketId, false);
                    if (result.Status != S11StatusOperacije.USPESNO)
                    {
                        Helpers.ShowError(result);
                        if (result.Status == S11StatusOperacije.NAPAKA)
                            return;
                    }
                    PaketReceptov paketReceptov = result.PaketReceptov;
                    paketReceptov = new PaketReceptov
                    {
                        Id = razveljavitev.paketId,
                        Pacient = paketReceptov.Pacient,
                        Institucija = paketReceptov.Institucija,
                        Zdravnik = paketReceptov.Zdravnik
                    };
                    var seznamPredpisov = new List<PredpisanoZdravilo>();
                    // Adds one PredpisanoZdravilo per id, each tied back to paketId; for example,
                    // predpisiId of two ids gives an array of two entries, both with
                    // IdPaketaReceptov set to paketId.
                    foreach(var idPredpisa in razveljavitev.predpisiId)
                    {
                        seznamPredpisov.Add(new PredpisanoZdravilo { Id = idPredpisa, IdPaketaReceptov = razveljavitev.paketId });
                    }
                    paketReceptov.PredpisanaZdravila = seznamPredpisov.ToArray();
                    var result2 = recepti.RazveljaviPaketReceptov(paketReceptov, razveljavitev.razlog, null);
                    if (result2.Status != S11StatusOperacije.USPESNO)
                    {
                        // Unlike the other handlers, a failure here shows only the Opis of the
                        // first message in a plain message box.
                        MessageBox.Show(result2.SeznamSporocil[0].Opis);
                        if (result2.Status == S11StatusOperacije.NAPAKA)
                            return;
                    }
                    XmlSerializer serializer2 = new XmlSerializer(typeof(OddajaDokumentaOdgovor));
                    string resultString;
                    StringWriter stringWriter = new StringWriter();
                    using (XmlWriter writer = XmlWriter.Create(stringWriter))
                    {
                        serializer2.Serialize(writer, result2);
                        resultString = stringWriter.ToString();
                    }
                    var exchange = new KonektorExchange
                    {
                        id = razveljavitev.id,
                        data = resultString
                    };
                    _ = socket.EmitAsync("response-ReceptRazveljavitevPredpis", JObject.FromObject(exchange));
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            });

            socket.On("request-NapotnicaPredpis", (input) =>
            {
                var request = input.GetValue<NapotnicePredpisRequest>();
                Thread thread = new Thread(() =>
                {
                    // request.data is Napotnica XML. Its SifraStoritve is checked with
                    // PreveriSmerniceZaVzs first, because the returned SmernicaId is needed for
                    // the submission.
                    XmlSerializer serializer = new XmlSerializer(typeof(Napotnica));
                    Napotnica napotnica;
                    using (StringReader reader = new StringReader(request.data))
                    {
                        napotnica = (Napotnica)serializer.Deserialize(XmlReader.Create(reader));
                    }

                    var smernice = napotnice.COSv3.PreveriSmerniceZaVzs(sifraStoritve: napotnica.SifraStoritve);
                    var result = napotnice.COSv3.OddajNovoNapotnico(napotnica,
                    smernicaId: smernice.SmernicaId,
                    chronicStatus: request.chronicStatus
                    );
                    // On failure the messages are scanned for code 2004. Only the first such
                    // message prompts the user for text, which is sent as duplicateError in a
                    // single resubmission with the same guideline and chronicStatus.
                    if (result.Status != S11StatusOperacije.USPESNO)
                    {
                        Helpers.ShowError(result);
                        // The flag decides whether a final NAPAKA ends the handler. With no 2004
                        // message it stays true. After a retry it is false unless the retry also
                        // ended in NAPAKA. Traced case by case, the handler returns exactly when
                        // the final status is NAPAKA, so a successful retry, a non-NAPAKA retry or
                        // a first non-NAPAKA failure still emits a response.
                        bool showSignErrorPrompt = true;
                        foreach (var sporocilo in result.SeznamSporocil)
                        {
                            if (sporocilo.Sifra == "2004")
                            {
                                showSignErrorPrompt = false;
                                var duplicateError = Prompt.ShowDialog("Razlog za duplikat", "eZdravje");
                                result = napotnice.COSv3.OddajNovoNapotnico(napotnica,
                                duplicateError: duplicateError,
                                smernicaId: smernice.SmernicaId,
                                chronicStatus: request.chronicStatus
                                );
                                if (result.Status == S11StatusOperacije.USPESNO)
                                    break;
                                Helpers.ShowError(result);
                                if (result.Status != S11StatusOperacije.NAPAKA)
                                    break;
                                showSignErrorPrompt = true;
                                break;
                            }
                        }
                        if (result.Status == S11StatusOperacije.NAPAKA && showSignErrorPrompt)
                            return;

                    }

                    XmlSerializer serializer2 = new XmlSerializer(typeof(OddajaDokumentaOdgovor));
                    string resultString;
                    StringWriter stringWriter = new StringWriter();
                    using (XmlWriter writer = XmlWriter.Create(stringWriter))
                    {
                        serializer2.Serialize(writer, result);
                        resultString = stringWriter.ToString();
                    }
                    var exchange = new KonektorExchange
                    {
                        id = request.id,
                        data = resultString
                    };
                    _ = socket.EmitAsync("response-NapotnicaPredpis", JObject.FromObject(exchange));
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            });

            socket.On("request-NapotnicaIskanje", (input) =>
            {
                var request = input.GetValue<NapotniceIskanjeRequest>();
                // Runs directly in the socket handler, with no separate thread; the search filters
                // are passed by name and the V3 list reply is serialized to XML as the response.
                var result = napotnice.COSv3.VrniSeznamNapotnic(
                      pacientZzzsId: request.pacientZzzsId,
                      zdravnikId: request.zdravnikId,
                      datumOd: request.datumOd,
                      datumDo: request.datumDo,
                      statusi: request.statusi);
                if (result.Status != S11StatusOperacije.USPESNO)
                {
                    Helpers.ShowError(result);
                    if (result.Status == S11StatusOperacije.NAPAKA)
                        return;
                }

                XmlSerializer serializer2 = new XmlSerializer(typeof(VrniSeznamNapotnicV3Odgovor));
                string resultString;
                StringWriter stringWriter = new StringWriter();
                using (XmlWriter writer = XmlWriter.Create(stringWriter))
                {
                    serializer2.Serialize(writer, result);
                    resultString = stringWriter.ToString();
                }
                var exchange = new KonektorExchange
                {
                    id = request.id,
                    data = resultString
                };
                _ = socket.EmitAsync("response-NapotnicaIskanje", JObject.FromObject(exchange));
            });

            socket.On("request-NapotnicaPDF", (input) =>
            {
                var request = input.GetValue<NapotnicePdfRequest>();
                // The PDF bytes are fetched and then uploaded by HTTP PUT to the request.s3Url
                // supplied by the server; the response carries only that URL, not the bytes.
                var result = napotnice.COSv3.VrniNapotnicoPdf(request.idNapotnice, request.pacientZzzsId);
                if (result.Status != S11StatusOperacije.USPESNO)
                {
                    Helpers.ShowError(result);
                    if (result.Status == S11StatusOperacije.NAPAKA)
                        return;
                }

                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(request.s3Url));
                httpWebRequest.Method = "PUT";
                using (var requestStream = httpWebRequest.GetRequestStream())
                {
                    // Copies the bytes in 8000-byte chunks; for example, a 20000-byte PDF is
                    // written as 8000, 8000 and then 4000 bytes, and the loop stops when Read
                    // returns 0.
                    var buffer = new byte[8000];
                    using (Stream fileStream = new MemoryStream(result.NapotnicaPdf))
                    {
                        int bytesRead = 0;
                        while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            requestStream.Write(buffer, 0, bytesRead);
                        }
                    }
                }
                // GetResponse completes the upload and waits for the reply. HttpWebRequest throws
                // WebException on an error status, in which case the response event below is not
                // emitted.
                httpWebRequest.GetResponse();

                var exchange = new KonektorExchange
                {
                    id = request.id,
                    data = request.s3Url
                };
                _ = socket.EmitAsync("response-NapotnicaPDF", JObject.FromObject(exchange));
            });

            socket.On("request-NapotnicaPodaljsanje", (input) =>
            {
                var request = input.GetValue<NapotnicePodaljsanjeRequest>();
                // Passes request.months to PopraviVeljavnostNapotnice. The result is used only for
                // its Status, so a success or a non-NAPAKA status replies with the fixed XML
                // <OK></OK>.
                var result = napotnice.COSv3.PopraviVeljavnostNapotnice(request.idNapotnice, request.pacientZzzsId, request.months);
                if (result.Status != S11StatusOperacije.USPESNO)
                {
                    Helpers.ShowError(result);
                    if (result.Status == S11StatusOperacije.NAPAKA)
                        return;
                }
                var exchange = new KonektorExchange
                {
                    id = request.id,
                    data = "<OK></OK>"
                };
                _ = socket.EmitAsync("response-NapotnicaPodaljsanje", JObject.FromObject(exchange));
            });
            socket.On("request-NapotnicaRazveljavitev", (input) =>
            {
                var request = input.GetValue<NapotniceRazveljavitevRequest>();
                Thread thread = new Thread(() =>
                {
                    
                    // The referral is fetched by napotnicaId and patient, because the cancellation
                    // is submitted as the full stored object with its reason fields filled in.
                    VrniNapotnicoV3Odgovor odgovor = napotnice.COSv3.VrniNapotnico(request.napotnicaId, request.pacientZzzsId, true);
                    if (odgovor.Status != S11StatusOperacije.USPESNO)
                    {
                        Helpers.ShowError(odgovor);
                        if (odgovor.Status == S11StatusOperacije.NAPAKA)
                            return;
                    }
                    // A reply without a Napotnica ends the handler with no response and no error
                    // shown.
                    if (odgovor.Napotnica == null)
                        return;
                    // The reason code is always NapakaVVnosu with a fixed reason text, whatever
                    // the server asked. The signer name passed along is the Name from the
                    // napotnice login status.
                    odgovor.Napotnica.RazlogRazveljavitveSifra = S36RazlogRazveljavitveNapotnice.NapakaVVnosu;
                    odgovor.Napotnica.RazlogRazveljavitve = "Razveljavitev";
                    var result = napotnice.COSv3.OddajRazveljavitevNapotnice(odgovor.Napotnica,napotnice.VrniStatusPrijave().Name, null);
                    if (result.Status != S11StatusOperacije.USPESNO)
                    {
                        Helpers.ShowError(result);
                        if (result.Status == S11StatusOperacije.NAPAKA)
                            return;
                    }

                    XmlSerializer serializer2 = new XmlSerializer(typeof(OddajaDokumentaOdgovor));
                    string resultString;
                    StringWriter stringWriter = new StringWriter();
                    using (XmlWriter writer = XmlWriter.Create(stringWriter))
                    {
                        serializer2.Serialize(writer, result);
                        resultString = stringWriter.ToString();
                    }
                    var exchange = new KonektorExchange
                    {
                        id = request.id,
                        data = resultString
                    };
                    _ = socket.EmitAsync("response-NapotnicaRazveljavitev", JObject.FromObject(exchange));
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            });
            socket.On("request-DelovniNalogPredpis", (input) =>
            {
                // Same submit-and-retry flow as request-NapotnicaPredpis, for a DelovniNalog
                // parsed from request.data, but with no guideline check and no chronicStatus.
                var request = input.GetValue<KonektorExchange>();
                Thread thread = new Thread(() =>
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DelovniNalog));
                    DelovniNalog delovniNalog;
                    using (StringReader reader = new StringReader(request.data))
                    {
                        delovniNalog = (DelovniNalog)serializer.Deserialize(XmlReader.Create(reader));
                    }

                    
                    var result = napotnice.COSv3.OddajNovDelovniNalog(delovniNalog);
                    if (result.Status != S11StatusOperacije.USPESNO)
                    {
                        Helpers.ShowError(result);
                        bool showSignErrorPrompt = true;
                        foreach (var sporocilo in result.SeznamSporocil)
                        {
                            // When a 2004 message is found, the user's prompt text is the only
                            // extra value in the single resubmission, and the flag logic again
                            // returns only on a final NAPAKA.
                            if (sporocilo.Sifra == "2004")
                            {
                                showSignErrorPrompt = false;
                                var duplicateError = Prompt.ShowDialog("Razlog za duplikat", "eZdravje");
                                result = napotnice.COSv3.OddajNovDelovniNalog(delovniNalog,
                                duplicateError: duplicateError
                                );
                                if (result.Status == S11StatusOperacije.USPESNO)
                                    break;
                                Helpers.ShowError(result);
                                if (result.Status != S11StatusOperacije.NAPAKA)
                                    break;
                                showSignErrorPrompt = true;
                                break;
                            }
                        }
                        if (result.Status == S11StatusOperacije.NAPAKA && showSignErrorPrompt)
                            return;

                    }

                    XmlSerializer serializer2 = new XmlSerializer(typeof(OddajaDokumentaOdgovor));
                    string resultString;
                    StringWriter stringWriter = new StringWriter();
                    using (XmlWriter writer = XmlWriter.Create(stringWriter))
                    {
                        serializer2.Serialize(writer, result);
                        resultString = stringWriter.ToString();
                    }
                    var exchange = new KonektorExchange
                    {
                        id = request.id,
                        data = resultString
                    };
                    _ = socket.EmitAsync("response-DelovniNalogPredpis", JObject.FromObject(exchange));
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            });
            socket.On("request-DelovniNalogRazveljavitev", (input) =>
            {
                var request = input.GetValue<NapotniceRazveljavitevRequest>();
                Thread thread = new Thread(() =>
                {
                    // Uses the same VrniNapotnico lookup as request-NapotnicaRazveljavitev but
                    // reads its DelovniNalog, stamps the same fixed reason, and submits it through
                    // OddajRazveljavitevDelovnegaNaloga.
                    VrniNapotnicoV3Odgovor odgovor = napotnice.COSv3.VrniNapotnico(request.napotnicaId, request.pacientZzzsId, true);
                    if (odgovor.Status != S11StatusOperacije.USPESNO)
                    {
                        Helpers.ShowError(odgovor);
                        if (odgovor.Status == S11StatusOperacije.NAPAKA)
                            return;
                    }
                    // If the fetched reply has no DelovniNalog, the handler ends silently with no
                    // response.
                    if (odgovor.DelovniNalog == null)
                        return;
                    odgovor.DelovniNalog.RazlogRazveljavitveSifra = S36RazlogRazveljavitveNapotnice.NapakaVVnosu;
                    odgovor.DelovniNalog.RazlogRazveljavitve = "Razveljavitev";
                    var result = napotnice.COSv3.OddajRazveljavitevDelovnegaNaloga(odgovor.DelovniNalog,
                        napotnice.VrniStatusPrijave().Name, null);
                    if (result.Status != S11StatusOperacije.USPESNO)
                    {
                        Helpers.ShowError(result);
                        if (result.Status == S11StatusOperacije.NAPAKA)
                            return;
                    }

                    XmlSerializer serializer2 = new XmlSerializer(typeof(OddajaDokumentaOdgovor));
                    string resultString;
                    StringWriter stringWriter = new StringWriter();
                    using (XmlWriter writer = XmlWriter.Create(stringWriter))
                    {
                        serializer2.Serialize(writer, result);
                        resultString = stringWriter.ToString();
                    }
                    var exchange = new KonektorExchange
                    {
                        id = request.id,
                        data = resultString
                    };
                    _ = socket.EmitAsync("response-DelovniNalogRazveljavitev", JObject.FromObject(exchange));
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            });
            socket.On("request-ZVemConnectJwtZeton", (requestid) =>
            {
                // The payload is the bare id string; ZagotoviJwtZeton is called with 60 and only
                // the Jwt string of its result is returned as data.
                var result = zVemConnect.ZagotoviJwtZeton(60);
                var exchange = new KonektorExchange
                {
                    id = requestid.GetValue<string>(),
                    data = result.Jwt
                };
                _ = socket.EmitAsync("response-ZVemConnectJwtZeton", JObject.FromObject(exchange));
            });

            socket.On("pingpong", (data) =>
            {
                // Echoes the received payload back unchanged under the same event name.
                _ = socket.EmitAsync("pingpong", data);
            });
        }
        /// <summary>
        /// Has the EventHandler shape so LogIn can be wired to a UI event; sender and e are
        /// ignored.
        /// </summary>
        public void LogIn(object sender, EventArgs e)
        {
            LogIn();
        }
        /// <summary>
        /// Sends a first login, identified by the TOTP code rather than a stored token; the
        /// server's login-success or login-fail event completes the exchange.
        /// </summary>
        void LogIn()
        {
            session.Processing = true;
            // Accepts Base32 text: whole groups of eight characters from A-Z and 2-7, optionally
            // ending with a group of 2, 4, 5 or 7 characters padded with = to eight. For example,
            // 16 such letters match, while lowercase text or a 10-character unpadded string does
            // not. The empty string would match, which is why IsNullOrEmpty is checked as well.
            var AuthSecretRegex = new Regex("^(?:[A-Z2-7]{8})*(?:[A-Z2-7]{2}={6}|[A-Z2-7]{4}={4}|[A-Z2-7]{5}={3}|[A-Z2-7]{7}=)?$");
            if (string.IsNullOrEmpty(config.AuthSecret) || !AuthSecretRegex.IsMatch(config.AuthSecret))
            {
                Helpers.ShowError(Properties.Resources.Konektor_AppName, "Napaka v licenčnem ključu\r\n\r\nUporabljen licenčni ključ ni pravilnega formata. Prosimo, preverite nastavitve programa.");
                return;
            }
            // The secret's Base32 text is decoded into the key bytes; ComputeTotp then derives the
            // code from the current time, so the code is computed right before the emit.
            var totp = new Totp(Base32Encoding.ToBytes(config.AuthSecret));
            var data = JObject.FromObject(new
            {
                hwid = Helpers.GetHwid(),
                certificate = session.UserCertificate?.SerialNumber,
                name = session.UserCertificate?.GetNameInfo(System.Security.Cryptography.X509Certificates.X509NameType.SimpleName, false),
                pc = System.Environment.MachineName,
                user = WindowsIdentity.GetCurrent().Name,
                otp = totp.ComputeTotp()
            });
            _ = socket.EmitAsync("login", data);
        }
        /// <summary>
        /// Only a logged-in session emits logout. Clearing Authorized also stops OnConnected from
        /// logging in again with the old token on later reconnects.
        /// </summary>
        public void LogOut()
        {
            if (session.LoggedIn)
            {
                _ = socket.EmitAsync("logout");
                session.Authorized = false;
                session.LoggedIn = false;
            }
        }
        public void UpdateClientInfo()
        {
            // Gathers ihis.IsLoggedIn and each service's JePrijavljen flag and passes them to the
            // overload below.
            UpdateClientInfo(ihis.IsLoggedIn, recepti.VrniStatusPrijave().JePrijavljen, napotnice.VrniStatusPrijave().JePrijavljen, zVemConnect.VrniStatusPrijave().JePrijavljen);
        }

        public void UpdateClientInfo(bool IHISPrijava, bool eReceptiPrijava, bool eNapotnicePrijava, bool zVemConnectPrijava)
        {
            // Status is reported only while logged in. idBPI comes from the first of recepti,
            // napotnice and zVemConnect that gives a non-empty value; for example, an empty value
            // from recepti and a set value from napotnice sends the napotnice one.
            if (session.LoggedIn)
            {
                string idBPI = recepti.VrniStatusPrijave().IdBPI;
                if (string.IsNullOrEmpty(idBPI))
                    idBPI = napotnice.VrniStatusPrijave().IdBPI;
                if (string.IsNullOrEmpty(idBPI))
                    idBPI = zVemConnect.VrniStatusPrijave().IdBPI;
                var data = new
                {
                    hwid = Helpers.GetHwid(),
                    izvajalec = ihis.UserZzzsSt,
                    ihis = IHISPrijava,
                    ereceptiPrijava = eReceptiPrijava,
                    enapotnicePrijava = eNapotnicePrijava,
                    zVemConnectPrijava = zVemConnectPrijava,
                    idBPI = idBPI,
                    bpi = config.Bpi
                };
                _ = socket.EmitAsync("client-update", data);
            }
        }
    }
}
