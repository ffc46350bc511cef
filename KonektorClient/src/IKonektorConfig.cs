/*
 * Describes client settings: an auth secret, read-only named servers plus the selected server's
 * URI, production and feature switches, eHealth credentials, a config version and a log level.
 * Implementations raise change events through INotifyPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace KonektorClient
{
    public interface IKonektorConfig : INotifyPropertyChanged
    {
        string AuthSecret { get; set; }

        IEnumerable<IKonektorServer> Servers { get; }

        Uri SelectedServer { get; set; }

        /// <summary>
        /// DefaultValue is only metadata and sets nothing unless the implementation or a serializer
        /// applies it.
        /// </summary>
        [DefaultValue(true)]
        bool OnLineProd { get; set; }

        [DefaultValue(true)]
        bool EHealthProd { get; set; }

        [DefaultValue(true)]
        bool UseKdp { get; set; }

        [DefaultValue(false)]
        bool UsePinManager { get; set; }

        string EHealthCertificateSerial { get; set; }

        string Bpi { get; set; }

        string EHealthApiKey { get; set; }

        [DefaultValue(0)]
        int ConfigVersion { get; set; }

        [DefaultValue(2)]
        int EHealthLogLevel { get; set; }
    }

    public interface IKonektorServer
    {
        string ServerName { get; }

        Uri ServerUri { get; }
    }
}
