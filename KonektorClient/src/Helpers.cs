/*
 * Static helpers for the tray client: error dialogs that do not block the caller for three kinds
 * of error source, a hashed hardware fingerprint, and loading of the local JSON settings.
 * GetConfig creates the settings file from the embedded default on first run and upgrades old
 * versions. GetEzdravConfig reads those settings again on every call and turns them into a
 * serialized eHealth configuration string.
 */
using DeviceId;
using DeviceId.Encoders;
using DeviceId.Formatters;
using Rallaro.Common;
using Rallaro.IHISAdapter;
using NIJZ.eHealth.IK;
using NIJZ.eHealth.IK.Helpers;
using NIJZ.eHealth.IK.Konfiguracija;
using NIJZ.eHealth.IK.Model;
using NIJZ.eHealth.IK.Model.Enum;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace KonektorClient
{
    internal static class Helpers
    {

        /// <summary>
        /// Shows the box on a new thread of its own, so the caller returns at once;
        /// DefaultDesktopOnly puts the box on the active desktop without an owner window.
        /// </summary>
        public static void ShowError(string service, string errorMessage)
        {
            // Prepare the shower thread
            var messageThread = new System.Threading.Thread(() => MessageBox.Show(
                errorMessage, service, MessageBoxButtons.OK, MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly
            ));
            messageThread.Start();
        }

        public static void ShowError(IHISError error)
        {
            ShowError("Napaka v ZZZS On-Line", $"{error.Code}: {error.Error}\r\n\r\n{error.CorrectionTip}");
        }

        public static void ShowError(Odgovor odg)
        {
            var message = new StringBuilder();

            foreach (var sporocilo in odg.SeznamSporocil) {

                // A null description becomes an empty line, and each detail entry follows on its
                // own tab-indented line.
                message.AppendLine(sporocilo.Opis ?? "");

                if (sporocilo.SeznamPodrobnostiNapake != null) {
                    foreach (string napaka in sporocilo.SeznamPodrobnostiNapake) {
                        message.AppendLine("\t" + napaka);
                    }
                }
            }

            ShowError("Napaka v eZdravju", message.ToString());
        }

        public static string GetHwid()
        {
            // Combines the system UUID, motherboard serial and processor ID, then hashes them with
            // RIPEMD-160 and hex-encodes the digest, giving a fixed-length string instead of the
            // raw identifiers.
            var builder = new DeviceIdBuilder();
            builder.AddSystemUUID();
            builder.AddMotherboardSerialNumber();
            builder.AddProcessorId();

            builder.UseFormatter(new HashDeviceIdFormatter(
                RIPEMD160.Create,
                new HexByteArrayEncoder())
            );

            return builder.ToString();
        }

        private static int LATEST_CONFIG_VERSION = 1;

        public static IKonektorConfig GetConfig()
        {
            // The file lives under the user's local application data, in a folder named after the
            // executing assembly, for example %LOCALAPPDATA%\<assembly name>\config.json.
            string configPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), Assembly.GetExecutingAssembly().GetName().Name, "config.json");
            if (!File.Exists(configPath))
            {
                // Creates the folder first, because WriteAllText fails when the directory is
                // missing.
                new FileInfo(configPath).Directory?.Create();
                File.WriteAllText(configPath, Properties.Resources.DefaultConfig);
            }

            var config = new Config.Net.ConfigurationBuilder<IKonektorConfig>()
                .UseJsonFile(configPath)
                .Build();

            int currentConfigVersion = config.ConfigVersion;
            // Only a version below 1 is migrated. The selected server becomes the first listed
            // server's URI, or null when the list is empty, and the version is then set to 1 so
            // the step does not run again.
            if (currentConfigVersion != LATEST_CONFIG_VERSION && currentConfigVersion < 1)
            {
                config.SelectedServer = config.Servers.FirstOrDefault()?.ServerUri;

                // Mark that the config has been sucessfully migrated
                config.ConfigVersion = 1;
            }

            return config;
        }

        public static string GetEzdravConfig()
        {
            var config = GetConfig();

            // EHealthProd chooses both the production or test base config and, below, the LIVE or
            // PREVIEW referral endpoint.
            var conf = config.EHealthProd ? IKConfig.GetConfig_Produkcija() : IKConfig.GetConfig_Test();
            conf.NivoLogiranja = config.EHealthLogLevel;
            conf.PinCachingEnabled = config.UsePinManager;
            // The Specified flags mark these optional values as set, so they are included when the
            // object is serialized.
            conf.PinCachingEnabledSpecified = true;
            conf.KonfiguracijaNapotnice = new KonfiguracijaNapotnice()
            {
                UrlNapotnice = IKConfig.Deployments[new AppEnvironment(){
                    Application = NIJZ.eHealth.IK.Model.Application.NAPOTNICA,
                    Environment = config.EHealthProd ? NIJZ.eHealth.IK.Model.Environment.LIVE : NIJZ.eHealth.IK.Model.Environment.PREVIEW,
                    ApplicationVersion = 3,
                }],
                ApiKey = config.EHealthApiKey,
                WebServicesVersion = 3,
                WebServicesVersionSpecified = true
            };

            return SerializationHelper.Serialize(conf);
        }
    }
}
