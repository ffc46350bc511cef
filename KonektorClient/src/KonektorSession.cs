/*
 * Holds the client's session state as change-notifying properties, so bound UI or other listeners
 * learn when the PC name, login token, authorization, login state, processing flag or user
 * certificate changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace KonektorClient
{
    internal sealed class KonektorSession : INotifyPropertyChanged
    {
        private string pcName;
        public string PcName
        {
            get => pcName;
            set {
                // Each setter returns early on an equal value, so PropertyChanged fires only on a
                // real change.
                if (value == pcName) return;

                pcName = value;
                OnPropertyChanged();
            }
        }

        private string loginToken;
        public string LoginToken
        {
            get => loginToken;
            set {
                if (value == loginToken) return;

                loginToken = value;
                OnPropertyChanged();
            }
        }

        private bool authorized;
        public bool Authorized
        {
            get => authorized;
            set {
                if (value == authorized) return;

                authorized = value;
                OnPropertyChanged();
            }
        }

        private bool loggedIn;
        public bool LoggedIn
        {
            get => loggedIn;
            set {
                if (value == loggedIn) return;

                loggedIn = value;
                OnPropertyChanged();
            }
        }

        private bool processing;
        public bool Processing
        {
            get => processing;
            set
            {
                if (value == processing) return;

                processing = value;
                OnPropertyChanged();
            }
        }

        private X509Certificate2 userCertificate;
        public X509Certificate2 UserCertificate
        {
            get => userCertificate;
            set
            {
                // Certificates are compared by serial number rather than by reference, so
                // assigning another object with the same serial keeps the stored one and raises no
                // event.
                if (value.SerialNumber == userCertificate?.SerialNumber) return;

                userCertificate = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters call this without
        /// arguments.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
