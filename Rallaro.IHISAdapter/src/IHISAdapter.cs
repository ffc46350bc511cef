using Rallaro.Common;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace Rallaro.IHISAdapter
{
    /// <summary>
    /// Provides interface for IHIS2.dll library
    /// </summary>
    public class IHISAdapter
    {
        private int handle = 0;

        /// <summary>
        /// Login result
        /// </summary>
        public XmlDocument loginData;

        /// <summary>
        /// Indicates whether the user is logged in (not threadsafe)
        /// </summary>
        public bool IsLoggedIn { get { return (handle > 0); } }

        /// <summary>
        /// Logged in user name
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// Logged in user ZZZS number
        /// </summary>
        public string UserZzzsSt { get; private set; }

        /// <summary>
        /// Call login method (not threadsafe)
        /// </summary>
        /// <returns>IHISAnswer</returns>
        public IHISAnswer Login()
        {
            // A session is reused while the handle is positive, so a repeated call returns the XML
            // from the earlier login without calling the driver again; after a failed login it is
            // called again.
            if (handle <= 0)
            {
                int size = 0;
                // Only the first call's return value is kept as the session handle; the second
                // call is only used to copy the reply XML into a buffer of the reported size.
                handle = NativeMethods.Login("", -1, null, ref size);
                StringBuilder sb = new StringBuilder(size);
                NativeMethods.Login("", -1, sb, ref size);
                loginData = new XmlDocument();
                loginData.LoadXml(sb.ToString());
                // A positive handle means success; zero or a negative value is treated as a failed
                // login, and the error is read from the same reply XML.
                if (handle > 0)
                {
                    // Login succeeded

                    // Get user name
                    XmlNode node = loginData.SelectSingleNode("ONL/IzhodniPodatki/VsebinskiPodatki/Telo/Prijava/Podatki/PK");
                    // A successful login without the PK node is treated as an unexpected reply,
                    // and the cached user fields are cleared before the exception so placeholders
                    // are not filled with stale values.
                    if (node != null)
                    {
                        UserName = node["PriimekInImeUporabnika"]?.InnerText;
                        // This number is what ReplacePlaceholders later writes into outgoing
                        // requests, so it must be set before GetData, SetData or SignXMLElement
                        // are called.
                        UserZzzsSt = node["ZZZSStevilkaUporabnika"]?.InnerText;
                        return new IHISAnswer(loginData);
                    }
                    else
                    {
                        UserName = null;
                        UserZzzsSt = null;
                        throw new Exception("Unexpected result from Login");
                    }
                }
                else
                {
                    // Login failed
                    return new IHISAnswer(loginData, new IHISError(loginData));
                }
            }
            else
            {
                return new IHISAnswer(loginData);
            }
        }

        /// <summary>
        /// Call to logout 
        /// </summary>
        public void Logout()
        {
            int size = 0;
            NativeMethods.Logout(handle, null, ref size);
            StringBuilder sb = new StringBuilder(size);
            NativeMethods.Logout(handle, sb, ref size);
            // Resetting the handle makes IsLoggedIn false and lets the next Login open a new
            // session.
            handle = 0;
            UserZzzsSt = null;
        }

        /// <summary>
        /// Changes value of testSystem parameter in config
        /// </summary>
        /// <param name="isTest"></param>
        public void SetTestMode(bool isTest)
        {
            XmlDocument xmlDocument = new XmlDocument();
            // The path is relative, so the config file is read from and written to the process's
            // current working directory.
            xmlDocument.Load("IHIS2config.xml");
            XmlNode testSystemNode = xmlDocument.SelectSingleNode("/IHIS2/Global/testSystem");
            if (testSystemNode != null)
            {
                // The driver config expects lowercase "true" or "false"; bool.ToString gives
                // "True" or "False". If the node is missing, the file is saved unchanged.
                testSystemNode.InnerText = isTest.ToString().ToLower();
            }
            xmlDocument.Save("IHIS2config.xml");
        }

        /// <summary>
        /// Changes value of PinManagerMode parameter in config
        /// </summary>
        /// <param name="isPinManagerOn"></param>
        public void SetPinManager(bool isPinManagerOn)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load("IHIS2config.xml");
            XmlNode pinManagerNode = xmlDocument.SelectSingleNode("/IHIS2/Global/PinManagerMode");
            if (pinManagerNode != null)
            {
                // Pin manager mode is stored as "1" or "0", not as a boolean word.
                pinManagerNode.InnerText = isPinManagerOn ? "1" : "0";
            }
            xmlDocument.Save("IHIS2config.xml");
        }

        /// <summary>
        /// Returns the data from Card reader
        /// </summary>
        /// <returns></returns>
        public IHISAnswer GetKZZ()
        {
            int size = 0;
            int result = NativeMethods.GetKZZ(handle, null, ref size);
            StringBuilder sb = new StringBuilder(size);
            NativeMethods.GetKZZ(handle, sb, ref size);

            XmlDocument xmlResponse = new XmlDocument();
            xmlResponse.LoadXml(sb.ToString());
            // Only a positive return counts as success; otherwise the reply XML is also passed to
            // IHISError so the caller gets both the document and the parsed error.
            if (result > 0)
            {
                return new IHISAnswer(xmlResponse);
            }
            else
            {
                return new IHISAnswer(xmlResponse, new IHISError(xmlResponse));
            }
        }

        /// <summary>
        /// Use method for retrieving data from eHealth server
        /// </summary>
        /// <param name="data">XmlDocument object containing XML request</param>
        /// <returns>IHISAnswer instance containing XmlDocument and IHISError fields</returns>
        public IHISAnswer GetData(XmlDocument data)
        {
            // Replaces placeholders for user data with values if they exist
            int size = 0;
            // Placeholders are replaced before the request is handed to the driver, so the request
            // must reach this point as a complete XML document.
            StringBuilder xml = new StringBuilder(ReplacePlaceholders(data.OuterXml));

            // The first call sends the request and reports through size how many characters the
            // reply needs; the second call, with a builder of that capacity, receives the reply
            // text. Only the first call's return value decides success.
            int result = NativeMethods.GetData(handle, xml, ref size);
            xml = new StringBuilder(size);
            NativeMethods.GetData(handle, xml, ref size);

            XmlDocument xmlResponse = new XmlDocument();
            xmlResponse.LoadXml(xml.ToString());
            if (result > 0)
            {
                return new IHISAnswer(xmlResponse);
            }
            else
            {
                return new IHISAnswer(xmlResponse, new IHISError(xmlResponse));
            }
        }

        /// <summary>
        /// Use method for sending data to eHealth server
        /// </summary>
        /// <param name="data">XmlDocument object containing XML request</param>
        /// <returns>IHISAnswer instance containing XmlDocument and IHISError fields</returns>
        public IHISAnswer SetData(XmlDocument data)
        {
            // Replaces placeholders for user data with values if they exist
            int size = 0;
            StringBuilder xml = new StringBuilder(ReplacePlaceholders(data.OuterXml));

            int result = NativeMethods.SetData(handle, xml, ref size);
            xml = new StringBuilder(size);
            NativeMethods.SetData(handle, xml, ref size);

            XmlDocument xmlResponse = new XmlDocument();
            xmlResponse.LoadXml(xml.ToString());
            if (result > 0)
            {
                return new IHISAnswer(xmlResponse);
            }
            else
            {
                return new IHISAnswer(xmlResponse, new IHISError(xmlResponse));
            }
        }

        /// <summary>
        /// Gets the list certificates.
        /// </summary>
        /// <returns></returns>
        public string ListCertificates()
        {
            int size = 0;
            int result = NativeMethods.ListCertificates(null, ref size);
            StringBuilder sb = new StringBuilder(size);
            NativeMethods.ListCertificates(sb, ref size);

            // On success the raw text is returned as is; only on failure is it parsed as XML and
            // turned into a single "code: message" line followed by the correction tip.
            if (result > 0)
            {
                return sb.ToString();
            }
            else
            {
                XmlDocument xmlResponse = new XmlDocument();
                xmlResponse.LoadXml(sb.ToString());

                IHISError error = new IHISError(xmlResponse);

                return error.Code + ": " + error.Error + "\r\n" + error.CorrectionTip;
            }
        }

        /// <summary>
        /// Signs XML element.
        /// </summary>
        /// <returns></returns>
        public IHISAnswer SignXMLElement(XmlDocument data, string tagName, string certificateName)
        {
            // Replaces placeholders for user data with values if they exist
            int size = 0;
            StringBuilder xml = new StringBuilder(ReplacePlaceholders(data.OuterXml));

            // Signing needs no session handle; the tag and certificate names are passed unchanged
            // with each of the two calls.
            int result = NativeMethods.SignXMLElement(xml, ref size, tagName, certificateName);
            xml = new StringBuilder(size);
            NativeMethods.SignXMLElement(xml, ref size, tagName, certificateName);

            XmlDocument xmlResponse = new XmlDocument();
            xmlResponse.LoadXml(xml.ToString());
            if (result > 0)
            {
                return new IHISAnswer(xmlResponse);
            }
            else
            {
                return new IHISAnswer(xmlResponse, new IHISError(xmlResponse));
            }
        }

        /// <summary>
        /// Verify if everything is OK with connection and application for sending data to eHealth server
        /// </summary>
        public string VerifySystem(StatusCheckType type)
        {
            int size = 0;
            // The enum value is passed to the driver as its integer, so the numbers in
            // StatusCheckType must match what the driver expects.
            int result = NativeMethods.VerifySystem((int)type, null, ref size);
            StringBuilder sb = new StringBuilder(size);
            NativeMethods.VerifySystem((int)type, sb, ref size);

            if (result > 0)
            {
                return sb.ToString();
            }
            else
            {
                XmlDocument xmlResponse = new XmlDocument();
                xmlResponse.LoadXml(sb.ToString());

                IHISError error = new IHISError(xmlResponse);

                return error.Code + ": " + error.Error + "\r\n" + error.CorrectionTip;
            }
        }

        /// <summary>
        /// Replaces placeholders %zzzs_pk% with UserZzzsSt property value
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private string ReplacePlaceholders(string xml)
        {
            // Every occurrence of the placeholder is replaced. When no user is logged in
            // UserZzzsSt is null, and string.Replace with a null value removes the placeholder.
            xml = xml.Replace("%zzzs_pk%", UserZzzsSt);

            return xml;
        }
    }

    /// <summary>
    /// All entry points use the Unicode character set and the cdecl convention; the StringBuilder
    /// capacity must cover the size the driver reports, or the reply is cut short.
    /// </summary>
    internal class NativeMethods
    {
        // Method for communicating with server
        [DllImport("IHIS2.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Login(string servername, int port, StringBuilder xmlData, ref int size);

        [DllImport("IHIS2.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Logout(int handle, StringBuilder xmlData, ref int size);

        [DllImport("IHIS2.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetData(int handle, StringBuilder xmlData, ref int size);

        [DllImport("IHIS2.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetData(int handle, StringBuilder xmlData, ref int size);

        [DllImport("IHIS2.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetKZZ(int handle, StringBuilder xmlData, ref int size);

        [DllImport("IHIS2.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SignXMLElement(StringBuilder xmlData, ref int size, string tagName, string certificateName);

        [DllImport("IHIS2.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ListCertificates(StringBuilder certificates, ref int size);

        // Show status of communication
        [DllImport("IHIS2.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int VerifySystem(int verificationType, StringBuilder xmlData, ref int size);
    }

    /// <summary>
    /// The numeric values are sent as they are to VerifySystem, so renumbering these members
    /// changes which check the driver runs.
    /// </summary>
    public enum StatusCheckType
    {
        Local = 0,
        Connectivity = 1,
        LocalAndServer = 2,
        CheckAPI = 3,
        LocalAndAPI = 4
    }
}
