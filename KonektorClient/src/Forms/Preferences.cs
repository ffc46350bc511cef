/*
 * Lets the user view and edit an IKonektorConfig through two-way Windows Forms data bindings, so
 * edits go straight into the config object passed in. The constructor creates the controls, loads
 * a list of display-name and serial-number pairs from Helpers.GetQualifiedCertificates, and then
 * binds each control to a config property. The refresh button rebuilds that list, hands it to the
 * combo box again and rereads the saved serial. Three boxes start read-only, and a double-click on
 * any of them makes it editable. The form shares the config instance with its caller and never
 * copies it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Rallaro.Common;

namespace KonektorClient.Forms
{
    public class Preferences : Form
    {
        /// <summary>
        /// Shared with the caller, so every bound edit changes the caller's object directly.
        /// </summary>
        private readonly IKonektorConfig config;
        /// <summary>
        /// Not readonly because each RefreshCertificates call swaps in a new list.
        /// </summary>
        ICollection<Certificate> certificates;
        IContainer components;
        /// <summary>
        /// Snapshot taken once; servers added to config later don't appear until a new form is
        /// built.
        /// </summary>
        readonly ICollection<IKonektorServer> servers;

        internal Preferences(IKonektorConfig config)
        {
            this.config = config;
            // Copied once into a list so the combo box binds to a fixed collection, not a lazy
            // sequence that could be re-enumerated.
            servers = config.Servers.ToList();

            // Creates every control field; InitiateBindings would hit null controls if it ran
            // first.
            InitializeComponent();

            // Must run before the bindings are set up, because the certificate combo box takes
            // this list as its data source.
            RefreshCertificates();
            InitiateBindings();
        }

        /// <summary>
        /// Call only once, after InitializeComponent; a second call would add a duplicate binding
        /// for the same property and throw.
        /// </summary>
        void InitiateBindings()
        {
            // Initial settings
            textBoxAuthSecret.DataBindings.Add("Text", config, nameof(this.config.AuthSecret));
            // Text bindings use the default OnValidation mode, so config is written when the box
            // validates, usually on losing focus, not on each keystroke.
            textBoxBpi.DataBindings.Add("Text", config, nameof(this.config.Bpi));
            textBoxApiKey.DataBindings.Add("Text", config, nameof(this.config.EHealthApiKey));

            comboBoxServer.DataSource = servers;
            comboBoxServer.DisplayMember = nameof(IKonektorServer.ServerName);
            comboBoxServer.ValueMember = nameof(IKonektorServer.ServerUri);
            // Binding SelectedValue links the config to ServerUri, so the stored value is a Uri,
            // not the display name.
            var binding = new Binding(nameof(comboBoxServer.SelectedValue), config, nameof(this.config.SelectedServer));
            comboBoxServer.DataBindings.Add(binding);

            // The combo box holds this list instance; because RefreshCertificates replaces the
            // field, the refresh handler must assign DataSource again.
            comboBoxCertificates.DataSource = certificates;
            comboBoxCertificates.DisplayMember = nameof(Certificate.Name);
            comboBoxCertificates.ValueMember = nameof(Certificate.SerialNumber);
            // Config stores the SerialNumber string, not the Certificate struct.
            comboBoxCertificates.DataBindings.Add(nameof(comboBoxCertificates.SelectedValue), config,
                nameof(this.config.EHealthCertificateSerial));

            // OnPropertyChanged writes to config as soon as Checked flips. Checking the Test radio
            // unchecks Prod, so config receives false right away.
            radioButtonOnLineProd.DataBindings.Add("Checked", config, nameof(this.config.OnLineProd), false,
                DataSourceUpdateMode.OnPropertyChanged);
            // Only the "prod" radio of each pair is bound; when the flag is false the partner is
            // checked by hand so the group doesn't start with nothing selected.
            if (!config.OnLineProd)
            {
                radioButtonOnLineTest.Checked = true;
            }

            radioButtonEHealthProd.DataBindings.Add("Checked", config, nameof(this.config.EHealthProd), false,
                DataSourceUpdateMode.OnPropertyChanged);
            if (!config.EHealthProd)
            {
                radioButtonEHealthTest.Checked = true;
            }

            radioButtonCertSourceKDP.DataBindings.Add("Checked", config, nameof(this.config.UseKdp), false,
                DataSourceUpdateMode.OnPropertyChanged);
            if (!config.UseKdp)
            {
                radioButtonCertSourceSystem.Checked = true;
            }

            radioButtonPinManagerTrue.DataBindings.Add("Checked", config, nameof(this.config.UsePinManager), false,
                DataSourceUpdateMode.OnPropertyChanged);
            if (!config.UsePinManager)
            {
                radioButtonPinManagerFalse.Checked = true;
            }
        }

        /// <summary>
        /// With no qualifying certificates this leaves an empty list and the combo box shows
        /// nothing.
        /// </summary>
        void RefreshCertificates()
        {
            var certificates = Rallaro.Common.Helpers.GetQualifiedCertificates();
            // Replaces the list rather than clearing it, so a data source still holding the old
            // list is never changed under it.
            this.certificates = new List<Certificate>(certificates.Count);

            foreach (X509Certificate2 cert in certificates)
            {
                // GetNameInfo returns the issuer's name when its second argument is true and the
                // subject's name when it is false.
                string subject = cert.GetNameInfo(X509NameType.SimpleName, true);
                string issuer = cert.GetNameInfo(X509NameType.SimpleName, false);

                // Shown as "issuer - subject"; only the serial number is stored in config.
                var item = new Certificate
                {
                    Name = issuer + " - " + subject, SerialNumber = cert.SerialNumber
                };

                // Add copies the struct into the list.
                this.certificates.Add(item);
            }
        }

        /// <summary>
        /// A value type, so each entry is copied into the list; editing an item taken from the list
        /// won't change it.
        /// </summary>
        struct Certificate
        {
            public string Name { get; set; }
            public string SerialNumber { get; set; }
        }

        /// <summary>
        /// Rebuilds the list and resets the data source, then rereads the bound serial so the saved
        /// certificate is selected again if it is still present.
        /// </summary>
        void RefreshCertificates(object sender, System.EventArgs e)
        {
            RefreshCertificates();
            comboBoxCertificates.DataSource = certificates;
            comboBoxCertificates.DataBindings[nameof(comboBoxCertificates.SelectedValue)]?.ReadValue();
        }

        /// <summary>
        /// Double-click unlocks the box and clears PasswordChar so the stored value shows in plain
        /// text.
        /// </summary>
        void EnableTextBox(object sender, System.EventArgs e)
        {
            // Wired only to textBoxAuthSecret; any other sender type would throw
            // InvalidCastException here.
            var textBox = (TextBox)sender;
            textBox.ReadOnly = false;
            textBox.PasswordChar = default;
        }

        /// <summary>
        /// Same as EnableTextBox for the masked boxes; a separate handler is needed because of the
        /// different cast.
        /// </summary>
        void EnableMaskedTextBox(object sender, System.EventArgs e)
        {
            // Wired to textBoxApiKey and textBoxBpi, which both start read-only with '*' as
            // PasswordChar.
            var textBox = (MaskedTextBox)sender;
            textBox.ReadOnly = false;
            textBox.PasswordChar = default;
        }

        /// <summary>
        /// components is disposed only when disposing is true, meaning Dispose() was called
        /// explicitly, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Text, size and placement come from the form's resources. SuspendLayout and ResumeLayout
        /// bracket the setup so layout runs once at the end. The certificate combo box is
        /// DropDownList, so only listed entries can be picked.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
 new System.ComponentModel.ComponentResourceManager(typeof(Forms.Preferences));
            this.panelSettings = new System.Windows.Forms.Panel();
            this.groupBoxApiKey = new System.Windows.Forms.GroupBox();
            this.textBoxApiKey = new System.Windows.Forms.MaskedTextBox();
            this.groupBoxPinManager = new System.Windows.Forms.GroupBox();
            this.radioButtonPinManagerFalse = new System.Windows.Forms.RadioButton();
            this.radioButtonPinManagerTrue = new System.Windows.Forms.RadioButton();
            this.groupBoxBpi = new System.Windows.Forms.GroupBox();
            this.textBoxBpi = new System.Windows.Forms.MaskedTextBox();
            this.groupBoxEHealthCertificateSource = new System.Windows.Forms.GroupBox();
            this.radioButtonCertSourceSystem = new System.Windows.Forms.RadioButton();
            this.radioButtonCertSourceKDP = new System.Windows.Forms.RadioButton();
            this.groupBoxEHealthSystem = new System.Windows.Forms.GroupBox();
            this.radioButtonEHealthTest = new System.Windows.Forms.RadioButton();
            this.radioButtonEHealthProd = new System.Windows.Forms.RadioButton();
            this.groupBoxEHealthCertficate = new System.Windows.Forms.GroupBox();
            this.buttonCertificateRefresh = new System.Windows.Forms.Button();
            this.comboBoxCertificates = new System.Windows.Forms.ComboBox();
            this.groupBoxOnLineSystem = new System.Windows.Forms.GroupBox();
            this.radioButtonOnLineTest = new System.Windows.Forms.RadioButton();
            this.radioButtonOnLineProd = new System.Windows.Forms.RadioButton();
            this.groupBoxServer = new System.Windows.Forms.GroupBox();
            this.comboBoxServer = new System.Windows.Forms.ComboBox();
            this.groupBoxTotp = new System.Windows.Forms.GroupBox();
            this.textBoxAuthSecret = new System.Windows.Forms.TextBox();
            this.panelSettings.SuspendLayout();
            this.groupBoxApiKey.SuspendLayout();
            this.groupBoxPinManager.SuspendLayout();
            this.groupBoxBpi.SuspendLayout();
            this.groupBoxEHealthCertificateSource.SuspendLayout();
            this.groupBoxEHealthSystem.SuspendLayout();
            this.groupBoxEHealthCertficate.SuspendLayout();
            this.groupBoxOnLineSystem.SuspendLayout();
            this.groupBoxServer.SuspendLayout();
            this.groupBoxTotp.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSettings
            // 
            resources.ApplyResources(this.panelSettings, "panelSettings");
            this.panelSettings.Controls.Add(this.groupBoxApiKey);
            this.panelSettings.Controls.Add(this.groupBoxPinManager);
            this.panelSettings.Controls.Add(this.groupBoxBpi);
            this.panelSettings.Controls.Add(this.groupBoxEHealthCertificateSource);
            this.panelSettings.Controls.Add(this.groupBoxEHealthSystem);
            this.panelSettings.Controls.Add(this.groupBoxEHealthCertficate);
            this.panelSettings.Controls.Add(this.groupBoxOnLineSystem);
            this.panelSettings.Controls.Add(this.groupBoxServer);
            this.panelSettings.Controls.Add(this.groupBoxTotp);
            this.panelSettings.Name = "panelSettings";
            // 
            // groupBoxApiKey
            // 
            resources.ApplyResources(this.groupBoxApiKey, "groupBoxApiKey");
            this.groupBoxApiKey.Controls.Add(this.textBoxApiKey);
            this.groupBoxApiKey.Name = "groupBoxApiKey";
            this.groupBoxApiKey.TabStop = false;
            // 
            // textBoxApiKey
            // 
            resources.ApplyResources(this.textBoxApiKey, "textBoxApiKey");
            this.textBoxApiKey.Name = "textBoxApiKey";
            this.textBoxApiKey.PasswordChar = '*';
            this.textBoxApiKey.ReadOnly = true;
            this.textBoxApiKey.DoubleClick += new System.EventHandler(this.EnableMaskedTextBox);
            // 
            // groupBoxPinManager
            // 
            resources.ApplyResources(this.groupBoxPinManager, "groupBoxPinManager");
            this.groupBoxPinManager.Controls.Add(this.radioButtonPinManagerFalse);
            this.groupBoxPinManager.Controls.Add(this.radioButtonPinManagerTrue);
            this.groupBoxPinManager.Name = "groupBoxPinManager";
            this.groupBoxPinManager.TabStop = false;
            // 
            // radioButtonPinManagerFalse
            // 
            resources.ApplyResources(this.radioButtonPinManagerFalse, "radioButtonPinManagerFalse");
            this.radioButtonPinManagerFalse.ForeColor = System.Drawing.Color.Maroon;
            this.radioButtonPinManagerFalse.Name = "radioButtonPinManagerFalse";
            this.radioButtonPinManagerFalse.TabStop = true;
            this.radioButtonPinManagerFalse.UseVisualStyleBackColor = true;
            // 
            // radioButtonPinManagerTrue
            // 
            resources.ApplyResources(this.radioButtonPinManagerTrue, "radioButtonPinManagerTrue");
            this.radioButtonPinManagerTrue.ForeColor = System.Drawing.Color.ForestGreen;
            this.radioButtonPinManagerTrue.Name = "radioButtonPinManagerTrue";
            this.radioButtonPinManagerTrue.TabStop = true;
            this.radioButtonPinManagerTrue.UseVisualStyleBackColor = true;
            // 
            // groupBoxBpi
            // 
            resources.ApplyResources(this.groupBoxBpi, "groupBoxBpi");
            this.groupBoxBpi.Controls.Add(this.textBoxBpi);
            this.groupBoxBpi.Name = "groupBoxBpi";
            this.groupBoxBpi.TabStop = false;
            // 
            // textBoxBpi
            // 
            resources.ApplyResources(this.textBoxBpi, "textBoxBpi");
            this.textBoxBpi.Name = "textBoxBpi";
            this.textBoxBpi.PasswordChar = '*';
            this.textBoxBpi.ReadOnly = true;
            this.textBoxBpi.DoubleClick += new System.EventHandler(this.EnableMaskedTextBox);
            // 
            // groupBoxEHealthCertificateSource
            // 
            resources.ApplyResources(this.groupBoxEHealthCertificateSource, "groupBoxEHealthCertificateSource");
            this.groupBoxEHealthCertificateSource.Controls.Add(this.radioButtonCertSourceSystem);
            this.groupBoxEHealthCertificateSource.Controls.Add(this.radioButtonCertSourceKDP);
            this.groupBoxEHealthCertificateSource.Name = "groupBoxEHealthCertificateSource";
            this.groupBoxEHealthCertificateSource.TabStop = false;
            // 
            // radioButtonCertSourceSystem
            // 
            resources.ApplyResources(this.radioButtonCertSourceSystem, "radioButtonCertSourceSystem");
            this.radioButtonCertSourceSystem.ForeColor = System.Drawing.Color.FromArgb(71, 84, 102);
            this.radioButtonCertSourceSystem.Name = "radioButtonCertSourceSystem";
            this.radioButtonCertSourceSystem.TabStop = true;
            this.radioButtonCertSourceSystem.UseVisualStyleBackColor = true;
            // 
            // radioButtonCertSourceKDP
            // 
            resources.ApplyResources(this.radioButtonCertSourceKDP, "radioButtonCertSourceKDP");
            this.radioButtonCertSourceKDP.ForeColor = System.Drawing.Color.FromArgb(71, 84, 102);
            this.radioButtonCertSourceKDP.Name = "radioButtonCertSourceKDP";
            this.radioButtonCertSourceKDP.TabStop = true;
            this.radioButtonCertSourceKDP.UseVisualStyleBackColor = true;
            // 
            // groupBoxEHealthSystem
            // 
            resources.ApplyResources(this.groupBoxEHealthSystem, "groupBoxEHealthSystem");
            this.groupBoxEHealthSystem.Controls.Add(this.radioButtonEHealthTest);
            this.groupBoxEHealthSystem.Controls.Add(this.radioButtonEHealthProd);
            this.groupBoxEHealthSystem.Name = "groupBoxEHealthSystem";
            this.groupBoxEHealthSystem.TabStop = false;
            // 
            // radioButtonEHealthTest
            // 
            resources.ApplyResources(this.radioButtonEHealthTest, "radioButtonEHealthTest");
            this.radioButtonEHealthTest.ForeColor = System.Drawing.Color.ForestGreen;
            this.radioButtonEHealthTest.Name = "radioButtonEHealthTest";
            this.radioButtonEHealthTest.TabStop = true;
            this.radioButtonEHealthTest.UseVisualStyleBackColor = true;
            // 
            // radioButtonEHealthProd
            // 
            resources.ApplyResources(this.radioButtonEHealthProd, "radioButtonEHealthProd");
            this.radioButtonEHealthProd.ForeColor = System.Drawing.Color.Maroon;
            this.radioButtonEHealthProd.Name = "radioButtonEHealthProd";
            this.radioButtonEHealthProd.TabStop = true;
            this.radioButtonEHealthProd.UseVisualStyleBackColor = true;
            // 
            // groupBoxEHealthCertficate
            // 
            resources.ApplyResources(this.groupBoxEHealthCertficate, "groupBoxEHealthCertficate");
            this.groupBoxEHealthCertficate.Controls.Add(this.buttonCertificateRefresh);
            this.groupBoxEHealthCertficate.Controls.Add(this.comboBoxCertificates);
            this.groupBoxEHealthCertficate.Name = "groupBoxEHealthCertficate";
            this.groupBoxEHealthCertficate.TabStop = false;
            // 
            // buttonCertificateRefresh
            // 
            resources.ApplyResources(this.buttonCertificateRefresh, "buttonCertificateRefresh");
            this.buttonCertificateRefresh.Name = "buttonCertificateRefresh";
            this.buttonCertificateRefresh.UseVisualStyleBackColor = true;
            this.buttonCertificateRefresh.Click += new System.EventHandler(this.RefreshCertificates);
            // 
            // comboBoxCertificates
            // 
            this.comboBoxCertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCertificates.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxCertificates, "comboBoxCertificates");
            this.comboBoxCertificates.Name = "comboBoxCertificates";
            // 
            // groupBoxOnLineSystem
            // 
            resources.ApplyResources(this.groupBoxOnLineSystem, "groupBoxOnLineSystem");
            this.groupBoxOnLineSystem.Controls.Add(this.radioButtonOnLineTest);
            this.groupBoxOnLineSystem.Controls.Add(this.radioButtonOnLineProd);
            this.groupBoxOnLineSystem.Name = "groupBoxOnLineSystem";
            this.groupBoxOnLineSystem.TabStop = false;
            // 
            // radioButtonOnLineTest
            // 
            resources.ApplyResources(this.radioButtonOnLineTest, "radioButtonOnLineTest");
            this.radioButtonOnLineTest.ForeColor = System.Drawing.Color.ForestGreen;
            this.radioButtonOnLineTest.Name = "radioButtonOnLineTest";
            this.radioButtonOnLineTest.TabStop = true;
            this.radioButtonOnLineTest.UseVisualStyleBackColor = true;
            // 
            // radioButtonOnLineProd
            // 
            resources.ApplyResources(this.radioButtonOnLineProd, "radioButtonOnLineProd");
            this.radioButtonOnLineProd.ForeColor = System.Drawing.Color.Maroon;
            this.radioButtonOnLineProd.Name = "radioButtonOnLineProd";
            this.radioButtonOnLineProd.TabStop = true;
            this.radioButtonOnLineProd.UseVisualStyleBackColor = true;
            // 
            // groupBoxServer
            // 
            resources.ApplyResources(this.groupBoxServer, "groupBoxServer");
            this.groupBoxServer.Controls.Add(this.comboBoxServer);
            this.groupBoxServer.Name = "groupBoxServer";
            this.groupBoxServer.TabStop = false;
            // 
            // comboBoxServer
            // 
            resources.ApplyResources(this.comboBoxServer, "comboBoxServer");
            this.comboBoxServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServer.FormattingEnabled = true;
            this.comboBoxServer.Name = "comboBoxServer";
            // 
            // groupBoxTotp
            // 
            resources.ApplyResources(this.groupBoxTotp, "groupBoxTotp");
            this.groupBoxTotp.Controls.Add(this.textBoxAuthSecret);
            this.groupBoxTotp.Name = "groupBoxTotp";
            this.groupBoxTotp.TabStop = false;
            // 
            // textBoxAuthSecret
            // 
            resources.ApplyResources(this.textBoxAuthSecret, "textBoxAuthSecret");
            this.textBoxAuthSecret.Name = "textBoxAuthSecret";
            this.textBoxAuthSecret.ReadOnly = true;
            this.textBoxAuthSecret.DoubleClick += new System.EventHandler(this.EnableTextBox);
            // 
            // Preferences
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(235, 237, 240);
            this.Controls.Add(this.panelSettings);
            this.ForeColor = System.Drawing.Color.FromArgb(71, 84, 102);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Preferences";
            this.panelSettings.ResumeLayout(false);
            this.groupBoxApiKey.ResumeLayout(false);
            this.groupBoxApiKey.PerformLayout();
            this.groupBoxPinManager.ResumeLayout(false);
            this.groupBoxBpi.ResumeLayout(false);
            this.groupBoxBpi.PerformLayout();
            this.groupBoxEHealthCertificateSource.ResumeLayout(false);
            this.groupBoxEHealthSystem.ResumeLayout(false);
            this.groupBoxEHealthCertficate.ResumeLayout(false);
            this.groupBoxOnLineSystem.ResumeLayout(false);
            this.groupBoxServer.ResumeLayout(false);
            this.groupBoxTotp.ResumeLayout(false);
            this.groupBoxTotp.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Assigned only in InitializeComponent and null until it has run.
        /// </summary>
        Button buttonCertificateRefresh;
        ComboBox comboBoxCertificates;
        ComboBox comboBoxServer;
        GroupBox groupBoxApiKey;
        GroupBox groupBoxBpi;
        GroupBox groupBoxEHealthCertficate;
        GroupBox groupBoxEHealthCertificateSource;
        GroupBox groupBoxEHealthSystem;
        GroupBox groupBoxOnLineSystem;
        GroupBox groupBoxServer;
        GroupBox groupBoxTotp;
        Panel panelSettings;
        RadioButton radioButtonCertSourceKDP;
        RadioButton radioButtonCertSourceSystem;
        RadioButton radioButtonEHealthProd;
        RadioButton radioButtonEHealthTest;
        RadioButton radioButtonOnLineProd;
        RadioButton radioButtonOnLineTest;
        MaskedTextBox textBoxApiKey;
        TextBox textBoxAuthSecret;
        MaskedTextBox textBoxBpi;
        GroupBox groupBoxPinManager;
        RadioButton radioButtonPinManagerFalse;
        RadioButton radioButtonPinManagerTrue;
    }
}
