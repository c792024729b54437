/*
 * Shows a settings dialog for the MPDisplay plugin and reads its install paths from the registry.
 * It tries the MPDisplay key under SOFTWARE first and falls back to the Wow6432Node key. The
 * constructor fills control captions from a language XML file and loads the Plugin section of
 * MPDisplay.xml into the controls. It then lists channel groups by calling TvBusinessLayer.dll
 * through reflection. Settings must load before the groups are listed, because the group to select
 * comes from the loaded EPGGroupId. OK rewrites the whole Plugin section from the controls, while
 * Cancel only closes.
 */
using System;
using System.IO;
using System.Collections;
using MPDisplay.Utils;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;

namespace MPPlugin
{
    /// <summary>
    /// Summary description for MPD_Setup.
    /// </summary>
    public class MPD_Setup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Members

        private Button btn_Main_OK;
        private Button btn_Main_Cancel;
        private GroupBox groupBox_Connection;
        private Label label_Connection_Port;
        private TextBox txtbx_PS_IPAddress;
        private Label label_Connection_IP;
        private GroupBox groupBox_MPDisplay;
        private CheckBox chkbx_Launch;
        /// <summary>
        /// Its range of 0 to 65535 is set in InitializeComponent. That range is what lets
        /// LoadPluginSettings assign stored port values above 100 without an exception.
        /// </summary>
        private NumericUpDown numbx_PS_PortNumber;
        private Button btn_MPDConfig;
        private Label lbl_Server;
        private Button btn_Server;
        /// <summary>
        /// Items hold group names, not ids. GetChannelGroupId turns a name into an id both when an
        /// item is preselected and when the selection is saved.
        /// </summary>
        private ComboBox cmbx_EPG_Groups;
        private GroupBox groupBox_EPG;
        private CheckBox chkbx_EPG_Enable;
        private NumericUpDown numbx_EPG_Update;
        private NumericUpDown numbx_EPG_Days;
        private Label label_EPG_Days;
        private Label label_EPG_Update;
        private Label label_EPG_Groups;
        private GroupBox grpbx_EQ;
        private NumericUpDown numbx_EQ_Speed;
        private Label label_EQ_Speed;
        private CheckBox chkbx_EQ_Enable;

        #endregion

        /// <summary>
        /// Directory that holds MPDisplay.xml and the Language folder. Callers append file names
        /// directly, so the value is expected to end with a backslash.
        /// </summary>
        private string MPDisplayDataPath
        {
            get
            {
                // Registry.GetValue returns null only when the key itself is absent. If the key
                // exists but the value does not, it returns the given default. So the Wow6432Node
                // key is tried only when the first key is missing.
                string _result = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\MPDisplay", "ProgramDataPath", @"C:\ProgramData\MPDisplay++\");
                if (_result == null)
                    _result = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\MPDisplay", "ProgramDataPath", @"C:\ProgramData\MPDisplay++\");

                return _result;
            }
        }

        /// <summary>
        /// Follows the same two-key lookup as MPDisplayDataPath. If the value is missing, the
        /// default is a folder, so File.Exists in LoadPluginSettings returns false and the
        /// MPDisplay box stays disabled.
        /// </summary>
        private string MPDisplayGUIPath
        {
            get
            {
                string _result = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\MPDisplay", "MPDisplayExePath", @"C:\ProgramData\MPDisplay++\");
                if (_result == null)
                    _result = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\MPDisplay", "MPDisplayExePath", @"C:\ProgramData\MPDisplay++\");

                return _result;
            }
        }

        /// <summary>
        /// The registry is read again on every access, so btn_MPDConfig_Click queries it up to
        /// three times for a single click.
        /// </summary>
        private string MPDisplayGUIConfigPath
        {
            get
            {
                string _result = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\MPDisplay", "MPDisplayConfigExePath", @"C:\ProgramData\MPDisplay++\");
                if (_result == null)
                    _result = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\MPDisplay", "MPDisplayConfigExePath", @"C:\ProgramData\MPDisplay++\");

                return _result;
            }
        }

        /// <summary>
        /// Combines the data path with the file name, so the value depends on the data path ending
        /// with a backslash.
        /// </summary>
        private string MPDisplayConfigFile
        {
            get { return MPDisplayDataPath + @"MPDisplay.xml"; }
        }

