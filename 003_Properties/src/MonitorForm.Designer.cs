using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace App.Monitoring
{
        partial class MonitorForm
        {
            /// <summary>
            /// Required designer variable.
            /// </summary>
            private IContainer components = null;

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows Form Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.labelLastImage = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.labelEndTime = new System.Windows.Forms.Label();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.checkBoxQuitAfterEndTime = new System.Windows.Forms.CheckBox();
            this.labelLaunchTimeSpan = new System.Windows.Forms.Label();
            this.dateTimePickerLaunchTimeSpan = new System.Windows.Forms.DateTimePicker();
            this.textBoxLaunchString = new System.Windows.Forms.TextBox();
            this.labelLaunchString = new System.Windows.Forms.Label();
            this.buttonTestLaunch = new System.Windows.Forms.Button();
            this.buttonSaveSettings = new System.Windows.Forms.Button();
            this.checkBoxQuitAfterLaunch = new System.Windows.Forms.CheckBox();
            this.aTimer = new System.Windows.Forms.Timer(this.components);
            this.labelTimeSinceLastImage = new System.Windows.Forms.Label();
            this.labelArgs = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // labelLastImage
            // 
            this.labelLastImage.AutoSize = true;
            this.labelLastImage.Location = new System.Drawing.Point(12, 278);
            this.labelLastImage.Name = "labelLastMessage";
            this.labelLastImage.Size = new System.Drawing.Size(106, 13);
            this.labelLastImage.TabIndex = 0;
            this.labelLastImage.Text = "Last image captured:";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDescription.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescription.Location = new System.Drawing.Point(13, 13);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.Size = new System.Drawing.Size(614, 93);
            this.textBoxDescription.TabIndex = 1;
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.CustomFormat = "HH:mm:ss";
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Location = new System.Drawing.Point(69, 130);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.ShowUpDown = true;
            this.dateTimePickerStart.Size = new System.Drawing.Size(65, 20);
            this.dateTimePickerStart.TabIndex = 2;
            this.dateTimePickerStart.ValueChanged += new System.EventHandler(this.dateTimePickerStart_ValueChanged);
            // 
            // labelStartTime
            // 
            this.labelStartTime.AutoSize = true;
            this.labelStartTime.Location = new System.Drawing.Point(10, 133);
            this.labelStartTime.Name = "label2";
            this.labelStartTime.Size = new System.Drawing.Size(51, 13);
            this.labelStartTime.TabIndex = 3;
            this.labelStartTime.Text = "Start time";
            // 
            // labelEndTime
            // 
            this.labelEndTime.AutoSize = true;
            this.labelEndTime.Location = new System.Drawing.Point(146, 133);
            this.labelEndTime.Name = "label3";
            this.labelEndTime.Size = new System.Drawing.Size(48, 13);
            this.labelEndTime.TabIndex = 5;
            this.labelEndTime.Text = "End time";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.CustomFormat = "HH:mm:ss";
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(200, 130);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.ShowUpDown = true;
            this.dateTimePickerEnd.Size = new System.Drawing.Size(66, 20);
            this.dateTimePickerEnd.TabIndex = 4;
            this.dateTimePickerEnd.ValueChanged += new System.EventHandler(this.dateTimePickerEnd_ValueChanged);
            // 
            // checkBoxQuitAfterEndTime
            // 
            this.checkBoxQuitAfterEndTime.AutoSize = true;
            this.checkBoxQuitAfterEndTime.Location = new System.Drawing.Point(280, 132);
            this.checkBoxQuitAfterEndTime.Name = "checkBoxQuitAfterEndTime";
            this.checkBoxQuitAfterEndTime.Size = new System.Drawing.Size(113, 17);
            this.checkBoxQuitAfterEndTime.TabIndex = 6;
            this.checkBoxQuitAfterEndTime.Text = "Quit after End time";
            this.checkBoxQuitAfterEndTime.UseVisualStyleBackColor = true;
            this.checkBoxQuitAfterEndTime.CheckedChanged += new System.EventHandler(this.checkBoxQuitAfterEndTime_CheckedChanged);
            // 
            // labelLaunchTimeSpan
            // 
            this.labelLaunchTimeSpan.AutoSize = true;
            this.labelLaunchTimeSpan.Location = new System.Drawing.Point(11, 159);
            this.labelLaunchTimeSpan.Name = "label4";
            this.labelLaunchTimeSpan.Size = new System.Drawing.Size(91, 13);
            this.labelLaunchTimeSpan.TabIndex = 8;
            this.labelLaunchTimeSpan.Text = "Launch time span";
            // 
            // dateTimePickerLaunchTimeSpan
            // 
            this.dateTimePickerLaunchTimeSpan.CustomFormat = "HH:mm:ss";
            this.dateTimePickerLaunchTimeSpan.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerLaunchTimeSpan.Location = new System.Drawing.Point(108, 156);
            this.dateTimePickerLaunchTimeSpan.Name = "dateTimePickerLaunchTimeSpan";
            this.dateTimePickerLaunchTimeSpan.ShowUpDown = true;
            this.dateTimePickerLaunchTimeSpan.Size = new System.Drawing.Size(66, 20);
            this.dateTimePickerLaunchTimeSpan.TabIndex = 7;
            this.dateTimePickerLaunchTimeSpan.ValueChanged += new System.EventHandler(this.dateTimePickerLaunchTimeSpan_ValueChanged);
            // 
            // textBoxLaunchString
            // 
            this.textBoxLaunchString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLaunchString.Location = new System.Drawing.Point(89, 181);
            this.textBoxLaunchString.Name = "textBoxLaunchString";
            this.textBoxLaunchString.Size = new System.Drawing.Size(538, 20);
            this.textBoxLaunchString.TabIndex = 9;
            this.textBoxLaunchString.TextChanged += new System.EventHandler(this.textBoxLaunchString_TextChanged);
            // 
            // labelLaunchString
            // 
            this.labelLaunchString.AutoSize = true;
            this.labelLaunchString.Location = new System.Drawing.Point(12, 184);
            this.labelLaunchString.Name = "label5";
            this.labelLaunchString.Size = new System.Drawing.Size(71, 13);
            this.labelLaunchString.TabIndex = 10;
            this.labelLaunchString.Text = "Launch string";
            // 
            // buttonTestLaunch
            // 
            this.buttonTestLaunch.Location = new System.Drawing.Point(15, 218);
            this.buttonTestLaunch.Name = "buttonTestLaunch";
            this.buttonTestLaunch.Size = new System.Drawing.Size(75, 23);
            this.buttonTestLaunch.TabIndex = 13;
            this.buttonTestLaunch.Text = "Test Launch";
            this.buttonTestLaunch.UseVisualStyleBackColor = true;
            this.buttonTestLaunch.Click += new System.EventHandler(this.buttonTestLaunch_Click);
            // 
            // buttonSaveSettings
            // 
            this.buttonSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveSettings.Location = new System.Drawing.Point(536, 218);
            this.buttonSaveSettings.Name = "buttonSaveSettings";
            this.buttonSaveSettings.Size = new System.Drawing.Size(91, 23);
            this.buttonSaveSettings.TabIndex = 14;
            this.buttonSaveSettings.Text = "Save settings";
            this.buttonSaveSettings.UseVisualStyleBackColor = true;
            this.buttonSaveSettings.Click += new System.EventHandler(this.buttonSaveSettings_Click);
            // 
            // checkBoxQuitAfterLaunch
            // 
            this.checkBoxQuitAfterLaunch.AutoSize = true;
            this.checkBoxQuitAfterLaunch.Location = new System.Drawing.Point(280, 158);
            this.checkBoxQuitAfterLaunch.Name = "checkBoxQuitAfterLaunch";
            this.checkBoxQuitAfterLaunch.Size = new System.Drawing.Size(108, 17);
            this.checkBoxQuitAfterLaunch.TabIndex = 15;
            this.checkBoxQuitAfterLaunch.Text = "Quit after Launch";
            this.checkBoxQuitAfterLaunch.UseVisualStyleBackColor = true;
            this.checkBoxQuitAfterLaunch.CheckedChanged += new System.EventHandler(this.checkBoxQuitAfterLaunch_CheckedChanged);
            // 
            // aTimer
            // 
            this.aTimer.Interval = 1000;
            this.aTimer.Tick += new System.EventHandler(this.aTimer_Tick);
            // 
            // labelTimeSinceLastImage
            // 
            this.labelTimeSinceLastImage.AutoSize = true;
            this.labelTimeSinceLastImage.Location = new System.Drawing.Point(12, 256);
            this.labelTimeSinceLastImage.Name = "labelTimeSinceLastMessage";
            this.labelTimeSinceLastImage.Size = new System.Drawing.Size(122, 13);
            this.labelTimeSinceLastImage.TabIndex = 16;
            this.labelTimeSinceLastImage.Text = "Time since last message";
            // 
            // labelArgs
            // 
            this.labelArgs.AutoSize = true;
            this.labelArgs.Location = new System.Drawing.Point(12, 109);
            this.labelArgs.Name = "labelArgs";
            this.labelArgs.Size = new System.Drawing.Size(60, 13);
            this.labelArgs.TabIndex = 17;
            this.labelArgs.Text = "Arguments:";
            // 
            // MonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 313);
            this.Controls.Add(this.labelArgs);
            this.Controls.Add(this.labelTimeSinceLastImage);
            this.Controls.Add(this.checkBoxQuitAfterLaunch);
            this.Controls.Add(this.buttonSaveSettings);
            this.Controls.Add(this.buttonTestLaunch);
            this.Controls.Add(this.labelLaunchString);
            this.Controls.Add(this.textBoxLaunchString);
            this.Controls.Add(this.labelLaunchTimeSpan);
            this.Controls.Add(this.dateTimePickerLaunchTimeSpan);
            this.Controls.Add(this.checkBoxQuitAfterEndTime);
            this.Controls.Add(this.labelEndTime);
            this.Controls.Add(this.dateTimePickerEnd);
            this.Controls.Add(this.labelStartTime);
            this.Controls.Add(this.dateTimePickerStart);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.labelLastImage);
            this.Name = "Form1";
            this.Text = "NorteNix";
            this.ResumeLayout(false);
            this.PerformLayout();

            }

            #endregion

            private System.ComponentModel.BackgroundWorker backgroundWorker;
            private System.Windows.Forms.Label labelLastImage;
            private System.Windows.Forms.TextBox textBoxDescription;
            private System.Windows.Forms.DateTimePicker dateTimePickerStart;
            private System.Windows.Forms.Label labelStartTime;
            private System.Windows.Forms.Label labelEndTime;
            private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
            private System.Windows.Forms.CheckBox checkBoxQuitAfterEndTime;
            private System.Windows.Forms.Label labelLaunchTimeSpan;
            private System.Windows.Forms.DateTimePicker dateTimePickerLaunchTimeSpan;
            private System.Windows.Forms.TextBox textBoxLaunchString;
            private System.Windows.Forms.Label labelLaunchString;
            private System.Windows.Forms.Button buttonTestLaunch;
            private System.Windows.Forms.Button buttonSaveSettings;
            private System.Windows.Forms.CheckBox checkBoxQuitAfterLaunch;
            private System.Windows.Forms.Timer aTimer;
            private System.Windows.Forms.Label labelTimeSinceLastImage;
            private System.Windows.Forms.Label labelArgs;

        #region Options
        [Serializable]
        public class MonitorSettings
        {
                private TimeSpan _starttime;
                private TimeSpan _endtime;
                private TimeSpan _launchtimespan;
                private string _launchstring;
                private bool _quitafterlaunch;
                private bool _quitafterendtime;
                [XmlIgnore]
                public TimeSpan StartTime
                {
                        get { return _starttime; }
                        set { _starttime = value; }
                }
                [XmlElement("SavedStartTime")]
                public String SavedStartTime
                {
                        get { return _starttime.ToString(); }
                        set
                        {
                                try
                                {
                                        _starttime = TimeSpan.Parse(value);
                                }
                                catch { }
                        }
                }
                [XmlIgnore]
                public TimeSpan EndTime
                {
                        get { return _endtime; }
                        set { _endtime = value; }
                }
                [XmlElement("SavedEndTime")]
                public String SavedEndTime
                {
                        get { return _endtime.ToString(); }
                        set
                        {
                                try
                                {
                                        _endtime = TimeSpan.Parse(value);
                                }
                                catch { }
                        }
                }
                [XmlIgnore]
                public TimeSpan LaunchTimeSpan
                {
                        get { return _launchtimespan; }
                        set { _launchtimespan = value; }
                }
                [XmlElement("SavedLaunchTimeSpan")]
                public String SavedLaunchTimeSpan
                {
                        get { return _launchtimespan.ToString(); }
                        set
                        {
                                try
                                {
                                        _launchtimespan = TimeSpan.Parse(value);
                                }
                                catch { }
                        }
                }
                public string LaunchString
                {
                        get { return _launchstring; }
                        set { _launchstring = value; }
                }
                public bool QuitAfterLaunch
                {
                        get { return _quitafterlaunch; }
                        set { _quitafterlaunch = value; }
                }
                public bool QuitAfterEndTime
                {
                        get { return _quitafterendtime; }
                        set { _quitafterendtime = value; }
                }
                [XmlIgnore]
                public static string XmlNamespace = "http://www.capturemonitor.example";
                [XmlIgnore]
                public static string optionsFilePath;
                [XmlIgnore]
                public static string dataFolder;

                public MonitorSettings()
                {
                        _starttime = new System.TimeSpan(0, 0, 0);
                        _endtime = new System.TimeSpan(23, 59, 0);
                        _launchtimespan = new System.TimeSpan(1, 0, 0);
                        _launchstring = String.Copy("notepad.exe");
                        _quitafterlaunch = false;
                        _quitafterendtime = false;

                        // find the settigns location
                        string parentDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);

                        char c = System.IO.Path.DirectorySeparatorChar;
                        optionsFilePath = parentDirectory + c + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;  // a folder named after the assembly in the common application data
                        if (!Directory.Exists(optionsFilePath))
                        {
                                try
                                {
                                        Directory.CreateDirectory(optionsFilePath);
                                }
                                catch { }
                        }
                        // and create the file name
                        dataFolder = String.Copy(optionsFilePath);
                        optionsFilePath += c + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + "_" + "Options.xml";
                }
                public static MonitorSettings Load()
                {
                        MonitorSettings options = new MonitorSettings();
                        if (File.Exists(optionsFilePath) == true)
                        {
                                FileStream deserializationFileStream = null;
                                try
                                {
                                        deserializationFileStream = File.OpenRead(optionsFilePath);
                                        var deserializer = new System.Xml.Serialization.XmlSerializer(typeof(MonitorSettings), XmlNamespace);
                                        options = deserializer.Deserialize(deserializationFileStream) as MonitorSettings;
                                }
                                catch (Exception) { }
                                finally
                                {
                                        if (deserializationFileStream != null)
                                        {
                                                deserializationFileStream.Close();
                                        }
                                }
                        }
                        return options;
                }

                public bool Save()
                {
                        bool success = false;
                        try
                        {
                                FileStream serializationFileStream = File.Create(optionsFilePath);
                                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(MonitorSettings), XmlNamespace);
                                serializer.Serialize(serializationFileStream, this);    // create or rewrite options file
                                serializationFileStream.Close();
                                success = true;
                        }
                        catch (Exception)
                        {
                                // doesn't occur if the directory structure has been set up first, as in the Load case
                                throw;
                        }
                        return success;
                }
        }
        #endregion
        }
}
