namespace Beldazo.PressureDevices
{
    partial class UCDm01
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCommunication = new System.Windows.Forms.Panel();
            this.textBoxDeviceData = new System.Windows.Forms.TextBox();
            this.checkedListBoxMeasurements = new System.Windows.Forms.CheckedListBox();
            this.progressBarRead = new System.Windows.Forms.ProgressBar();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonDownload = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.panelConfiguration = new System.Windows.Forms.Panel();
            this.tableLayoutPanelConfiguration = new System.Windows.Forms.TableLayoutPanel();
            this.labelDate = new System.Windows.Forms.Label();
            this.textBoxDate = new System.Windows.Forms.TextBox();
            this.labelTime = new System.Windows.Forms.Label();
            this.textBoxTime = new System.Windows.Forms.TextBox();
            this.labelPressureUnit = new System.Windows.Forms.Label();
            this.textBoxPressureUnit = new System.Windows.Forms.TextBox();
            this.labelTemperatureUnit = new System.Windows.Forms.Label();
            this.textBoxTemperatureUnit = new System.Windows.Forms.TextBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.textBoxLanguage = new System.Windows.Forms.TextBox();
            this.labelMeasurementRate = new System.Windows.Forms.Label();
            this.textBoxMeasurementRate = new System.Windows.Forms.TextBox();
            this.labelAutoOffTime = new System.Windows.Forms.Label();
            this.textBoxAutoOffTime = new System.Windows.Forms.TextBox();
            this.labelDataloggerWorkingMode = new System.Windows.Forms.Label();
            this.textBoxDataloggerWorkingMode = new System.Windows.Forms.TextBox();
            this.labelDataloggerInterval = new System.Windows.Forms.Label();
            this.comboBoxDataloggerInterval = new System.Windows.Forms.ComboBox();
            this.labelDataloggerStart = new System.Windows.Forms.Label();
            this.textBoxDataloggerStart = new System.Windows.Forms.TextBox();
            this.labelFunctionLeftButton = new System.Windows.Forms.Label();
            this.textBoxFunctionLeftButton = new System.Windows.Forms.TextBox();
            this.labelFunctionRightButton = new System.Windows.Forms.Label();
            this.textBoxFunctionRightButton = new System.Windows.Forms.TextBox();
            this.labelBacklightOnTime = new System.Windows.Forms.Label();
            this.textBoxBacklightOnTime = new System.Windows.Forms.TextBox();
            this.labelBacklightBrightness = new System.Windows.Forms.Label();
            this.textBoxBacklightBrightness = new System.Windows.Forms.TextBox();
            this.labelEventMultiplier = new System.Windows.Forms.Label();
            this.textBoxEventMultiplier = new System.Windows.Forms.TextBox();
            this.labelDampingTime = new System.Windows.Forms.Label();
            this.textBoxDampingTime = new System.Windows.Forms.TextBox();
            this.labelLeakageTag = new System.Windows.Forms.Label();
            this.textBoxLeakageTag = new System.Windows.Forms.TextBox();
            this.labelLeakageLowerLimit = new System.Windows.Forms.Label();
            this.textBoxLeakageLowerLimit = new System.Windows.Forms.TextBox();
            this.labelLeakageUpperLimit = new System.Windows.Forms.Label();
            this.textBoxLeakageUpperLimit = new System.Windows.Forms.TextBox();
            this.labelLeakageLength = new System.Windows.Forms.Label();
            this.textBoxLeakageLength = new System.Windows.Forms.TextBox();
            this.labelUserUnit = new System.Windows.Forms.Label();
            this.textBoxUserUnit = new System.Windows.Forms.TextBox();
            this.labelUserUnitFactor = new System.Windows.Forms.Label();
            this.textBoxUserUnitFactor = new System.Windows.Forms.TextBox();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonSetUserOffset = new System.Windows.Forms.Button();
            this.buttonResetUserOffset = new System.Windows.Forms.Button();
            this.panelCommunication.SuspendLayout();
            this.panelConfiguration.SuspendLayout();
            this.tableLayoutPanelConfiguration.SuspendLayout();
            this.SuspendLayout();
            this.panelCommunication.Controls.Add(this.textBoxDeviceData);
            this.panelCommunication.Controls.Add(this.checkedListBoxMeasurements);
            this.panelCommunication.Controls.Add(this.progressBarRead);
            this.panelCommunication.Controls.Add(this.buttonRead);
            this.panelCommunication.Controls.Add(this.buttonDownload);
            this.panelCommunication.Controls.Add(this.buttonDelete);
            this.panelCommunication.Controls.Add(this.buttonDisconnect);
            this.panelCommunication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCommunication.Name = "panelCommunication";
            this.panelCommunication.TabIndex = 0;
            // 
            // textBoxDeviceData
            // 
            this.textBoxDeviceData.Location = new System.Drawing.Point(10, 10);
            this.textBoxDeviceData.Multiline = true;
            this.textBoxDeviceData.Name = "textBoxDeviceData";
            this.textBoxDeviceData.ReadOnly = true;
            this.textBoxDeviceData.Size = new System.Drawing.Size(400, 170);
            this.textBoxDeviceData.TabIndex = 0;
            // 
            // checkedListBoxMeasurements
            // 
            this.checkedListBoxMeasurements.CheckOnClick = true;
            this.checkedListBoxMeasurements.DisplayMember = "Caption";
            this.checkedListBoxMeasurements.Location = new System.Drawing.Point(10, 190);
            this.checkedListBoxMeasurements.Name = "checkedListBoxMeasurements";
            this.checkedListBoxMeasurements.Size = new System.Drawing.Size(590, 200);
            this.checkedListBoxMeasurements.TabIndex = 1;
            this.checkedListBoxMeasurements.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxMeasurements_ItemCheck);
            // 
            // progressBarRead
            // 
            this.progressBarRead.Location = new System.Drawing.Point(10, 400);
            this.progressBarRead.Name = "progressBarRead";
            this.progressBarRead.Size = new System.Drawing.Size(590, 20);
            this.progressBarRead.Step = 1;
            this.progressBarRead.TabIndex = 2;
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(420, 10);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(180, 28);
            this.buttonRead.TabIndex = 3;
            this.buttonRead.Text = "Read";
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Location = new System.Drawing.Point(420, 45);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new System.Drawing.Size(180, 28);
            this.buttonDownload.TabIndex = 4;
            this.buttonDownload.Text = "Download";
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(420, 80);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(180, 28);
            this.buttonDelete.TabIndex = 5;
            this.buttonDelete.Text = "Delete recorded values";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Location = new System.Drawing.Point(420, 115);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(180, 28);
            this.buttonDisconnect.TabIndex = 6;
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // panelConfiguration
            // 
            this.panelConfiguration.Controls.Add(this.tableLayoutPanelConfiguration);
            this.panelConfiguration.Controls.Add(this.buttonWrite);
            this.panelConfiguration.Controls.Add(this.buttonSetUserOffset);
            this.panelConfiguration.Controls.Add(this.buttonResetUserOffset);
            this.panelConfiguration.AutoScroll = true;
            this.panelConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelConfiguration.Name = "panelConfiguration";
            this.panelConfiguration.TabIndex = 1;
            this.panelConfiguration.Visible = false;
            // 
            // tableLayoutPanelConfiguration
            // 
            this.tableLayoutPanelConfiguration.AutoSize = true;
            this.tableLayoutPanelConfiguration.ColumnCount = 2;
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelDate, 0, 0);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxDate, 1, 0);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelTime, 0, 1);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxTime, 1, 1);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelPressureUnit, 0, 2);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxPressureUnit, 1, 2);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelTemperatureUnit, 0, 3);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxTemperatureUnit, 1, 3);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelLanguage, 0, 4);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxLanguage, 1, 4);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelMeasurementRate, 0, 5);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxMeasurementRate, 1, 5);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelAutoOffTime, 0, 6);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxAutoOffTime, 1, 6);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelDataloggerWorkingMode, 0, 7);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxDataloggerWorkingMode, 1, 7);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelDataloggerInterval, 0, 8);
            this.tableLayoutPanelConfiguration.Controls.Add(this.comboBoxDataloggerInterval, 1, 8);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelDataloggerStart, 0, 9);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxDataloggerStart, 1, 9);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelFunctionLeftButton, 0, 10);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxFunctionLeftButton, 1, 10);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelFunctionRightButton, 0, 11);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxFunctionRightButton, 1, 11);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelBacklightOnTime, 0, 12);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxBacklightOnTime, 1, 12);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelBacklightBrightness, 0, 13);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxBacklightBrightness, 1, 13);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelEventMultiplier, 0, 14);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxEventMultiplier, 1, 14);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelDampingTime, 0, 15);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxDampingTime, 1, 15);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelLeakageTag, 0, 16);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxLeakageTag, 1, 16);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelLeakageLowerLimit, 0, 17);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxLeakageLowerLimit, 1, 17);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelLeakageUpperLimit, 0, 18);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxLeakageUpperLimit, 1, 18);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelLeakageLength, 0, 19);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxLeakageLength, 1, 19);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelUserUnit, 0, 20);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxUserUnit, 1, 20);
            this.tableLayoutPanelConfiguration.Controls.Add(this.labelUserUnitFactor, 0, 21);
            this.tableLayoutPanelConfiguration.Controls.Add(this.textBoxUserUnitFactor, 1, 21);
            this.tableLayoutPanelConfiguration.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanelConfiguration.Name = "tableLayoutPanelConfiguration";
            this.tableLayoutPanelConfiguration.RowCount = 22;
            this.tableLayoutPanelConfiguration.TabIndex = 0;
            // 
            // labelDate
            // 
            this.labelDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDate.AutoSize = true;
            this.labelDate.Name = "labelDate";
            this.labelDate.Text = "Date";
            // 
            // textBoxDate
            // 
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.Size = new System.Drawing.Size(150, 20);
            this.textBoxDate.TabIndex = 0;
            // 
            // labelTime
            // 
            this.labelTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTime.AutoSize = true;
            this.labelTime.Name = "labelTime";
            this.labelTime.Text = "Time (hh:mm)";
            // 
            // textBoxTime
            // 
            this.textBoxTime.Name = "textBoxTime";
            this.textBoxTime.Size = new System.Drawing.Size(150, 20);
            this.textBoxTime.TabIndex = 1;
            // 
            // labelPressureUnit
            // 
            this.labelPressureUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPressureUnit.AutoSize = true;
            this.labelPressureUnit.Name = "labelPressureUnit";
            this.labelPressureUnit.Text = "Pressure unit";
            // 
            // textBoxPressureUnit
            // 
            this.textBoxPressureUnit.Name = "textBoxPressureUnit";
            this.textBoxPressureUnit.Size = new System.Drawing.Size(150, 20);
            this.textBoxPressureUnit.TabIndex = 2;
            // 
            // labelTemperatureUnit
            // 
            this.labelTemperatureUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTemperatureUnit.AutoSize = true;
            this.labelTemperatureUnit.Name = "labelTemperatureUnit";
            this.labelTemperatureUnit.Text = "Temperature unit";
            // 
            // textBoxTemperatureUnit
            // 
            this.textBoxTemperatureUnit.Name = "textBoxTemperatureUnit";
            this.textBoxTemperatureUnit.Size = new System.Drawing.Size(150, 20);
            this.textBoxTemperatureUnit.TabIndex = 3;
            // 
            // labelLanguage
            // 
            this.labelLanguage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Text = "Language";
            // 
            // textBoxLanguage
            // 
            this.textBoxLanguage.Name = "textBoxLanguage";
            this.textBoxLanguage.Size = new System.Drawing.Size(150, 20);
            this.textBoxLanguage.TabIndex = 4;
            // 
            // labelMeasurementRate
            // 
            this.labelMeasurementRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMeasurementRate.AutoSize = true;
            this.labelMeasurementRate.Name = "labelMeasurementRate";
            this.labelMeasurementRate.Text = "Measurement rate";
            // 
            // textBoxMeasurementRate
            // 
            this.textBoxMeasurementRate.Name = "textBoxMeasurementRate";
            this.textBoxMeasurementRate.Size = new System.Drawing.Size(150, 20);
            this.textBoxMeasurementRate.TabIndex = 5;
            // 
            // labelAutoOffTime
            // 
            this.labelAutoOffTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAutoOffTime.AutoSize = true;
            this.labelAutoOffTime.Name = "labelAutoOffTime";
            this.labelAutoOffTime.Text = "Auto-off time";
            // 
            // textBoxAutoOffTime
            // 
            this.textBoxAutoOffTime.Name = "textBoxAutoOffTime";
            this.textBoxAutoOffTime.Size = new System.Drawing.Size(150, 20);
            this.textBoxAutoOffTime.TabIndex = 6;
            // 
            // labelDataloggerWorkingMode
            // 
            this.labelDataloggerWorkingMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDataloggerWorkingMode.AutoSize = true;
            this.labelDataloggerWorkingMode.Name = "labelDataloggerWorkingMode";
            this.labelDataloggerWorkingMode.Text = "Datalogger mode";
            // 
            // textBoxDataloggerWorkingMode
            // 
            this.textBoxDataloggerWorkingMode.Name = "textBoxDataloggerWorkingMode";
            this.textBoxDataloggerWorkingMode.Size = new System.Drawing.Size(150, 20);
            this.textBoxDataloggerWorkingMode.TabIndex = 7;
            // 
            // labelDataloggerInterval
            // 
            this.labelDataloggerInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDataloggerInterval.AutoSize = true;
            this.labelDataloggerInterval.Name = "labelDataloggerInterval";
            this.labelDataloggerInterval.Text = "Datalogger interval";
            // 
            // comboBoxDataloggerInterval
            // 
            this.comboBoxDataloggerInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataloggerInterval.Items.AddRange(new object[] {
            "Each second",
            "Each minute",
            "Each hour",
            "Each day"});
            this.comboBoxDataloggerInterval.Name = "comboBoxDataloggerInterval";
            this.comboBoxDataloggerInterval.Size = new System.Drawing.Size(150, 21);
            this.comboBoxDataloggerInterval.TabIndex = 8;
            // 
            // labelDataloggerStart
            // 
            this.labelDataloggerStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDataloggerStart.AutoSize = true;
            this.labelDataloggerStart.Name = "labelDataloggerStart";
            this.labelDataloggerStart.Text = "Datalogger start (hh:mm)";
            // 
            // textBoxDataloggerStart
            // 
            this.textBoxDataloggerStart.Name = "textBoxDataloggerStart";
            this.textBoxDataloggerStart.Size = new System.Drawing.Size(150, 20);
            this.textBoxDataloggerStart.TabIndex = 9;
            // 
            // labelFunctionLeftButton
            // 
            this.labelFunctionLeftButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFunctionLeftButton.AutoSize = true;
            this.labelFunctionLeftButton.Name = "labelFunctionLeftButton";
            this.labelFunctionLeftButton.Text = "Left button function";
            // 
            // textBoxFunctionLeftButton
            // 
            this.textBoxFunctionLeftButton.Name = "textBoxFunctionLeftButton";
            this.textBoxFunctionLeftButton.Size = new System.Drawing.Size(150, 20);
            this.textBoxFunctionLeftButton.TabIndex = 10;
            // 
            // labelFunctionRightButton
            // 
            this.labelFunctionRightButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFunctionRightButton.AutoSize = true;
            this.labelFunctionRightButton.Name = "labelFunctionRightButton";
            this.labelFunctionRightButton.Text = "Right button function";
            // 
            // textBoxFunctionRightButton
            // 
            this.textBoxFunctionRightButton.Name = "textBoxFunctionRightButton";
            this.textBoxFunctionRightButton.Size = new System.Drawing.Size(150, 20);
            this.textBoxFunctionRightButton.TabIndex = 11;
            // 
            // labelBacklightOnTime
            // 
            this.labelBacklightOnTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBacklightOnTime.AutoSize = true;
            this.labelBacklightOnTime.Name = "labelBacklightOnTime";
            this.labelBacklightOnTime.Text = "Backlight time";
            // 
            // textBoxBacklightOnTime
            // 
            this.textBoxBacklightOnTime.Name = "textBoxBacklightOnTime";
            this.textBoxBacklightOnTime.Size = new System.Drawing.Size(150, 20);
            this.textBoxBacklightOnTime.TabIndex = 12;
            // 
            // labelBacklightBrightness
            // 
            this.labelBacklightBrightness.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBacklightBrightness.AutoSize = true;
            this.labelBacklightBrightness.Name = "labelBacklightBrightness";
            this.labelBacklightBrightness.Text = "Backlight brightness";
            // 
            // textBoxBacklightBrightness
            // 
            this.textBoxBacklightBrightness.Name = "textBoxBacklightBrightness";
            this.textBoxBacklightBrightness.Size = new System.Drawing.Size(150, 20);
            this.textBoxBacklightBrightness.TabIndex = 13;
            // 
            // labelEventMultiplier
            // 
            this.labelEventMultiplier.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEventMultiplier.AutoSize = true;
            this.labelEventMultiplier.Name = "labelEventMultiplier";
            this.labelEventMultiplier.Text = "Event multiplier";
            // 
            // textBoxEventMultiplier
            // 
            this.textBoxEventMultiplier.Name = "textBoxEventMultiplier";
            this.textBoxEventMultiplier.Size = new System.Drawing.Size(150, 20);
            this.textBoxEventMultiplier.TabIndex = 14;
            // 
            // labelDampingTime
            // 
            this.labelDampingTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDampingTime.AutoSize = true;
            this.labelDampingTime.Name = "labelDampingTime";
            this.labelDampingTime.Text = "Damping time";
            // 
            // textBoxDampingTime
            // 
            this.textBoxDampingTime.Name = "textBoxDampingTime";
            this.textBoxDampingTime.Size = new System.Drawing.Size(150, 20);
            this.textBoxDampingTime.TabIndex = 15;
            // 
            // labelLeakageTag
            // 
            this.labelLeakageTag.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLeakageTag.AutoSize = true;
            this.labelLeakageTag.Name = "labelLeakageTag";
            this.labelLeakageTag.Text = "Leakage tag";
            // 
            // textBoxLeakageTag
            // 
            this.textBoxLeakageTag.Name = "textBoxLeakageTag";
            this.textBoxLeakageTag.Size = new System.Drawing.Size(150, 20);
            this.textBoxLeakageTag.TabIndex = 16;
            // 
            // labelLeakageLowerLimit
            // 
            this.labelLeakageLowerLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLeakageLowerLimit.AutoSize = true;
            this.labelLeakageLowerLimit.Name = "labelLeakageLowerLimit";
            this.labelLeakageLowerLimit.Text = "Leakage lower limit";
            // 
            // textBoxLeakageLowerLimit
            // 
            this.textBoxLeakageLowerLimit.Name = "textBoxLeakageLowerLimit";
            this.textBoxLeakageLowerLimit.Size = new System.Drawing.Size(150, 20);
            this.textBoxLeakageLowerLimit.TabIndex = 17;
            // 
            // labelLeakageUpperLimit
            // 
            this.labelLeakageUpperLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLeakageUpperLimit.AutoSize = true;
            this.labelLeakageUpperLimit.Name = "labelLeakageUpperLimit";
            this.labelLeakageUpperLimit.Text = "Leakage upper limit";
            // 
            // textBoxLeakageUpperLimit
            // 
            this.textBoxLeakageUpperLimit.Name = "textBoxLeakageUpperLimit";
            this.textBoxLeakageUpperLimit.Size = new System.Drawing.Size(150, 20);
            this.textBoxLeakageUpperLimit.TabIndex = 18;
            // 
            // labelLeakageLength
            // 
            this.labelLeakageLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLeakageLength.AutoSize = true;
            this.labelLeakageLength.Name = "labelLeakageLength";
            this.labelLeakageLength.Text = "Leakage length";
            // 
            // textBoxLeakageLength
            // 
            this.textBoxLeakageLength.Name = "textBoxLeakageLength";
            this.textBoxLeakageLength.Size = new System.Drawing.Size(150, 20);
            this.textBoxLeakageLength.TabIndex = 19;
            // 
            // labelUserUnit
            // 
            this.labelUserUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUserUnit.AutoSize = true;
            this.labelUserUnit.Name = "labelUserUnit";
            this.labelUserUnit.Text = "User unit";
            // 
            // textBoxUserUnit
            // 
            this.textBoxUserUnit.Name = "textBoxUserUnit";
            this.textBoxUserUnit.Size = new System.Drawing.Size(150, 20);
            this.textBoxUserUnit.TabIndex = 20;
            // 
            // labelUserUnitFactor
            // 
            this.labelUserUnitFactor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUserUnitFactor.AutoSize = true;
            this.labelUserUnitFactor.Name = "labelUserUnitFactor";
            this.labelUserUnitFactor.Text = "User unit factor";
            // 
            // textBoxUserUnitFactor
            // 
            this.textBoxUserUnitFactor.Name = "textBoxUserUnitFactor";
            this.textBoxUserUnitFactor.Size = new System.Drawing.Size(150, 20);
            this.textBoxUserUnitFactor.TabIndex = 21;
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(420, 10);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(180, 28);
            this.buttonWrite.TabIndex = 1;
            this.buttonWrite.Text = "Write";
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // buttonSetUserOffset
            // 
            this.buttonSetUserOffset.Location = new System.Drawing.Point(420, 45);
            this.buttonSetUserOffset.Name = "buttonSetUserOffset";
            this.buttonSetUserOffset.Size = new System.Drawing.Size(180, 28);
            this.buttonSetUserOffset.TabIndex = 2;
            this.buttonSetUserOffset.Text = "Set user offset";
            this.buttonSetUserOffset.Click += new System.EventHandler(this.buttonSetUserOffset_Click);
            // 
            // buttonResetUserOffset
            // 
            this.buttonResetUserOffset.Location = new System.Drawing.Point(420, 80);
            this.buttonResetUserOffset.Name = "buttonResetUserOffset";
            this.buttonResetUserOffset.Size = new System.Drawing.Size(180, 28);
            this.buttonResetUserOffset.TabIndex = 3;
            this.buttonResetUserOffset.Text = "Reset user offset";
            this.buttonResetUserOffset.Click += new System.EventHandler(this.buttonResetUserOffset_Click);
            // 
            // UCDm01
            // 
            this.Controls.Add(this.panelCommunication);
            this.Controls.Add(this.panelConfiguration);
            this.Name = "UCDm01";
            this.Size = new System.Drawing.Size(618, 520);
            this.panelCommunication.ResumeLayout(false);
            this.panelCommunication.PerformLayout();
            this.tableLayoutPanelConfiguration.ResumeLayout(false);
            this.tableLayoutPanelConfiguration.PerformLayout();
            this.panelConfiguration.ResumeLayout(false);
            this.panelConfiguration.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelCommunication;
        private System.Windows.Forms.TextBox textBoxDeviceData;
        private System.Windows.Forms.CheckedListBox checkedListBoxMeasurements;
        private System.Windows.Forms.ProgressBar progressBarRead;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.Panel panelConfiguration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelConfiguration;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.TextBox textBoxDate;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.TextBox textBoxTime;
        private System.Windows.Forms.Label labelPressureUnit;
        private System.Windows.Forms.TextBox textBoxPressureUnit;
        private System.Windows.Forms.Label labelTemperatureUnit;
        private System.Windows.Forms.TextBox textBoxTemperatureUnit;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.TextBox textBoxLanguage;
        private System.Windows.Forms.Label labelMeasurementRate;
        private System.Windows.Forms.TextBox textBoxMeasurementRate;
        private System.Windows.Forms.Label labelAutoOffTime;
        private System.Windows.Forms.TextBox textBoxAutoOffTime;
        private System.Windows.Forms.Label labelDataloggerWorkingMode;
        private System.Windows.Forms.TextBox textBoxDataloggerWorkingMode;
        private System.Windows.Forms.Label labelDataloggerInterval;
        private System.Windows.Forms.ComboBox comboBoxDataloggerInterval;
        private System.Windows.Forms.Label labelDataloggerStart;
        private System.Windows.Forms.TextBox textBoxDataloggerStart;
        private System.Windows.Forms.Label labelFunctionLeftButton;
        private System.Windows.Forms.TextBox textBoxFunctionLeftButton;
        private System.Windows.Forms.Label labelFunctionRightButton;
        private System.Windows.Forms.TextBox textBoxFunctionRightButton;
        private System.Windows.Forms.Label labelBacklightOnTime;
        private System.Windows.Forms.TextBox textBoxBacklightOnTime;
        private System.Windows.Forms.Label labelBacklightBrightness;
        private System.Windows.Forms.TextBox textBoxBacklightBrightness;
        private System.Windows.Forms.Label labelEventMultiplier;
        private System.Windows.Forms.TextBox textBoxEventMultiplier;
        private System.Windows.Forms.Label labelDampingTime;
        private System.Windows.Forms.TextBox textBoxDampingTime;
        private System.Windows.Forms.Label labelLeakageTag;
        private System.Windows.Forms.TextBox textBoxLeakageTag;
        private System.Windows.Forms.Label labelLeakageLowerLimit;
        private System.Windows.Forms.TextBox textBoxLeakageLowerLimit;
        private System.Windows.Forms.Label labelLeakageUpperLimit;
        private System.Windows.Forms.TextBox textBoxLeakageUpperLimit;
        private System.Windows.Forms.Label labelLeakageLength;
        private System.Windows.Forms.TextBox textBoxLeakageLength;
        private System.Windows.Forms.Label labelUserUnit;
        private System.Windows.Forms.TextBox textBoxUserUnit;
        private System.Windows.Forms.Label labelUserUnitFactor;
        private System.Windows.Forms.TextBox textBoxUserUnitFactor;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Button buttonSetUserOffset;
        private System.Windows.Forms.Button buttonResetUserOffset;
    }
}