        private string MPDisplayLanguageFile
        {
            get
            {
                // Uses the same two-key lookup, with a file name stem as the default instead of a
                // path.
                string _language = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\MPDisplay", "LanguageFile", "Language_en");
                if (_language == null)
                    _language = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\MPDisplay", "LanguageFile", "Language_en");

                // Builds, for example, "<data path>Language\Language_en.xml" from the registry's
                // LanguageFile value, or from "Language_en" when that value is absent.
                return MPDisplayDataPath + @"Language\" + _language + ".xml";
            }
        }

        /// <summary>
        /// Channel group id read from the settings file. It is 1 until LoadPluginSettings runs.
        /// </summary>
        private int EPGGroupId = 1;

        /// <summary>
        /// InitializeComponent must run first, because every later step writes to controls it
        /// creates.
        /// </summary>
        public MPD_Setup()
        {
            // The server button and label are created visible here, and the constructor's else
            // branch hides them again.
            InitializeComponent();

            // When the data path is missing, neither the language file nor the settings file can
            // be found, so loading is skipped and the dialog closes as soon as it is shown. Closing
            // here, before the window exists, would dispose the form its caller is about to show.
            if (String.IsNullOrEmpty(MPDisplayDataPath))
            {
                // On this branch the path is null or empty, so the quoted path in the message
                // shows up empty.
                MessageBox.Show("Could Not Locate MPDisplay Data Path '" + MPDisplayDataPath + "'" + Environment.NewLine + "If Problem Persists Please Reinstall MPDisplay++","Install Error", MessageBoxButtons.OK);
                this.Load += delegate { this.Close(); };
            }
            else
            {
                // Language strings load before settings; the two steps write to different control
                // properties, Text versus values and Checked.
                LoadLanguage();
                // This must run before GetChannelGroups, which compares each group's id with the
                // EPGGroupId set here.
                LoadPluginSettings();
                GetChannelGroups();

                // The server controls stay hidden unless a service with this name is installed.
                this.btn_Server.Visible = false;
                this.lbl_Server.Visible = false;

                if (ServiceHelper.CheckIfServiceExists("MPDisplayServer"))
                {
                    ServiceHelper.IsServiceRunning("MPDisplayServer");
                    this.btn_Server.Visible = true;
                    this.lbl_Server.Visible = true;
                    // The label shows whatever status text ServiceHelper returns, replacing the
                    // designer's "Stopped".
                    this.lbl_Server.Text = ServiceHelper.GetServiceStatus("MPDisplayServer");
                }
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose; base.Dispose then
        /// releases the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds and lays out every control and wires the click and CheckedChanged handlers.
        /// LoadLanguage later replaces most of the Text values set here, including the three EPG
        /// labels.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MPD_Setup));
            this.btn_Main_OK = new System.Windows.Forms.Button();
            this.btn_Main_Cancel = new System.Windows.Forms.Button();
            this.groupBox_MPDisplay = new System.Windows.Forms.GroupBox();
            this.btn_MPDConfig = new System.Windows.Forms.Button();
            this.chkbx_Launch = new System.Windows.Forms.CheckBox();
            this.groupBox_Connection = new System.Windows.Forms.GroupBox();
            this.numbx_PS_PortNumber = new System.Windows.Forms.NumericUpDown();
            this.label_Connection_Port = new System.Windows.Forms.Label();
            this.txtbx_PS_IPAddress = new System.Windows.Forms.TextBox();
            this.label_Connection_IP = new System.Windows.Forms.Label();
            this.lbl_Server = new System.Windows.Forms.Label();
            this.btn_Server = new System.Windows.Forms.Button();
            this.cmbx_EPG_Groups = new System.Windows.Forms.ComboBox();
            this.groupBox_EPG = new System.Windows.Forms.GroupBox();
            this.numbx_EPG_Update = new System.Windows.Forms.NumericUpDown();
            this.numbx_EPG_Days = new System.Windows.Forms.NumericUpDown();
            this.label_EPG_Days = new System.Windows.Forms.Label();
            this.label_EPG_Update = new System.Windows.Forms.Label();
            this.label_EPG_Groups = new System.Windows.Forms.Label();
            this.chkbx_EPG_Enable = new System.Windows.Forms.CheckBox();
            this.grpbx_EQ = new System.Windows.Forms.GroupBox();
            this.chkbx_EQ_Enable = new System.Windows.Forms.CheckBox();
            this.numbx_EQ_Speed = new System.Windows.Forms.NumericUpDown();
            this.label_EQ_Speed = new System.Windows.Forms.Label();
            this.groupBox_MPDisplay.SuspendLayout();
            this.groupBox_Connection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numbx_PS_PortNumber)).BeginInit();
            this.groupBox_EPG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numbx_EPG_Update)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numbx_EPG_Days)).BeginInit();
            this.grpbx_EQ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numbx_EQ_Speed)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Main_OK
            // 
            this.btn_Main_OK.Location = new System.Drawing.Point(219, 263);
            this.btn_Main_OK.Name = "btn_Main_OK";
            this.btn_Main_OK.Size = new System.Drawing.Size(74, 35);
            this.btn_Main_OK.TabIndex = 4;
            this.btn_Main_OK.Text = "Ok";
            this.btn_Main_OK.UseVisualStyleBackColor = true;
            this.btn_Main_OK.Click += new System.EventHandler(this.btn_Main_OK_Click);
            // 
            // btn_Main_Cancel
            // 
            this.btn_Main_Cancel.Location = new System.Drawing.Point(299, 262);
            this.btn_Main_Cancel.Name = "btn_Main_Cancel";
            this.btn_Main_Cancel.Size = new System.Drawing.Size(74, 35);
            this.btn_Main_Cancel.TabIndex = 18;
            this.btn_Main_Cancel.Text = "Cancel";
            this.btn_Main_Cancel.UseVisualStyleBackColor = true;
            this.btn_Main_Cancel.Click += new System.EventHandler(this.btn_Main_Cancel_Click);
            // 
            // groupBox_MPDisplay
            // 
            this.groupBox_MPDisplay.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_MPDisplay.Controls.Add(this.btn_MPDConfig);
            this.groupBox_MPDisplay.Controls.Add(this.chkbx_Launch);
            this.groupBox_MPDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_MPDisplay.Location = new System.Drawing.Point(172, 12);
            this.groupBox_MPDisplay.Name = "groupBox_MPDisplay";
            this.groupBox_MPDisplay.Size = new System.Drawing.Size(201, 99);
            this.groupBox_MPDisplay.TabIndex = 36;
            this.groupBox_MPDisplay.TabStop = false;
            this.groupBox_MPDisplay.Text = "MPDisplay";
            // 
            // btn_MPDConfig
            // 
            this.btn_MPDConfig.Location = new System.Drawing.Point(4, 22);
            this.btn_MPDConfig.Name = "btn_MPDConfig";
            this.btn_MPDConfig.Size = new System.Drawing.Size(191, 35);
            this.btn_MPDConfig.TabIndex = 7;
            this.btn_MPDConfig.Text = "MPDisplay Config";
            this.btn_MPDConfig.UseVisualStyleBackColor = true;
            this.btn_MPDConfig.Click += new System.EventHandler(this.btn_MPDConfig_Click);
            // 
            // chkbx_Launch
            // 
            this.chkbx_Launch.AutoSize = true;
            this.chkbx_Launch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbx_Launch.Location = new System.Drawing.Point(5, 63);
            this.chkbx_Launch.Name = "chkbx_Launch";
            this.chkbx_Launch.Size = new System.Drawing.Size(135, 17);
            this.chkbx_Launch.TabIndex = 4;
            this.chkbx_Launch.Text = "Launch On MP Startup";
            this.chkbx_Launch.UseVisualStyleBackColor = true;
            // 
            // groupBox_Connection
            // 
            this.groupBox_Connection.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Connection.Controls.Add(this.numbx_PS_PortNumber);
            this.groupBox_Connection.Controls.Add(this.label_Connection_Port);
            this.groupBox_Connection.Controls.Add(this.txtbx_PS_IPAddress);
            this.groupBox_Connection.Controls.Add(this.label_Connection_IP);
            this.groupBox_Connection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Connection.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Connection.Name = "groupBox_Connection";
            this.groupBox_Connection.Size = new System.Drawing.Size(142, 111);
            this.groupBox_Connection.TabIndex = 35;
            this.groupBox_Connection.TabStop = false;
            this.groupBox_Connection.Text = "Connection";
            // 
            // numbx_PS_PortNumber
            // 
            this.numbx_PS_PortNumber.Location = new System.Drawing.Point(7, 75);
            this.numbx_PS_PortNumber.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numbx_PS_PortNumber.Name = "numbx_PS_PortNumber";
            this.numbx_PS_PortNumber.Size = new System.Drawing.Size(129, 20);
            this.numbx_PS_PortNumber.TabIndex = 4;
            // 
            // label_Connection_Port
            // 
            this.label_Connection_Port.AutoSize = true;
            this.label_Connection_Port.Location = new System.Drawing.Point(4, 62);
            this.label_Connection_Port.Name = "label_Connection_Port";
            this.label_Connection_Port.Size = new System.Drawing.Size(66, 13);
            this.label_Connection_Port.TabIndex = 3;
            this.label_Connection_Port.Text = "Port Number";
            // 
            // txtbx_PS_IPAddress
            // 
            this.txtbx_PS_IPAddress.Location = new System.Drawing.Point(6, 38);
            this.txtbx_PS_IPAddress.Name = "txtbx_PS_IPAddress";
            this.txtbx_PS_IPAddress.Size = new System.Drawing.Size(130, 20);
            this.txtbx_PS_IPAddress.TabIndex = 0;
            // 
            // label_Connection_IP
            // 
            this.label_Connection_IP.AutoSize = true;
            this.label_Connection_IP.Location = new System.Drawing.Point(4, 25);
            this.label_Connection_IP.Name = "label_Connection_IP";
            this.label_Connection_IP.Size = new System.Drawing.Size(58, 13);
            this.label_Connection_IP.TabIndex = 1;
            this.label_Connection_IP.Text = "IP Address";
            // 
            // lbl_Server
            // 
            this.lbl_Server.Location = new System.Drawing.Point(121, 275);
            this.lbl_Server.Name = "lbl_Server";
            this.lbl_Server.Size = new System.Drawing.Size(79, 14);
            this.lbl_Server.TabIndex = 56;
            this.lbl_Server.Text = "Stopped";
            this.lbl_Server.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Server
            // 
            this.btn_Server.Location = new System.Drawing.Point(12, 265);
            this.btn_Server.Name = "btn_Server";
            this.btn_Server.Size = new System.Drawing.Size(109, 33);
            this.btn_Server.TabIndex = 55;
            this.btn_Server.Text = "Server";
            this.btn_Server.UseVisualStyleBackColor = true;
            this.btn_Server.Click += new System.EventHandler(this.btn_Server_Click);
            // 
            // cmbx_EPG_Groups
            // 
            this.cmbx_EPG_Groups.FormattingEnabled = true;
            this.cmbx_EPG_Groups.Location = new System.Drawing.Point(6, 106);
            this.cmbx_EPG_Groups.Name = "cmbx_EPG_Groups";
            this.cmbx_EPG_Groups.Size = new System.Drawing.Size(189, 21);
            this.cmbx_EPG_Groups.TabIndex = 57;
            // 
            // groupBox_EPG
            // 
            this.groupBox_EPG.Controls.Add(this.numbx_EPG_Update);
            this.groupBox_EPG.Controls.Add(this.cmbx_EPG_Groups);
            this.groupBox_EPG.Controls.Add(this.numbx_EPG_Days);
            this.groupBox_EPG.Controls.Add(this.label_EPG_Days);
            this.groupBox_EPG.Controls.Add(this.label_EPG_Update);
            this.groupBox_EPG.Controls.Add(this.label_EPG_Groups);
            this.groupBox_EPG.Controls.Add(this.chkbx_EPG_Enable);
            this.groupBox_EPG.Location = new System.Drawing.Point(172, 117);
            this.groupBox_EPG.Name = "groupBox_EPG";
            this.groupBox_EPG.Size = new System.Drawing.Size(201, 140);
            this.groupBox_EPG.TabIndex = 8;
            this.groupBox_EPG.TabStop = false;
            this.groupBox_EPG.Text = "EPG";
            // 
            // numbx_EPG_Update
            // 
            this.numbx_EPG_Update.Location = new System.Drawing.Point(106, 63);
            this.numbx_EPG_Update.Name = "numbx_EPG_Update";
            this.numbx_EPG_Update.Size = new System.Drawing.Size(89, 20);
            this.numbx_EPG_Update.TabIndex = 60;
            // 
            // numbx_EPG_Days
            // 
            this.numbx_EPG_Days.Location = new System.Drawing.Point(6, 63);
            this.numbx_EPG_Days.Name = "numbx_EPG_Days";
            this.numbx_EPG_Days.Size = new System.Drawing.Size(89, 20);
            this.numbx_EPG_Days.TabIndex = 61;
            // 
            // label_EPG_Days
            // 
            this.label_EPG_Days.AutoSize = true;
            this.label_EPG_Days.Location = new System.Drawing.Point(3, 49);
            this.label_EPG_Days.Name = "label_EPG_Days";
            this.label_EPG_Days.Size = new System.Drawing.Size(78, 13);
            this.label_EPG_Days.TabIndex = 63;
            this.label_EPG_Days.Text = "Channel Group";
            // 
            // label_EPG_Update
            // 
            this.label_EPG_Update.AutoSize = true;
            this.label_EPG_Update.Location = new System.Drawing.Point(103, 49);
            this.label_EPG_Update.Name = "label_EPG_Update";
            this.label_EPG_Update.Size = new System.Drawing.Size(78, 13);
            this.label_EPG_Update.TabIndex = 62;
            this.label_EPG_Update.Text = "Channel Group";
            // 
            // label_EPG_Groups
            // 
            this.label_EPG_Groups.AutoSize = true;
            this.label_EPG_Groups.Location = new System.Drawing.Point(3, 92);
            this.label_EPG_Groups.Name = "label_EPG_Groups";
            this.label_EPG_Groups.Size = new System.Drawing.Size(78, 13);
            this.label_EPG_Groups.TabIndex = 59;
            this.label_EPG_Groups.Text = "Channel Group";
            // 
            // chkbx_EPG_Enable
            // 
            this.chkbx_EPG_Enable.AutoSize = true;
            this.chkbx_EPG_Enable.Location = new System.Drawing.Point(6, 22);
            this.chkbx_EPG_Enable.Name = "chkbx_EPG_Enable";
            this.chkbx_EPG_Enable.Size = new System.Drawing.Size(124, 17);
            this.chkbx_EPG_Enable.TabIndex = 58;
            this.chkbx_EPG_Enable.Text = "Enable EPG Support";
            this.chkbx_EPG_Enable.UseVisualStyleBackColor = true;
            this.chkbx_EPG_Enable.CheckedChanged += new System.EventHandler(this.chkbx_EPG_Enable_CheckedChanged);
            // 
            // grpbx_EQ
            // 
            this.grpbx_EQ.Controls.Add(this.numbx_EQ_Speed);
            this.grpbx_EQ.Controls.Add(this.label_EQ_Speed);
            this.grpbx_EQ.Controls.Add(this.chkbx_EQ_Enable);
            this.grpbx_EQ.Location = new System.Drawing.Point(12, 129);
            this.grpbx_EQ.Name = "grpbx_EQ";
            this.grpbx_EQ.Size = new System.Drawing.Size(142, 88);
            this.grpbx_EQ.TabIndex = 57;
            this.grpbx_EQ.TabStop = false;
            this.grpbx_EQ.Text = "Equalizer";
            // 
            // chkbx_EQ_Enable
            // 
            this.chkbx_EQ_Enable.AutoSize = true;
            this.chkbx_EQ_Enable.Location = new System.Drawing.Point(6, 23);
            this.chkbx_EQ_Enable.Name = "chkbx_EQ_Enable";
            this.chkbx_EQ_Enable.Size = new System.Drawing.Size(103, 17);
            this.chkbx_EQ_Enable.TabIndex = 0;
            this.chkbx_EQ_Enable.Text = "Enable EQ Data";
            this.chkbx_EQ_Enable.UseVisualStyleBackColor = true;
            this.chkbx_EQ_Enable.CheckedChanged += new System.EventHandler(this.chkbx_EQ_Enable_CheckedChanged);
            // 
            // numbx_EQ_Speed
            // 
            this.numbx_EQ_Speed.Location = new System.Drawing.Point(7, 62);
            this.numbx_EQ_Speed.Name = "numbx_EQ_Speed";
            this.numbx_EQ_Speed.Size = new System.Drawing.Size(113, 20);
            this.numbx_EQ_Speed.TabIndex = 63;
            // 
            // label_EQ_Speed
            // 
            this.label_EQ_Speed.AutoSize = true;
            this.label_EQ_Speed.Location = new System.Drawing.Point(4, 48);
            this.label_EQ_Speed.Name = "label_EQ_Speed";
            this.label_EQ_Speed.Size = new System.Drawing.Size(116, 13);
            this.label_EQ_Speed.TabIndex = 64;
            this.label_EQ_Speed.Text = "EQ Update Speed (ms)";
            // 
            // MPD_Setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(380, 305);
            this.Controls.Add(this.grpbx_EQ);
            this.Controls.Add(this.groupBox_EPG);
            this.Controls.Add(this.lbl_Server);
            this.Controls.Add(this.btn_Server);
            this.Controls.Add(this.groupBox_MPDisplay);
            this.Controls.Add(this.btn_Main_OK);
            this.Controls.Add(this.groupBox_Connection);
            this.Controls.Add(this.btn_Main_Cancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MPD_Setup";
            this.Text = "MPDisplay++ Setup";
            this.groupBox_MPDisplay.ResumeLayout(false);
            this.groupBox_MPDisplay.PerformLayout();
            this.groupBox_Connection.ResumeLayout(false);
            this.groupBox_Connection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numbx_PS_PortNumber)).EndInit();
            this.groupBox_EPG.ResumeLayout(false);
            this.groupBox_EPG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numbx_EPG_Update)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numbx_EPG_Days)).EndInit();
            this.grpbx_EQ.ResumeLayout(false);
            this.grpbx_EQ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numbx_EQ_Speed)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Fills the group list with the distinct group names of the channels in group 1, loading
        /// the TV business layer by reflection. Any failure leaves the list as far as it got, and
        /// the finally block still selects an entry or shows a placeholder.
        /// </summary>
        private void GetChannelGroups()
        {
            try
            {
                // The DLL path is built from MediaPortal's base folder, and the method is called
                // with the single argument 1.
                IList _channelMapping = MPD_DynaInvoke.InvokeObjectMethod<IList>(MediaPortal.Configuration.Config.GetFolder(MediaPortal.Configuration.Config.Dir.Base) + "\\TvBusinessLayer.dll", "TvBusinessLayer", "GetTVGuideChannelsForGroup", new object[] { 1 }, null);
                if (_channelMapping != null)
                {
                    foreach (object _object in _channelMapping)
                    {
                        // Each channel's GroupNames is read by reflection with null as the
                        // fallback, so a channel whose property can't be read adds nothing.
                        IList<String> _strGroupNames = MPD_DynaInvoke.GetPropertyValue<IList<String>>(_object, "GroupNames", null);
                        if (_strGroupNames != null)
                        {
                            foreach (string _strGroupName in _strGroupNames)
                            {
                                // A group name can occur on many channels, so each name is added
                                // only once.
                                if(!cmbx_EPG_Groups.Items.Contains(_strGroupName))
                                    cmbx_EPG_Groups.Items.Add(_strGroupName);
                            }
                        }
                    }
                }
            }
            catch { }
            finally
            {
                // With no items there is nothing to select, so the placeholder is written straight
                // into the combo box text.
                if (this.cmbx_EPG_Groups.Items.Count == 0)
                    this.cmbx_EPG_Groups.Text = "No Groups Found...";
                else
                {
                    // Selects the first name whose looked-up id equals EPGGroupId. If none
                    // matches, nothing is selected.
                    foreach (object _object in cmbx_EPG_Groups.Items)
                    {
                        // Each item costs one reflection lookup. For example, with items A (id 3)
                        // and B (id 1) and EPGGroupId 1, A is checked first, then B is selected
                        // and the loop stops.
                        if (GetChannelGroupId(_object.ToString()) == EPGGroupId)
                        {
                            this.cmbx_EPG_Groups.SelectedItem = _object;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a group by name and returns its IdGroup, or -1 when the property cannot be
        /// read.
        /// </summary>
        private int GetChannelGroupId(string name)
        {
            // Loads the group object through reflection by name. Its IdGroup property is then read
            // on the next line.
            object _groupObj = MPD_DynaInvoke.InvokeObjectMethod<object>(MediaPortal.Configuration.Config.GetFolder(MediaPortal.Configuration.Config.Dir.Base) + "\\TvBusinessLayer.dll", "TvBusinessLayer", "GetGroupByName", new object[] { name }, null);
            // When the id can't be read, -1 is returned, and SavePluginSettings would write that
            // -1 as ChannelGroup for the selected name.
            return MPD_DynaInvoke.GetPropertyValue<int>(_groupObj, "IdGroup", -1);            
        }

        #region Functions

        /// <summary>
        /// Runs once, from the constructor. Each key falls back to its default when absent, for
        /// example port 44444, three guide days and an EQ speed of 80.
        /// </summary>
        private void LoadPluginSettings()
        {
            // The MPDisplay box is enabled only when the display executable exists on disk.
            groupBox_MPDisplay.Enabled = false;

            if (File.Exists(MPDisplayGUIPath))
            {
                groupBox_MPDisplay.Enabled = true;
            }

         // The MPD_Xml instance is disposed when the block ends, after all values have been read.
         using(MPD_Xml _xml = new MPD_Xml(MPDisplayConfigFile))
         {
             txtbx_PS_IPAddress.Text = _xml.GetValueAsString("Plugin", "IPAddress", "127.0.0.1");
             // NumericUpDown throws when Value is outside Minimum..Maximum. The port box accepts 0
             // to 65535. The EPG and EQ boxes keep the default range of 0 to 100, so stored values
             // must fit in that range.
             numbx_PS_PortNumber.Value = _xml.GetValueAsInt("Plugin", "Port", 44444);
             chkbx_Launch.Checked = _xml.GetValueAsBool("Plugin", "AutoLaunch", true);
             chkbx_EPG_Enable.Checked = _xml.GetValueAsBool("Plugin", "EnableEpgSupport", false);
             numbx_EPG_Days.Value = _xml.GetValueAsInt("Plugin", "GuideDaysToDisplay", 3);
             numbx_EPG_Update.Value = _xml.GetValueAsInt("Plugin", "GuideUpdatePeriod", 2);
             // Only stored here; GetChannelGroups uses it to preselect a group, and
             // SavePluginSettings writes it back when nothing is selected.
             EPGGroupId = _xml.GetValueAsInt("Plugin", "ChannelGroup", 1);
             chkbx_EQ_Enable.Checked = _xml.GetValueAsBool("Plugin", "EnableEQ", false);
             numbx_EQ_Speed.Value = _xml.GetValueAsInt("Plugin", "EQUpdateSpeed", 80);

             // Setting Checked to its current value raises no CheckedChanged event. Calling the
             // handlers directly keeps the dependent controls' Enabled state in step with the
             // loaded values.
             chkbx_EQ_Enable_CheckedChanged(this, null);
             chkbx_EPG_Enable_CheckedChanged(this, null);
         }
        }

        /// <summary>
        /// Called only from the OK handler. It writes every control's current value, including
        /// values in boxes that are disabled.
        /// </summary>
        private void SavePluginSettings()
        {
            // The section is removed first so that only the keys written below remain under
            // Plugin.
            using (MPD_Xml _xml = new MPD_Xml(MPDisplayConfigFile))
            {
                _xml.RemoveSection("Plugin");
                _xml.SetValue("Plugin", "IPAddress", txtbx_PS_IPAddress.Text);
                // The NumericUpDown value is passed to SetValue as a decimal, the same as the
                // other numeric boxes.
                _xml.SetValue("Plugin", "Port", numbx_PS_PortNumber.Value);
                _xml.SetValue("Plugin", "AutoLaunch", chkbx_Launch.Checked);
                _xml.SetValue("Plugin", "EnableEpgSupport", chkbx_EPG_Enable.Checked);
                _xml.SetValue("Plugin", "GuideDaysToDisplay", numbx_EPG_Days.Value);
                _xml.SetValue("Plugin", "GuideUpdatePeriod", numbx_EPG_Update.Value);
                // With no selection, the ChannelGroup value that was loaded is kept.
                _xml.SetValue("Plugin", "ChannelGroup", cmbx_EPG_Groups.SelectedItem != null ? GetChannelGroupId(cmbx_EPG_Groups.SelectedItem.ToString()) : EPGGroupId);
                _xml.SetValue("Plugin", "EnableEQ", chkbx_EQ_Enable.Checked);
                _xml.SetValue("Plugin", "EQUpdateSpeed", numbx_EQ_Speed.Value);
            }
        }

        /// <summary>
        /// Every caption falls back to the built-in English text given in each call when its key is
        /// missing from the language file.
        /// </summary>
        private void LoadLanguage()
        {
            using (MPD_Xml _xml = new MPD_Xml(MPDisplayLanguageFile))
            {
                groupBox_Connection.Text = _xml.GetValueAsString("ConfigStrings", "GroupBox_Connection", "Connection");
                // This title is fixed and is not taken from the language file.
                groupBox_MPDisplay.Text = @"MPDisplay";

                label_Connection_IP.Text = _xml.GetValueAsString("ConfigStrings", "Label_Connection_IP", "IP Address");
                label_Connection_Port.Text = _xml.GetValueAsString("ConfigStrings", "Label_Connection_Port", "Port");
                chkbx_Launch.Text = _xml.GetValueAsString("ConfigStrings", "Label_Plugin_AutoLaunch", "Launch MPDisplay On MediaPortal Startup");
                btn_MPDConfig.Text = _xml.GetValueAsString("ConfigStrings", "Label_Plugin_Config", "MPDisplay Config");
                btn_Main_Cancel.Text = _xml.GetValueAsString("ConfigStrings", "Label_Main_Cancel", "Cancel");
                btn_Main_OK.Text = _xml.GetValueAsString("ConfigStrings", "Label_Main_Ok", "Ok");
                
                // The caption comes from the Label_Connection_Restart key, and the button's click
                // handler calls StartService.
                btn_Server.Text = _xml.GetValueAsString("ConfigStrings", "Label_Connection_Restart", "Restart");

                groupBox_EPG.Text = _xml.GetValueAsString("ConfigStrings", "GroupBox_Epg", "EPG");
                label_EPG_Days.Text = _xml.GetValueAsString("ConfigStrings", "Label_Epg_Days", "Days To Grab");
                label_EPG_Update.Text = _xml.GetValueAsString("ConfigStrings", "Label_Epg_Update", "Update Interval");
                label_EPG_Groups.Text = _xml.GetValueAsString("ConfigStrings", "Label_Epg_Groups", "Channel Groups");
                chkbx_EPG_Enable.Text = _xml.GetValueAsString("ConfigStrings", "Label_Epg_Enable", "Enable EPG Support");

                grpbx_EQ.Text = _xml.GetValueAsString("ConfigStrings", "GroupBox_EQ", "Equalizer");
                chkbx_EQ_Enable.Text = _xml.GetValueAsString("ConfigStrings", "Label_EQ_Enable", "Enable EQ Data");
                label_EQ_Speed.Text = _xml.GetValueAsString("ConfigStrings", "Label_EQ_Speed", "EQ Update Speed (ms)");
            }
        }


        #endregion

        #region Event Handlers

        /// <summary>
        /// Settings are written only through OK. Cancel and closing the window discard changes.
        /// </summary>
        private void btn_Main_OK_Click(object sender, EventArgs e)
        {
            // Settings are written before the form closes, so the file is updated by the time
            // Close returns.
            SavePluginSettings();
            this.Close();
        }

        private void btn_Main_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, so any edits in the controls are lost.
            this.Close();
        }

        private void btn_MPDConfig_Click(object sender, EventArgs e)
        {
            // The config tool path comes from the registry and falls back to the data folder when
            // no value is set, so it is checked for existence before launching.
            if (File.Exists(MPDisplayGUIConfigPath))
            {
                // Launches the path taken from the registry as a new process; the dialog stays
                // open while that program runs.
                Process.Start(MPDisplayGUIConfigPath);
            }
            else
            {
                MessageBox.Show("Could Not Locate MPDisplayConfig '" + MPDisplayGUIConfigPath + "'" + Environment.NewLine + "If Problem Persists Please Reinstall MPDisplay++", "Install Error", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The form is disabled while the service call blocks the UI thread, so that no other
        /// button can be pressed in the meantime. The label is then refreshed from the service's
        /// status after the call.
        /// </summary>
        private void btn_Server_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            // The service name and the number 30 are passed straight to ServiceHelper; this call
            // is the step that blocks.
            ServiceHelper.StartService("MPDisplayServer", 30);
            this.Enabled = true;
            // The label is refreshed after the form is enabled again, showing the status as it is
            // after the call.
            this.lbl_Server.Text = ServiceHelper.GetServiceStatus("MPDisplayServer");
        }
        #endregion

        /// <summary>
        /// The EPG inputs are editable only while EPG support is enabled. Their values are saved
        /// either way.
        /// </summary>
        private void chkbx_EPG_Enable_CheckedChanged(object sender, EventArgs e)
        {
            // Also called directly from LoadPluginSettings with null arguments, which is why it
            // reads only the check box.
            numbx_EPG_Days.Enabled = chkbx_EPG_Enable.Checked;
            numbx_EPG_Update.Enabled = chkbx_EPG_Enable.Checked;
            cmbx_EPG_Groups.Enabled = chkbx_EPG_Enable.Checked;
        }

        /// <summary>
        /// The speed box is editable only while EQ data is enabled. Its value is saved either way.
        /// </summary>
        private void chkbx_EQ_Enable_CheckedChanged(object sender, EventArgs e)
        {
            // Like the EPG handler, it is called directly after loading, with null arguments, and
            // reads only the check box.
            numbx_EQ_Speed.Enabled = chkbx_EQ_Enable.Checked;
        }
    }
}
