using System.Xml;

namespace Rallaro.Common
{
    /// <summary>
    /// Outcome of an IHIS2 driver call: the reply document and, for a failed call, the error read from it.
    /// </summary>
    public enum Status
    {
        OK,
        Error
    }

    public class IHISAnswer
    {
        public XmlDocument Answer { get; }

        public IHISError Error { get; }

        public Status Status { get; }

        public IHISAnswer(XmlDocument answer) : this(answer, null)
        {
        }

        public IHISAnswer(XmlDocument answer, IHISError error)
        {
            Answer = answer;
            Error = error;
            Status = error == null ? Status.OK : Status.Error;
        }
    }

    /// <summary>
    /// Error reply of the IHIS2 driver: Napaka with Sifra (code), Opis (message) and NasvetZaOdpravo (correction tip).
    /// </summary>
    public class IHISError
    {
        public string Code { get; }

        public string Error { get; }

        public string CorrectionTip { get; }

        public IHISError(XmlDocument reply)
        {
            XmlNode node = reply.SelectSingleNode("//Napaka");
            Code = node?["Sifra"]?.InnerText;
            Error = node?["Opis"]?.InnerText;
            CorrectionTip = node?["NasvetZaOdpravo"]?.InnerText;
        }
    }
}
