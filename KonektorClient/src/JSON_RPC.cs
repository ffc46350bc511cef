/*
 * Internal structs with public fields hold the data for login, XML signing, referral prescribing,
 * cancellation, PDF, extension and search calls, for cancelling several prescriptions and for a
 * generic id-and-data exchange. They carry no logic or checks. As value types they are copied on
 * assignment, and a default instance has null strings and arrays and zero numbers.
 */
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json.Linq;
using NIJZ.eHealth.IK.Model;
using NIJZ.eHealth.IK.Model.Enum;


namespace KonektorClient
{
    #region Requests

    internal struct LoginResponse
    {
        public string pc;
        public string loginToken;
    }

    /// <summary>
    /// Carries the XML text, the element to sign, the certificate and a request id, all as plain
    /// strings.
    /// </summary>
    internal struct SignRequest
    {
        public string xml;
        public string signElement;
        public string certificate;
        public string id;
    }


    #region Napotnice

    internal struct NapotnicePredpisRequest
    {
        public string id;
        public string data;
        public S45KronicnoStanje chronicStatus;
    }

    internal struct NapotniceRazveljavitevRequest
    {
        public string id;
        public string napotnicaId;
        public string pacientZzzsId;


    }
    internal struct NapotnicePdfRequest
    {
        public string id;
        public string pacientZzzsId;
        public string idNapotnice;
        public string s3Url;
    }

    internal struct NapotnicePodaljsanjeRequest
    {
        public string id;
        public string pacientZzzsId;
        public string idNapotnice;
        /// <summary>
        /// A plain int with no range check here, so a default instance carries zero.
        /// </summary>
        public int months;
    }

    internal struct NapotniceIskanjeRequest
    {
        public string id;
        public string pacientZzzsId;
        public string zdravnikId;
        public NIJZ.eHealth.IK.Model.EHealthBase.NullableDateTime datumOd;
        public NIJZ.eHealth.IK.Model.EHealthBase.NullableDateTime datumDo;
        public S26StatusNapotnice[] statusi;
    }

    #endregion

    internal struct Razveljavitev
    {
        public string id;
        public string paketId;
        public string[] predpisiId;
        public string razlog;
    }

    internal struct KonektorExchange
    {
        public string id;
        public string data;
    }

#endregion

}
