namespace EIOBoard_Punch
{
    partial class SettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SettingsForm ) );
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkSuppressMessages = new System.Windows.Forms.CheckBox();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tabEBServer = new System.Windows.Forms.TabPage();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnEBTestConnection = new System.Windows.Forms.Button();
            this.tbEBPassword = new System.Windows.Forms.TextBox();
            this.tbEBUsername = new System.Windows.Forms.TextBox();
            this.tbEBServer = new System.Windows.Forms.TextBox();
            this.lblEBPassword = new System.Windows.Forms.Label();
            this.lblEBUsername = new System.Windows.Forms.Label();
            this.lblEBServer = new System.Windows.Forms.Label();
            this.tabComms = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.comPorts1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblOnlyIfStatus2 = new System.Windows.Forms.Label();
            this.cbOnlyIfStatus2 = new HelperLibrary.AdvComboBox();
            this.cbBaud2 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbStatus2 = new HelperLibrary.AdvComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbPort2 = new HelperLibrary.AdvComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rbPCProx2 = new System.Windows.Forms.RadioButton();
            this.rbBioScript2 = new System.Windows.Forms.RadioButton();
            this.rbMagneticStrip2 = new System.Windows.Forms.RadioButton();
            this.rbNone2 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblOnlyIfStatus1 = new System.Windows.Forms.Label();
            this.cbOnlyIfStatus1 = new HelperLibrary.AdvComboBox();
            this.cbBaud1 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbStatus1 = new HelperLibrary.AdvComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbPort1 = new HelperLibrary.AdvComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rbPCProx1 = new System.Windows.Forms.RadioButton();
            this.rbBioScript1 = new System.Windows.Forms.RadioButton();
            this.rbMagneticStrip1 = new System.Windows.Forms.RadioButton();
            this.rbNone1 = new System.Windows.Forms.RadioButton();
            this.comPort2 = new System.Windows.Forms.TabPage();
            this.grpBox4 = new System.Windows.Forms.GroupBox();
            this.lblOnlyIfStatus4 = new System.Windows.Forms.Label();
            this.cbOnlyIfStatus4 = new HelperLibrary.AdvComboBox();
            this.cbBaud4 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbStatus4 = new HelperLibrary.AdvComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbPort4 = new HelperLibrary.AdvComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.rbPCProx4 = new System.Windows.Forms.RadioButton();
            this.rbBioScript4 = new System.Windows.Forms.RadioButton();
            this.rbMagneticStrip4 = new System.Windows.Forms.RadioButton();
            this.rbNone4 = new System.Windows.Forms.RadioButton();
            this.grpBox3 = new System.Windows.Forms.GroupBox();
            this.lblOnlyIfStatus3 = new System.Windows.Forms.Label();
            this.cbOnlyIfStatus3 = new HelperLibrary.AdvComboBox();
            this.cbBaud3 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbStatus3 = new HelperLibrary.AdvComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbPort3 = new HelperLibrary.AdvComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.rbPCProx3 = new System.Windows.Forms.RadioButton();
            this.rbBioScript3 = new System.Windows.Forms.RadioButton();
            this.rbMagneticStrip3 = new System.Windows.Forms.RadioButton();
            this.rbNone3 = new System.Windows.Forms.RadioButton();
            this.chkShowSerialPortDebugInfo = new System.Windows.Forms.CheckBox();
            this.chkRemoveLeadingDigit = new System.Windows.Forms.CheckBox();
            this.tabDoorControl = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabGlobalDoorCtrl = new System.Windows.Forms.TabPage();
            this.btnRelayMgr = new System.Windows.Forms.Button();
            this.chkIotRelay = new System.Windows.Forms.CheckBox();
            this.chkEchoAction = new System.Windows.Forms.CheckBox();
            this.chkEnableKeypadControl = new System.Windows.Forms.CheckBox();
            this.chkOpenBeep = new System.Windows.Forms.CheckBox();
            this.chkDoorControl = new System.Windows.Forms.CheckBox();
            this.tabDCPort1 = new System.Windows.Forms.TabPage();
            this.chkDoorControlOnlyPreregistered = new System.Windows.Forms.CheckBox();
            this.chkDoorControlAllowGuests = new System.Windows.Forms.CheckBox();
            this.cmbStatuses = new HelperLibrary.AdvComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbIotDevices = new System.Windows.Forms.ComboBox();
            this.numRelayNumber = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.numIoTPortNumber = new System.Windows.Forms.NumericUpDown();
            this.cmbGroups = new HelperLibrary.AdvComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.tbOpenTime = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tabDCPort2 = new System.Windows.Forms.TabPage();
            this.chkDoorControlOnlyPreregistered2 = new System.Windows.Forms.CheckBox();
            this.chkDoorControlAllowGuests2 = new System.Windows.Forms.CheckBox();
            this.cmbStatuses2 = new HelperLibrary.AdvComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbIotDevices2 = new System.Windows.Forms.ComboBox();
            this.numRelayNumber2 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.numIoTPortNumber2 = new System.Windows.Forms.NumericUpDown();
            this.cmbGroups2 = new HelperLibrary.AdvComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tbOpenTime2 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tabDCPort3 = new System.Windows.Forms.TabPage();
            this.chkDoorControlOnlyPreregistered3 = new System.Windows.Forms.CheckBox();
            this.chkDoorControlAllowGuests3 = new System.Windows.Forms.CheckBox();
            this.cmbStatuses3 = new HelperLibrary.AdvComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cbIotDevices3 = new System.Windows.Forms.ComboBox();
            this.numRelayNumber3 = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.numIoTPortNumber3 = new System.Windows.Forms.NumericUpDown();
            this.cmbGroups3 = new HelperLibrary.AdvComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.tbOpenTime3 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tabDCPort4 = new System.Windows.Forms.TabPage();
            this.chkDoorControlOnlyPreregistered4 = new System.Windows.Forms.CheckBox();
            this.chkDoorControlAllowGuests4 = new System.Windows.Forms.CheckBox();
            this.cmbStatuses4 = new HelperLibrary.AdvComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cbIotDevices4 = new System.Windows.Forms.ComboBox();
            this.numRelayNumber4 = new System.Windows.Forms.NumericUpDown();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.numIoTPortNumber4 = new System.Windows.Forms.NumericUpDown();
            this.cmbGroups4 = new HelperLibrary.AdvComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.tbOpenTime4 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.tabAdvanced = new System.Windows.Forms.TabPage();
            this.chkGuestSignOut = new System.Windows.Forms.CheckBox();
            this.numPurgeHistory = new System.Windows.Forms.NumericUpDown();
            this.chkUpdateKiosk = new System.Windows.Forms.CheckBox();
            this.chkStartinTray = new System.Windows.Forms.CheckBox();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.toolTipPortNum = new System.Windows.Forms.ToolTip( this.components );
            this.toolTipRelayNum = new System.Windows.Forms.ToolTip( this.components );
            this.tcSettings.SuspendLayout();
            this.tabEBServer.SuspendLayout();
            this.tabComms.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.comPorts1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.comPort2.SuspendLayout();
            this.grpBox4.SuspendLayout();
            this.grpBox3.SuspendLayout();
            this.tabDoorControl.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabGlobalDoorCtrl.SuspendLayout();
            this.tabDCPort1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numRelayNumber ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numIoTPortNumber ) ).BeginInit();
            this.tabDCPort2.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numRelayNumber2 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numIoTPortNumber2 ) ).BeginInit();
            this.tabDCPort3.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numRelayNumber3 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numIoTPortNumber3 ) ).BeginInit();
            this.tabDCPort4.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numRelayNumber4 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numIoTPortNumber4 ) ).BeginInit();
            this.tabAdvanced.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numPurgeHistory ) ).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.Image = global::EIOBoard_Punch.Properties.Resources.FloppyDisk16;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point( 143, 347 );
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size( 75, 28 );
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "  &Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler( this.BtnSave_Click );
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::EIOBoard_Punch.Properties.Resources.Close16;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point( 305, 347 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75, 28 );
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "   &Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler( this.BtnCancel_Click );
            // 
            // chkSuppressMessages
            // 
            this.chkSuppressMessages.AutoSize = true;
            this.chkSuppressMessages.Location = new System.Drawing.Point( 11, 15 );
            this.chkSuppressMessages.Name = "chkSuppressMessages";
            this.chkSuppressMessages.Size = new System.Drawing.Size( 120, 17 );
            this.chkSuppressMessages.TabIndex = 0;
            this.chkSuppressMessages.Text = "Suppress messages";
            this.chkSuppressMessages.UseVisualStyleBackColor = true;
            this.chkSuppressMessages.CheckedChanged += new System.EventHandler( this.Value_Changed );
            // 
            // tcSettings
            // 
            this.tcSettings.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) 
            | System.Windows.Forms.AnchorStyles.Left ) 
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.tcSettings.Controls.Add( this.tabEBServer );
            this.tcSettings.Controls.Add( this.tabComms );
            this.tcSettings.Controls.Add( this.tabDoorControl );
            this.tcSettings.Controls.Add( this.tabAdvanced );
            this.tcSettings.Location = new System.Drawing.Point( 2, 3 );
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size( 519, 338 );
            this.tcSettings.TabIndex = 0;
            this.tcSettings.SelectedIndexChanged += new System.EventHandler( this.TcSettings_SelectedIndexChanged );
            // 
            // tabEBServer
            // 
            this.tabEBServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabEBServer.Controls.Add( this.tbComment );
            this.tabEBServer.Controls.Add( this.label4 );
            this.tabEBServer.Controls.Add( this.btnEBTestConnection );
            this.tabEBServer.Controls.Add( this.tbEBPassword );
            this.tabEBServer.Controls.Add( this.tbEBUsername );
            this.tabEBServer.Controls.Add( this.tbEBServer );
            this.tabEBServer.Controls.Add( this.lblEBPassword );
            this.tabEBServer.Controls.Add( this.lblEBUsername );
            this.tabEBServer.Controls.Add( this.lblEBServer );
            this.tabEBServer.Location = new System.Drawing.Point( 4, 22 );
            this.tabEBServer.Name = "tabEBServer";
            this.tabEBServer.Size = new System.Drawing.Size( 511, 312 );
            this.tabEBServer.TabIndex = 1;
            this.tabEBServer.Text = "EIOBoard Server";
            this.tabEBServer.UseVisualStyleBackColor = true;
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point( 85, 91 );
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size( 285, 20 );
            this.tbComment.TabIndex = 7;
            this.tbComment.TextChanged += new System.EventHandler( this.TbEBUsername_TextChanged );
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 27, 95 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 54, 13 );
            this.label4.TabIndex = 6;
            this.label4.Text = "Comment:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnEBTestConnection
            // 
            this.btnEBTestConnection.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnEBTestConnection.Image = global::EIOBoard_Punch.Properties.Resources.CorrectAlt16;
            this.btnEBTestConnection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEBTestConnection.Location = new System.Drawing.Point( 197, 257 );
            this.btnEBTestConnection.Name = "btnEBTestConnection";
            this.btnEBTestConnection.Size = new System.Drawing.Size( 107, 28 );
            this.btnEBTestConnection.TabIndex = 8;
            this.btnEBTestConnection.Text = "    &Test Connection";
            this.btnEBTestConnection.UseVisualStyleBackColor = true;
            this.btnEBTestConnection.Click += new System.EventHandler( this.BtnEBTestConnection_Click );
            // 
            // tbEBPassword
            // 
            this.tbEBPassword.Location = new System.Drawing.Point( 85, 65 );
            this.tbEBPassword.Name = "tbEBPassword";
            this.tbEBPassword.Size = new System.Drawing.Size( 285, 20 );
            this.tbEBPassword.TabIndex = 5;
            this.tbEBPassword.UseSystemPasswordChar = true;
            this.tbEBPassword.TextChanged += new System.EventHandler( this.TbEBUsername_TextChanged );
            // 
            // tbEBUsername
            // 
            this.tbEBUsername.Location = new System.Drawing.Point( 85, 39 );
            this.tbEBUsername.Name = "tbEBUsername";
            this.tbEBUsername.Size = new System.Drawing.Size( 285, 20 );
            this.tbEBUsername.TabIndex = 3;
            this.tbEBUsername.TextChanged += new System.EventHandler( this.TbEBUsername_TextChanged );
            // 
            // tbEBServer
            // 
            this.tbEBServer.AccessibleDescription = "";
            this.tbEBServer.AccessibleName = "";
            this.tbEBServer.Location = new System.Drawing.Point( 85, 13 );
            this.tbEBServer.Name = "tbEBServer";
            this.tbEBServer.Size = new System.Drawing.Size( 285, 20 );
            this.tbEBServer.TabIndex = 1;
            this.tbEBServer.TextChanged += new System.EventHandler( this.TbEBUsername_TextChanged );
            // 
            // lblEBPassword
            // 
            this.lblEBPassword.AutoSize = true;
            this.lblEBPassword.Location = new System.Drawing.Point( 27, 69 );
            this.lblEBPassword.Name = "lblEBPassword";
            this.lblEBPassword.Size = new System.Drawing.Size( 56, 13 );
            this.lblEBPassword.TabIndex = 4;
            this.lblEBPassword.Text = "Password:";
            this.lblEBPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEBUsername
            // 
            this.lblEBUsername.AutoSize = true;
            this.lblEBUsername.Location = new System.Drawing.Point( 25, 43 );
            this.lblEBUsername.Name = "lblEBUsername";
            this.lblEBUsername.Size = new System.Drawing.Size( 58, 13 );
            this.lblEBUsername.TabIndex = 2;
            this.lblEBUsername.Text = "Username:";
            this.lblEBUsername.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEBServer
            // 
            this.lblEBServer.AutoSize = true;
            this.lblEBServer.Location = new System.Drawing.Point( 9, 17 );
            this.lblEBServer.Name = "lblEBServer";
            this.lblEBServer.Size = new System.Drawing.Size( 74, 13 );
            this.lblEBServer.TabIndex = 0;
            this.lblEBServer.Text = "Web Address:";
            this.lblEBServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabComms
            // 
            this.tabComms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabComms.Controls.Add( this.tabControl1 );
            this.tabComms.Controls.Add( this.chkShowSerialPortDebugInfo );
            this.tabComms.Controls.Add( this.chkRemoveLeadingDigit );
            this.tabComms.Location = new System.Drawing.Point( 4, 22 );
            this.tabComms.Name = "tabComms";
            this.tabComms.Size = new System.Drawing.Size( 511, 312 );
            this.tabComms.TabIndex = 0;
            this.tabComms.Text = "Comms";
            this.tabComms.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add( this.comPorts1 );
            this.tabControl1.Controls.Add( this.comPort2 );
            this.tabControl1.Location = new System.Drawing.Point( -1, -1 );
            this.tabControl1.Margin = new System.Windows.Forms.Padding( 3, 3, 7, 3 );
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point( 3, 3 );
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size( 504, 285 );
            this.tabControl1.TabIndex = 4;
            // 
            // comPorts1
            // 
            this.comPorts1.Controls.Add( this.groupBox2 );
            this.comPorts1.Controls.Add( this.groupBox1 );
            this.comPorts1.Location = new System.Drawing.Point( 4, 22 );
            this.comPorts1.Name = "comPorts1";
            this.comPorts1.Padding = new System.Windows.Forms.Padding( 3 );
            this.comPorts1.Size = new System.Drawing.Size( 496, 259 );
            this.comPorts1.TabIndex = 0;
            this.comPorts1.Text = "Com Ports 1 & 2  ";
            this.comPorts1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add( this.lblOnlyIfStatus2 );
            this.groupBox2.Controls.Add( this.cbOnlyIfStatus2 );
            this.groupBox2.Controls.Add( this.cbBaud2 );
            this.groupBox2.Controls.Add( this.label12 );
            this.groupBox2.Controls.Add( this.cbStatus2 );
            this.groupBox2.Controls.Add( this.label7 );
            this.groupBox2.Controls.Add( this.cbPort2 );
            this.groupBox2.Controls.Add( this.label5 );
            this.groupBox2.Controls.Add( this.rbPCProx2 );
            this.groupBox2.Controls.Add( this.rbBioScript2 );
            this.groupBox2.Controls.Add( this.rbMagneticStrip2 );
            this.groupBox2.Controls.Add( this.rbNone2 );
            this.groupBox2.Location = new System.Drawing.Point( 254, 3 );
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size( 235, 250 );
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Com Port 2";
            // 
            // lblOnlyIfStatus2
            // 
            this.lblOnlyIfStatus2.AutoSize = true;
            this.lblOnlyIfStatus2.Location = new System.Drawing.Point( 9, 188 );
            this.lblOnlyIfStatus2.Name = "lblOnlyIfStatus2";
            this.lblOnlyIfStatus2.Size = new System.Drawing.Size( 183, 13 );
            this.lblOnlyIfStatus2.TabIndex = 12;
            this.lblOnlyIfStatus2.Text = "Only update status if current status is:";
            // 
            // cbOnlyIfStatus2
            // 
            this.cbOnlyIfStatus2.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cbOnlyIfStatus2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbOnlyIfStatus2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOnlyIfStatus2.FormattingEnabled = true;
            this.cbOnlyIfStatus2.Location = new System.Drawing.Point( 47, 211 );
            this.cbOnlyIfStatus2.Name = "cbOnlyIfStatus2";
            this.cbOnlyIfStatus2.SelectedItemName = null;
            this.cbOnlyIfStatus2.SelectedItemTag = null;
            this.cbOnlyIfStatus2.Size = new System.Drawing.Size( 121, 21 );
            this.cbOnlyIfStatus2.TabIndex = 13;
            this.cbOnlyIfStatus2.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // cbBaud2
            // 
            this.cbBaud2.FormattingEnabled = true;
            this.cbBaud2.Location = new System.Drawing.Point( 47, 73 );
            this.cbBaud2.Name = "cbBaud2";
            this.cbBaud2.Size = new System.Drawing.Size( 121, 21 );
            this.cbBaud2.TabIndex = 5;
            this.cbBaud2.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point( 6, 76 );
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size( 32, 13 );
            this.label12.TabIndex = 4;
            this.label12.Text = "Baud";
            // 
            // cbStatus2
            // 
            this.cbStatus2.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cbStatus2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbStatus2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus2.FormattingEnabled = true;
            this.cbStatus2.Location = new System.Drawing.Point( 47, 19 );
            this.cbStatus2.Name = "cbStatus2";
            this.cbStatus2.SelectedItemName = null;
            this.cbStatus2.SelectedItemTag = null;
            this.cbStatus2.Size = new System.Drawing.Size( 121, 21 );
            this.cbStatus2.TabIndex = 1;
            this.cbStatus2.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point( 6, 22 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 37, 13 );
            this.label7.TabIndex = 0;
            this.label7.Text = "Status";
            // 
            // cbPort2
            // 
            this.cbPort2.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cbPort2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPort2.FormattingEnabled = true;
            this.cbPort2.Location = new System.Drawing.Point( 47, 46 );
            this.cbPort2.Name = "cbPort2";
            this.cbPort2.SelectedItemName = null;
            this.cbPort2.SelectedItemTag = null;
            this.cbPort2.Size = new System.Drawing.Size( 121, 21 );
            this.cbPort2.Sorted = true;
            this.cbPort2.TabIndex = 3;
            this.cbPort2.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 6, 49 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 26, 13 );
            this.label5.TabIndex = 2;
            this.label5.Text = "Port";
            // 
            // rbPCProx2
            // 
            this.rbPCProx2.AutoSize = true;
            this.rbPCProx2.Location = new System.Drawing.Point( 9, 164 );
            this.rbPCProx2.Name = "rbPCProx2";
            this.rbPCProx2.Size = new System.Drawing.Size( 105, 17 );
            this.rbPCProx2.TabIndex = 9;
            this.rbPCProx2.TabStop = true;
            this.rbPCProx2.Text = "PCProx/Barcode";
            this.rbPCProx2.UseVisualStyleBackColor = true;
            this.rbPCProx2.CheckedChanged += new System.EventHandler( this.Port2Option_CheckedChanged );
            // 
            // rbBioScript2
            // 
            this.rbBioScript2.AutoSize = true;
            this.rbBioScript2.Location = new System.Drawing.Point( 9, 143 );
            this.rbBioScript2.Name = "rbBioScript2";
            this.rbBioScript2.Size = new System.Drawing.Size( 67, 17 );
            this.rbBioScript2.TabIndex = 8;
            this.rbBioScript2.TabStop = true;
            this.rbBioScript2.Text = "BioScript";
            this.rbBioScript2.UseVisualStyleBackColor = true;
            this.rbBioScript2.CheckedChanged += new System.EventHandler( this.Port2Option_CheckedChanged );
            // 
            // rbMagneticStrip2
            // 
            this.rbMagneticStrip2.AutoSize = true;
            this.rbMagneticStrip2.Location = new System.Drawing.Point( 9, 122 );
            this.rbMagneticStrip2.Name = "rbMagneticStrip2";
            this.rbMagneticStrip2.Size = new System.Drawing.Size( 93, 17 );
            this.rbMagneticStrip2.TabIndex = 7;
            this.rbMagneticStrip2.TabStop = true;
            this.rbMagneticStrip2.Text = "Magnetic Strip";
            this.rbMagneticStrip2.UseVisualStyleBackColor = true;
            this.rbMagneticStrip2.CheckedChanged += new System.EventHandler( this.Port2Option_CheckedChanged );
            // 
            // rbNone2
            // 
            this.rbNone2.AutoSize = true;
            this.rbNone2.Location = new System.Drawing.Point( 9, 101 );
            this.rbNone2.Name = "rbNone2";
            this.rbNone2.Size = new System.Drawing.Size( 51, 17 );
            this.rbNone2.TabIndex = 6;
            this.rbNone2.TabStop = true;
            this.rbNone2.Text = "None";
            this.rbNone2.UseVisualStyleBackColor = true;
            this.rbNone2.CheckedChanged += new System.EventHandler( this.Port2Option_CheckedChanged );
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.lblOnlyIfStatus1 );
            this.groupBox1.Controls.Add( this.cbOnlyIfStatus1 );
            this.groupBox1.Controls.Add( this.cbBaud1 );
            this.groupBox1.Controls.Add( this.label10 );
            this.groupBox1.Controls.Add( this.cbStatus1 );
            this.groupBox1.Controls.Add( this.label6 );
            this.groupBox1.Controls.Add( this.cbPort1 );
            this.groupBox1.Controls.Add( this.label3 );
            this.groupBox1.Controls.Add( this.rbPCProx1 );
            this.groupBox1.Controls.Add( this.rbBioScript1 );
            this.groupBox1.Controls.Add( this.rbMagneticStrip1 );
            this.groupBox1.Controls.Add( this.rbNone1 );
            this.groupBox1.Location = new System.Drawing.Point( 3, 3 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 235, 250 );
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Com Port 1";
            // 
            // lblOnlyIfStatus1
            // 
            this.lblOnlyIfStatus1.AutoSize = true;
            this.lblOnlyIfStatus1.Location = new System.Drawing.Point( 9, 188 );
            this.lblOnlyIfStatus1.Name = "lblOnlyIfStatus1";
            this.lblOnlyIfStatus1.Size = new System.Drawing.Size( 183, 13 );
            this.lblOnlyIfStatus1.TabIndex = 10;
            this.lblOnlyIfStatus1.Text = "Only update status if current status is:";
            // 
            // cbOnlyIfStatus1
            // 
            this.cbOnlyIfStatus1.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cbOnlyIfStatus1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbOnlyIfStatus1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOnlyIfStatus1.FormattingEnabled = true;
            this.cbOnlyIfStatus1.Location = new System.Drawing.Point( 47, 211 );
            this.cbOnlyIfStatus1.Name = "cbOnlyIfStatus1";
            this.cbOnlyIfStatus1.SelectedItemName = null;
            this.cbOnlyIfStatus1.SelectedItemTag = null;
            this.cbOnlyIfStatus1.Size = new System.Drawing.Size( 121, 21 );
            this.cbOnlyIfStatus1.TabIndex = 11;
            this.cbOnlyIfStatus1.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // cbBaud1
            // 
            this.cbBaud1.FormattingEnabled = true;
            this.cbBaud1.Location = new System.Drawing.Point( 47, 73 );
            this.cbBaud1.Name = "cbBaud1";
            this.cbBaud1.Size = new System.Drawing.Size( 121, 21 );
            this.cbBaud1.TabIndex = 5;
            this.cbBaud1.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point( 6, 76 );
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size( 32, 13 );
            this.label10.TabIndex = 4;
            this.label10.Text = "Baud";
            // 
            // cbStatus1
            // 
            this.cbStatus1.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cbStatus1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbStatus1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus1.FormattingEnabled = true;
            this.cbStatus1.Location = new System.Drawing.Point( 47, 19 );
            this.cbStatus1.Name = "cbStatus1";
            this.cbStatus1.SelectedItemName = null;
            this.cbStatus1.SelectedItemTag = null;
            this.cbStatus1.Size = new System.Drawing.Size( 121, 21 );
            this.cbStatus1.TabIndex = 1;
            this.cbStatus1.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 6, 22 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 37, 13 );
            this.label6.TabIndex = 0;
            this.label6.Text = "Status";
            // 
            // cbPort1
            // 
            this.cbPort1.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cbPort1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPort1.FormattingEnabled = true;
            this.cbPort1.Location = new System.Drawing.Point( 47, 46 );
            this.cbPort1.Name = "cbPort1";
            this.cbPort1.SelectedItemName = null;
            this.cbPort1.SelectedItemTag = null;
            this.cbPort1.Size = new System.Drawing.Size( 121, 21 );
            this.cbPort1.Sorted = true;
            this.cbPort1.TabIndex = 3;
            this.cbPort1.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 6, 49 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 26, 13 );
            this.label3.TabIndex = 2;
            this.label3.Text = "Port";
            // 
            // rbPCProx1
            // 
            this.rbPCProx1.AutoSize = true;
            this.rbPCProx1.Location = new System.Drawing.Point( 9, 164 );
            this.rbPCProx1.Name = "rbPCProx1";
            this.rbPCProx1.Size = new System.Drawing.Size( 105, 17 );
            this.rbPCProx1.TabIndex = 9;
            this.rbPCProx1.TabStop = true;
            this.rbPCProx1.Text = "PCProx/Barcode";
            this.rbPCProx1.UseVisualStyleBackColor = true;
            this.rbPCProx1.CheckedChanged += new System.EventHandler( this.Port1Option_CheckedChanged );
            // 
            // rbBioScript1
            // 
            this.rbBioScript1.AutoSize = true;
            this.rbBioScript1.Location = new System.Drawing.Point( 9, 143 );
            this.rbBioScript1.Name = "rbBioScript1";
            this.rbBioScript1.Size = new System.Drawing.Size( 67, 17 );
            this.rbBioScript1.TabIndex = 8;
            this.rbBioScript1.TabStop = true;
            this.rbBioScript1.Text = "BioScript";
            this.rbBioScript1.UseVisualStyleBackColor = true;
            this.rbBioScript1.CheckedChanged += new System.EventHandler( this.Port1Option_CheckedChanged );
            // 
            // rbMagneticStrip1
            // 
            this.rbMagneticStrip1.AutoSize = true;
            this.rbMagneticStrip1.Location = new System.Drawing.Point( 9, 122 );
            this.rbMagneticStrip1.Name = "rbMagneticStrip1";
            this.rbMagneticStrip1.Size = new System.Drawing.Size( 93, 17 );
            this.rbMagneticStrip1.TabIndex = 7;
            this.rbMagneticStrip1.TabStop = true;
            this.rbMagneticStrip1.Text = "Magnetic Strip";
            this.rbMagneticStrip1.UseVisualStyleBackColor = true;
            this.rbMagneticStrip1.CheckedChanged += new System.EventHandler( this.Port1Option_CheckedChanged );
            // 
            // rbNone1
            // 
            this.rbNone1.AutoSize = true;
            this.rbNone1.Location = new System.Drawing.Point( 9, 101 );
            this.rbNone1.Name = "rbNone1";
            this.rbNone1.Size = new System.Drawing.Size( 51, 17 );
            this.rbNone1.TabIndex = 6;
            this.rbNone1.TabStop = true;
            this.rbNone1.Text = "None";
            this.rbNone1.UseVisualStyleBackColor = true;
            this.rbNone1.CheckedChanged += new System.EventHandler( this.Port1Option_CheckedChanged );
            // 
            // comPort2
            // 
            this.comPort2.Controls.Add( this.grpBox4 );
            this.comPort2.Controls.Add( this.grpBox3 );
            this.comPort2.Location = new System.Drawing.Point( 4, 22 );
            this.comPort2.Name = "comPort2";
            this.comPort2.Padding = new System.Windows.Forms.Padding( 3 );
            this.comPort2.Size = new System.Drawing.Size( 496, 259 );
            this.comPort2.TabIndex = 1;
            this.comPort2.Text = "Com Ports 3 & 4  ";
            this.comPort2.UseVisualStyleBackColor = true;
            // 
            // grpBox4
            // 
            this.grpBox4.Controls.Add( this.lblOnlyIfStatus4 );
            this.grpBox4.Controls.Add( this.cbOnlyIfStatus4 );
            this.grpBox4.Controls.Add( this.cbBaud4 );
            this.grpBox4.Controls.Add( this.label14 );
            this.grpBox4.Controls.Add( this.cbStatus4 );
            this.grpBox4.Controls.Add( this.label15 );
            this.grpBox4.Controls.Add( this.cbPort4 );
            this.grpBox4.Controls.Add( this.label16 );
            this.grpBox4.Controls.Add( this.rbPCProx4 );
            this.grpBox4.Controls.Add( this.rbBioScript4 );
            this.grpBox4.Controls.Add( this.rbMagneticStrip4 );
            this.grpBox4.Controls.Add( this.rbNone4 );
            this.grpBox4.Location = new System.Drawing.Point( 254, 3 );
            this.grpBox4.Name = "grpBox4";
            this.grpBox4.Size = new System.Drawing.Size( 235, 250 );
            this.grpBox4.TabIndex = 5;
            this.grpBox4.TabStop = false;
            this.grpBox4.Text = "Com Port 4";
            // 
            // lblOnlyIfStatus4
            // 
            this.lblOnlyIfStatus4.AutoSize = true;
            this.lblOnlyIfStatus4.Location = new System.Drawing.Point( 9, 188 );
            this.lblOnlyIfStatus4.Name = "lblOnlyIfStatus4";
            this.lblOnlyIfStatus4.Size = new System.Drawing.Size( 183, 13 );
            this.lblOnlyIfStatus4.TabIndex = 14;
            this.lblOnlyIfStatus4.Text = "Only update status if current status is:";
            // 
            // cbOnlyIfStatus4
            // 
            this.cbOnlyIfStatus4.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cbOnlyIfStatus4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbOnlyIfStatus4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOnlyIfStatus4.FormattingEnabled = true;
            this.cbOnlyIfStatus4.Location = new System.Drawing.Point( 47, 211 );
            this.cbOnlyIfStatus4.Name = "cbOnlyIfStatus4";
            this.cbOnlyIfStatus4.SelectedItemName = null;
            this.cbOnlyIfStatus4.SelectedItemTag = null;
            this.cbOnlyIfStatus4.Size = new System.Drawing.Size( 121, 21 );
            this.cbOnlyIfStatus4.TabIndex = 15;
            this.cbOnlyIfStatus4.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // cbBaud4
            // 
            this.cbBaud4.FormattingEnabled = true;
            this.cbBaud4.Location = new System.Drawing.Point( 47, 73 );
            this.cbBaud4.Name = "cbBaud4";
            this.cbBaud4.Size = new System.Drawing.Size( 121, 21 );
            this.cbBaud4.TabIndex = 5;
            this.cbBaud4.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point( 6, 76 );
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size( 32, 13 );
            this.label14.TabIndex = 4;
            this.label14.Text = "Baud";
            // 
            // cbStatus4
            // 
            this.cbStatus4.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cbStatus4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbStatus4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus4.FormattingEnabled = true;
            this.cbStatus4.Location = new System.Drawing.Point( 47, 19 );
            this.cbStatus4.Name = "cbStatus4";
            this.cbStatus4.SelectedItemName = null;
            this.cbStatus4.SelectedItemTag = null;
            this.cbStatus4.Size = new System.Drawing.Size( 121, 21 );
            this.cbStatus4.TabIndex = 1;
            this.cbStatus4.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point( 6, 22 );
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size( 37, 13 );
            this.label15.TabIndex = 0;
            this.label15.Text = "Status";
            // 
            // cbPort4
            // 
            this.cbPort4.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cbPort4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPort4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPort4.FormattingEnabled = true;
            this.cbPort4.Location = new System.Drawing.Point( 47, 46 );
            this.cbPort4.Name = "cbPort4";
            this.cbPort4.SelectedItemName = null;
            this.cbPort4.SelectedItemTag = null;
            this.cbPort4.Size = new System.Drawing.Size( 121, 21 );
            this.cbPort4.Sorted = true;
            this.cbPort4.TabIndex = 3;
            this.cbPort4.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point( 6, 49 );
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size( 26, 13 );
            this.label16.TabIndex = 2;
            this.label16.Text = "Port";
            // 
            // rbPCProx4
            // 
            this.rbPCProx4.AutoSize = true;
            this.rbPCProx4.Location = new System.Drawing.Point( 9, 164 );
            this.rbPCProx4.Name = "rbPCProx4";
            this.rbPCProx4.Size = new System.Drawing.Size( 105, 17 );
            this.rbPCProx4.TabIndex = 9;
            this.rbPCProx4.TabStop = true;
            this.rbPCProx4.Text = "PCProx/Barcode";
            this.rbPCProx4.UseVisualStyleBackColor = true;
            this.rbPCProx4.CheckedChanged += new System.EventHandler( this.Port4Option_CheckedChanged );
            // 
            // rbBioScript4
            // 
            this.rbBioScript4.AutoSize = true;
            this.rbBioScript4.Location = new System.Drawing.Point( 9, 143 );
            this.rbBioScript4.Name = "rbBioScript4";
            this.rbBioScript4.Size = new System.Drawing.Size( 67, 17 );
            this.rbBioScript4.TabIndex = 8;
            this.rbBioScript4.TabStop = true;
            this.rbBioScript4.Text = "BioScript";
            this.rbBioScript4.UseVisualStyleBackColor = true;
            this.rbBioScript4.CheckedChanged += new System.EventHandler( this.Port4Option_CheckedChanged );
            // 
            // rbMagneticStrip4
            // 
            this.rbMagneticStrip4.AutoSize = true;
            this.rbMagneticStrip4.Location = new System.Drawing.Point( 9, 122 );
            this.rbMagneticStrip4.Name = "rbMagneticStrip4";
            this.rbMagneticStrip4.Size = new System.Drawing.Size( 93, 17 );
            this.rbMagneticStrip4.TabIndex = 7;
            this.rbMagneticStrip4.TabStop = true;
            this.rbMagneticStrip4.Text = "Magnetic Strip";
            this.rbMagneticStrip4.UseVisualStyleBackColor = true;
            this.rbMagneticStrip4.CheckedChanged += new System.EventHandler( this.Port4Option_CheckedChanged );
            // 
            // rbNone4
            // 
            this.rbNone4.AutoSize = true;
            this.rbNone4.Location = new System.Drawing.Point( 9, 101 );
            this.rbNone4.Name = "rbNone4";
            this.rbNone4.Size = new System.Drawing.Size( 51, 17 );
            this.rbNone4.TabIndex = 6;
            this.rbNone4.TabStop = true;
            this.rbNone4.Text = "None";
            this.rbNone4.UseVisualStyleBackColor = true;
            this.rbNone4.CheckedChanged += new System.EventHandler( this.Port4Option_CheckedChanged );
            // 
            // grpBox3
            // 
            this.grpBox3.Controls.Add( this.lblOnlyIfStatus3 );
            this.grpBox3.Controls.Add( this.cbOnlyIfStatus3 );
            this.grpBox3.Controls.Add( this.cbBaud3 );
            this.grpBox3.Controls.Add( this.label17 );
            this.grpBox3.Controls.Add( this.cbStatus3 );
            this.grpBox3.Controls.Add( this.label18 );
            this.grpBox3.Controls.Add( this.cbPort3 );
            this.grpBox3.Controls.Add( this.label19 );
            this.grpBox3.Controls.Add( this.rbPCProx3 );
            this.grpBox3.Controls.Add( this.rbBioScript3 );
            this.grpBox3.Controls.Add( this.rbMagneticStrip3 );
            this.grpBox3.Controls.Add( this.rbNone3 );
            this.grpBox3.Location = new System.Drawing.Point( 3, 3 );
            this.grpBox3.Name = "grpBox3";
            this.grpBox3.Size = new System.Drawing.Size( 235, 250 );
            this.grpBox3.TabIndex = 4;
            this.grpBox3.TabStop = false;
            this.grpBox3.Text = "Com Port 3";
            // 
            // lblOnlyIfStatus3
            // 
            this.lblOnlyIfStatus3.AutoSize = true;
            this.lblOnlyIfStatus3.Location = new System.Drawing.Point( 9, 188 );
            this.lblOnlyIfStatus3.Name = "lblOnlyIfStatus3";
            this.lblOnlyIfStatus3.Size = new System.Drawing.Size( 183, 13 );
            this.lblOnlyIfStatus3.TabIndex = 12;
            this.lblOnlyIfStatus3.Text = "Only update status if current status is:";
            // 
            // cbOnlyIfStatus3
            // 
            this.cbOnlyIfStatus3.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cbOnlyIfStatus3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbOnlyIfStatus3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOnlyIfStatus3.FormattingEnabled = true;
            this.cbOnlyIfStatus3.Location = new System.Drawing.Point( 47, 211 );
            this.cbOnlyIfStatus3.Name = "cbOnlyIfStatus3";
            this.cbOnlyIfStatus3.SelectedItemName = null;
            this.cbOnlyIfStatus3.SelectedItemTag = null;
            this.cbOnlyIfStatus3.Size = new System.Drawing.Size( 121, 21 );
            this.cbOnlyIfStatus3.TabIndex = 13;
            this.cbOnlyIfStatus3.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // cbBaud3
            // 
            this.cbBaud3.FormattingEnabled = true;
            this.cbBaud3.Location = new System.Drawing.Point( 47, 73 );
            this.cbBaud3.Name = "cbBaud3";
            this.cbBaud3.Size = new System.Drawing.Size( 121, 21 );
            this.cbBaud3.TabIndex = 5;
            this.cbBaud3.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point( 6, 76 );
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size( 32, 13 );
            this.label17.TabIndex = 4;
            this.label17.Text = "Baud";
            // 
            // cbStatus3
            // 
            this.cbStatus3.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cbStatus3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbStatus3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus3.FormattingEnabled = true;
            this.cbStatus3.Location = new System.Drawing.Point( 47, 19 );
            this.cbStatus3.Name = "cbStatus3";
            this.cbStatus3.SelectedItemName = null;
            this.cbStatus3.SelectedItemTag = null;
            this.cbStatus3.Size = new System.Drawing.Size( 121, 21 );
            this.cbStatus3.TabIndex = 1;
            this.cbStatus3.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point( 6, 22 );
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size( 37, 13 );
            this.label18.TabIndex = 0;
            this.label18.Text = "Status";
            // 
            // cbPort3
            // 
            this.cbPort3.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cbPort3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPort3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPort3.FormattingEnabled = true;
            this.cbPort3.Location = new System.Drawing.Point( 47, 46 );
            this.cbPort3.Name = "cbPort3";
            this.cbPort3.SelectedItemName = null;
            this.cbPort3.SelectedItemTag = null;
            this.cbPort3.Size = new System.Drawing.Size( 121, 21 );
            this.cbPort3.Sorted = true;
            this.cbPort3.TabIndex = 3;
            this.cbPort3.SelectedIndexChanged += new System.EventHandler( this.Value_Changed );
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point( 6, 49 );
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size( 26, 13 );
            this.label19.TabIndex = 2;
            this.label19.Text = "Port";
            // 
            // rbPCProx3
            // 
            this.rbPCProx3.AutoSize = true;
            this.rbPCProx3.Location = new System.Drawing.Point( 9, 164 );
            this.rbPCProx3.Name = "rbPCProx3";
            this.rbPCProx3.Size = new System.Drawing.Size( 105, 17 );
            this.rbPCProx3.TabIndex = 9;
            this.rbPCProx3.TabStop = true;
            this.rbPCProx3.Text = "PCProx/Barcode";
            this.rbPCProx3.UseVisualStyleBackColor = true;
            this.rbPCProx3.CheckedChanged += new System.EventHandler( this.Port3Option_CheckedChanged );
            // 
            // rbBioScript3
            // 
            this.rbBioScript3.AutoSize = true;
            this.rbBioScript3.Location = new System.Drawing.Point( 9, 143 );
            this.rbBioScript3.Name = "rbBioScript3";
            this.rbBioScript3.Size = new System.Drawing.Size( 67, 17 );
            this.rbBioScript3.TabIndex = 8;
            this.rbBioScript3.TabStop = true;
            this.rbBioScript3.Text = "BioScript";
            this.rbBioScript3.UseVisualStyleBackColor = true;
            this.rbBioScript3.CheckedChanged += new System.EventHandler( this.Port3Option_CheckedChanged );
            // 
            // rbMagneticStrip3
            // 
            this.rbMagneticStrip3.AutoSize = true;
            this.rbMagneticStrip3.Location = new System.Drawing.Point( 9, 122 );
            this.rbMagneticStrip3.Name = "rbMagneticStrip3";
            this.rbMagneticStrip3.Size = new System.Drawing.Size( 93, 17 );
            this.rbMagneticStrip3.TabIndex = 7;
            this.rbMagneticStrip3.TabStop = true;
            this.rbMagneticStrip3.Text = "Magnetic Strip";
            this.rbMagneticStrip3.UseVisualStyleBackColor = true;
            this.rbMagneticStrip3.CheckedChanged += new System.EventHandler( this.Port3Option_CheckedChanged );
            // 
            // rbNone3
            // 
            this.rbNone3.AutoSize = true;
            this.rbNone3.Location = new System.Drawing.Point( 9, 101 );
            this.rbNone3.Name = "rbNone3";
            this.rbNone3.Size = new System.Drawing.Size( 51, 17 );
            this.rbNone3.TabIndex = 6;
            this.rbNone3.TabStop = true;
            this.rbNone3.Text = "None";
            this.rbNone3.UseVisualStyleBackColor = true;
            this.rbNone3.CheckedChanged += new System.EventHandler( this.Port3Option_CheckedChanged );
            // 
            // chkShowSerialPortDebugInfo
            // 
            this.chkShowSerialPortDebugInfo.AutoSize = true;
            this.chkShowSerialPortDebugInfo.Location = new System.Drawing.Point( 204, 290 );
            this.chkShowSerialPortDebugInfo.Name = "chkShowSerialPortDebugInfo";
            this.chkShowSerialPortDebugInfo.Size = new System.Drawing.Size( 151, 17 );
            this.chkShowSerialPortDebugInfo.TabIndex = 3;
            this.chkShowSerialPortDebugInfo.Text = "Log Serial Port Debug Info";
            this.chkShowSerialPortDebugInfo.UseVisualStyleBackColor = true;
            this.chkShowSerialPortDebugInfo.CheckedChanged += new System.EventHandler( this.Value_Changed );
            // 
            // chkRemoveLeadingDigit
            // 
            this.chkRemoveLeadingDigit.AutoSize = true;
            this.chkRemoveLeadingDigit.Location = new System.Drawing.Point( 6, 290 );
            this.chkRemoveLeadingDigit.Name = "chkRemoveLeadingDigit";
            this.chkRemoveLeadingDigit.Size = new System.Drawing.Size( 131, 17 );
            this.chkRemoveLeadingDigit.TabIndex = 2;
            this.chkRemoveLeadingDigit.Text = "Remove Leading Digit";
            this.chkRemoveLeadingDigit.UseVisualStyleBackColor = true;
            this.chkRemoveLeadingDigit.CheckedChanged += new System.EventHandler( this.Value_Changed );
            // 
            // tabDoorControl
            // 
            this.tabDoorControl.Controls.Add( this.tabControl2 );
            this.tabDoorControl.Location = new System.Drawing.Point( 4, 22 );
            this.tabDoorControl.Name = "tabDoorControl";
            this.tabDoorControl.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabDoorControl.Size = new System.Drawing.Size( 511, 312 );
            this.tabDoorControl.TabIndex = 4;
            this.tabDoorControl.Text = "Door Control";
            this.tabDoorControl.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add( this.tabGlobalDoorCtrl );
            this.tabControl2.Controls.Add( this.tabDCPort1 );
            this.tabControl2.Controls.Add( this.tabDCPort2 );
            this.tabControl2.Controls.Add( this.tabDCPort3 );
            this.tabControl2.Controls.Add( this.tabDCPort4 );
            this.tabControl2.Location = new System.Drawing.Point( 0, 0 );
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size( 504, 306 );
            this.tabControl2.TabIndex = 0;
            // 
            // tabGlobalDoorCtrl
            // 
            this.tabGlobalDoorCtrl.Controls.Add( this.btnRelayMgr );
            this.tabGlobalDoorCtrl.Controls.Add( this.chkIotRelay );
            this.tabGlobalDoorCtrl.Controls.Add( this.chkEchoAction );
            this.tabGlobalDoorCtrl.Controls.Add( this.chkEnableKeypadControl );
            this.tabGlobalDoorCtrl.Controls.Add( this.chkOpenBeep );
            this.tabGlobalDoorCtrl.Controls.Add( this.chkDoorControl );
            this.tabGlobalDoorCtrl.Location = new System.Drawing.Point( 4, 22 );
            this.tabGlobalDoorCtrl.Name = "tabGlobalDoorCtrl";
            this.tabGlobalDoorCtrl.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabGlobalDoorCtrl.Size = new System.Drawing.Size( 496, 280 );
            this.tabGlobalDoorCtrl.TabIndex = 0;
            this.tabGlobalDoorCtrl.Text = "General  ";
            this.tabGlobalDoorCtrl.UseVisualStyleBackColor = true;
            // 
            // btnRelayMgr
            // 
            this.btnRelayMgr.Location = new System.Drawing.Point( 158, 59 );
            this.btnRelayMgr.Margin = new System.Windows.Forms.Padding( 2 );
            this.btnRelayMgr.Name = "btnRelayMgr";
            this.btnRelayMgr.Size = new System.Drawing.Size( 119, 22 );
            this.btnRelayMgr.TabIndex = 38;
            this.btnRelayMgr.Text = "Manage Relays";
            this.btnRelayMgr.UseVisualStyleBackColor = true;
            this.btnRelayMgr.Click += new System.EventHandler( this.BtnRelayMgr_Click );
            // 
            // chkIotRelay
            // 
            this.chkIotRelay.AutoSize = true;
            this.chkIotRelay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.chkIotRelay.Location = new System.Drawing.Point( 6, 63 );
            this.chkIotRelay.Margin = new System.Windows.Forms.Padding( 2 );
            this.chkIotRelay.Name = "chkIotRelay";
            this.chkIotRelay.Size = new System.Drawing.Size( 117, 17 );
            this.chkIotRelay.TabIndex = 37;
            this.chkIotRelay.Text = "Enable PoE Relays";
            this.chkIotRelay.UseVisualStyleBackColor = true;
            this.chkIotRelay.CheckedChanged += new System.EventHandler( this.ChkIotRelay_CheckedChanged );
            // 
            // chkEchoAction
            // 
            this.chkEchoAction.AutoSize = true;
            this.chkEchoAction.Location = new System.Drawing.Point( 158, 12 );
            this.chkEchoAction.Name = "chkEchoAction";
            this.chkEchoAction.Size = new System.Drawing.Size( 217, 17 );
            this.chkEchoAction.TabIndex = 36;
            this.chkEchoAction.Text = "Send Door Signal to All Connected Ports";
            this.chkEchoAction.UseVisualStyleBackColor = true;
            this.chkEchoAction.CheckedChanged += new System.EventHandler( this.Value_Changed );
            // 
            // chkEnableKeypadControl
            // 
            this.chkEnableKeypadControl.AutoSize = true;
            this.chkEnableKeypadControl.Location = new System.Drawing.Point( 158, 39 );
            this.chkEnableKeypadControl.Name = "chkEnableKeypadControl";
            this.chkEnableKeypadControl.Size = new System.Drawing.Size( 134, 17 );
            this.chkEnableKeypadControl.TabIndex = 33;
            this.chkEnableKeypadControl.Text = "Enable Keypad Control";
            this.chkEnableKeypadControl.UseVisualStyleBackColor = true;
            this.chkEnableKeypadControl.Visible = false;
            this.chkEnableKeypadControl.CheckedChanged += new System.EventHandler( this.Value_Changed );
            // 
            // chkOpenBeep
            // 
            this.chkOpenBeep.AutoSize = true;
            this.chkOpenBeep.Location = new System.Drawing.Point( 6, 39 );
            this.chkOpenBeep.Name = "chkOpenBeep";
            this.chkOpenBeep.Size = new System.Drawing.Size( 80, 17 );
            this.chkOpenBeep.TabIndex = 29;
            this.chkOpenBeep.Text = "Open Beep";
            this.chkOpenBeep.UseVisualStyleBackColor = true;
            this.chkOpenBeep.CheckedChanged += new System.EventHandler( this.Value_Changed );
            // 
            // chkDoorControl
            // 
            this.chkDoorControl.AutoSize = true;
            this.chkDoorControl.Location = new System.Drawing.Point( 6, 12 );
            this.chkDoorControl.Name = "chkDoorControl";
            this.chkDoorControl.Size = new System.Drawing.Size( 85, 17 );
            this.chkDoorControl.TabIndex = 28;
            this.chkDoorControl.Text = "Door Control";
            this.chkDoorControl.UseVisualStyleBackColor = true;
            this.chkDoorControl.CheckedChanged += new System.EventHandler( this.Value_Changed );
            // 
            // tabDCPort1
            // 
            this.tabDCPort1.Controls.Add( this.chkDoorControlOnlyPreregistered );
            this.tabDCPort1.Controls.Add( this.chkDoorControlAllowGuests );
            this.tabDCPort1.Controls.Add( this.cmbStatuses );
            this.tabDCPort1.Controls.Add( this.label20 );
            this.tabDCPort1.Controls.Add( this.cbIotDevices );
            this.tabDCPort1.Controls.Add( this.numRelayNumber );
            this.tabDCPort1.Controls.Add( this.label21 );
            this.tabDCPort1.Controls.Add( this.label22 );
            this.tabDCPort1.Controls.Add( this.label23 );
            this.tabDCPort1.Controls.Add( this.numIoTPortNumber );
            this.tabDCPort1.Controls.Add( this.cmbGroups );
            this.tabDCPort1.Controls.Add( this.label24 );
            this.tabDCPort1.Controls.Add( this.label25 );
            this.tabDCPort1.Controls.Add( this.tbOpenTime );
            this.tabDCPort1.Controls.Add( this.label26 );
            this.tabDCPort1.Location = new System.Drawing.Point( 4, 22 );
            this.tabDCPort1.Name = "tabDCPort1";
            this.tabDCPort1.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabDCPort1.Size = new System.Drawing.Size( 496, 280 );
            this.tabDCPort1.TabIndex = 1;
            this.tabDCPort1.Text = "Port 1 Access";
            this.tabDCPort1.UseVisualStyleBackColor = true;
            // 
            // chkDoorControlOnlyPreregistered
            // 
            this.chkDoorControlOnlyPreregistered.AutoSize = true;
            this.chkDoorControlOnlyPreregistered.Location = new System.Drawing.Point( 168, 100 );
            this.chkDoorControlOnlyPreregistered.Name = "chkDoorControlOnlyPreregistered";
            this.chkDoorControlOnlyPreregistered.Size = new System.Drawing.Size( 188, 17 );
            this.chkDoorControlOnlyPreregistered.TabIndex = 63;
            this.chkDoorControlOnlyPreregistered.Text = "Only Allow Preregistered Non-Staff";
            this.chkDoorControlOnlyPreregistered.UseVisualStyleBackColor = true;
            this.chkDoorControlOnlyPreregistered.CheckedChanged += new System.EventHandler( this.ChkDoorControlAllowGuests_CheckedChanged );
            // 
            // chkDoorControlAllowGuests
            // 
            this.chkDoorControlAllowGuests.AutoSize = true;
            this.chkDoorControlAllowGuests.Location = new System.Drawing.Point( 25, 100 );
            this.chkDoorControlAllowGuests.Name = "chkDoorControlAllowGuests";
            this.chkDoorControlAllowGuests.Size = new System.Drawing.Size( 137, 17 );
            this.chkDoorControlAllowGuests.TabIndex = 62;
            this.chkDoorControlAllowGuests.Tag = "AllowGuests";
            this.chkDoorControlAllowGuests.Text = "Allow Non-Staff Access";
            this.chkDoorControlAllowGuests.UseVisualStyleBackColor = true;
            this.chkDoorControlAllowGuests.CheckedChanged += new System.EventHandler( this.ChkDoorControlAllowGuests_CheckedChanged );
            // 
            // cmbStatuses
            // 
            this.cmbStatuses.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cmbStatuses.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStatuses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatuses.FormattingEnabled = true;
            this.cmbStatuses.Location = new System.Drawing.Point( 199, 68 );
            this.cmbStatuses.Name = "cmbStatuses";
            this.cmbStatuses.SelectedItemName = null;
            this.cmbStatuses.SelectedItemTag = null;
            this.cmbStatuses.Size = new System.Drawing.Size( 135, 21 );
            this.cmbStatuses.TabIndex = 59;
            this.cmbStatuses.SelectedIndexChanged += new System.EventHandler( this.DoorControl_SelectedIndexChanged );
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font( "Tahoma", 8F );
            this.label20.Location = new System.Drawing.Point( 46, 71 );
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size( 134, 13 );
            this.label20.TabIndex = 58;
            this.label20.Text = "Limit access to this Status:";
            // 
            // cbIotDevices
            // 
            this.cbIotDevices.DisplayMember = "IOTDeviceName";
            this.cbIotDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIotDevices.FormattingEnabled = true;
            this.cbIotDevices.Location = new System.Drawing.Point( 142, 128 );
            this.cbIotDevices.Name = "cbIotDevices";
            this.cbIotDevices.Size = new System.Drawing.Size( 192, 21 );
            this.cbIotDevices.TabIndex = 57;
            this.cbIotDevices.ValueMember = "IOTDeviceSys";
            this.cbIotDevices.SelectedIndexChanged += new System.EventHandler( this.CbIotDevices_IndexChanged );
            // 
            // numRelayNumber
            // 
            this.numRelayNumber.Location = new System.Drawing.Point( 142, 181 );
            this.numRelayNumber.Maximum = new decimal( new int[] { 8, 0, 0, 0 } );
            this.numRelayNumber.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
            this.numRelayNumber.Name = "numRelayNumber";
            this.numRelayNumber.Size = new System.Drawing.Size( 44, 20 );
            this.numRelayNumber.TabIndex = 56;
            this.numRelayNumber.Value = new decimal( new int[] { 1, 0, 0, 0 } );
            this.numRelayNumber.ValueChanged += new System.EventHandler( this.NumRelayNumber_ValueChanged );
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point( 46, 183 );
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size( 74, 13 );
            this.label21.TabIndex = 55;
            this.label21.Text = "Relay Number";
            this.toolTipRelayNum.SetToolTip( this.label21, "The Relay Number is the endpoint \r\non the PoE Rleay Device. Access Control\r\nTechnicians will consider this the terminal block.\r\nOthers may think of this as the Relay Port number." );
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point( 46, 157 );
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size( 66, 13 );
            this.label22.TabIndex = 54;
            this.label22.Text = "Port Number";
            this.toolTipPortNum.SetToolTip( this.label22, "The configured Port Number on the PoE Device.\r\nBy default, this Port Number might be 2000.\r\nIt's used to create a TCP/IP Socket connection\r\nto the PoE Device." );
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point( 46, 132 );
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size( 90, 13 );
            this.label23.TabIndex = 53;
            this.label23.Text = "Active PoE Relay";
            // 
            // numIoTPortNumber
            // 
            this.numIoTPortNumber.Location = new System.Drawing.Point( 143, 156 );
            this.numIoTPortNumber.Maximum = new decimal( new int[] { 9999, 0, 0, 0 } );
            this.numIoTPortNumber.Name = "numIoTPortNumber";
            this.numIoTPortNumber.ReadOnly = true;
            this.numIoTPortNumber.Size = new System.Drawing.Size( 57, 20 );
            this.numIoTPortNumber.TabIndex = 52;
            // 
            // cmbGroups
            // 
            this.cmbGroups.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cmbGroups.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups.FormattingEnabled = true;
            this.cmbGroups.Location = new System.Drawing.Point( 199, 41 );
            this.cmbGroups.Name = "cmbGroups";
            this.cmbGroups.SelectedItemName = null;
            this.cmbGroups.SelectedItemTag = null;
            this.cmbGroups.Size = new System.Drawing.Size( 135, 21 );
            this.cmbGroups.TabIndex = 51;
            this.cmbGroups.SelectedIndexChanged += new System.EventHandler( this.DoorControl_SelectedIndexChanged );
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font( "Tahoma", 8F );
            this.label24.Location = new System.Drawing.Point( 46, 44 );
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size( 132, 13 );
            this.label24.TabIndex = 50;
            this.label24.Text = "Limit access to this Group:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point( 285, 18 );
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size( 49, 13 );
            this.label25.TabIndex = 49;
            this.label25.Text = "Seconds";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOpenTime
            // 
            this.tbOpenTime.Location = new System.Drawing.Point( 199, 15 );
            this.tbOpenTime.Name = "tbOpenTime";
            this.tbOpenTime.Size = new System.Drawing.Size( 57, 20 );
            this.tbOpenTime.TabIndex = 48;
            this.tbOpenTime.Text = "10";
            this.tbOpenTime.TextChanged += new System.EventHandler( this.TbEBUsername_TextChanged );
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point( 46, 18 );
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size( 59, 13 );
            this.label26.TabIndex = 47;
            this.label26.Text = "Open Time";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabDCPort2
            // 
            this.tabDCPort2.Controls.Add( this.chkDoorControlOnlyPreregistered2 );
            this.tabDCPort2.Controls.Add( this.chkDoorControlAllowGuests2 );
            this.tabDCPort2.Controls.Add( this.cmbStatuses2 );
            this.tabDCPort2.Controls.Add( this.label8 );
            this.tabDCPort2.Controls.Add( this.cbIotDevices2 );
            this.tabDCPort2.Controls.Add( this.numRelayNumber2 );
            this.tabDCPort2.Controls.Add( this.label9 );
            this.tabDCPort2.Controls.Add( this.label11 );
            this.tabDCPort2.Controls.Add( this.label13 );
            this.tabDCPort2.Controls.Add( this.numIoTPortNumber2 );
            this.tabDCPort2.Controls.Add( this.cmbGroups2 );
            this.tabDCPort2.Controls.Add( this.label27 );
            this.tabDCPort2.Controls.Add( this.label28 );
            this.tabDCPort2.Controls.Add( this.tbOpenTime2 );
            this.tabDCPort2.Controls.Add( this.label29 );
            this.tabDCPort2.Location = new System.Drawing.Point( 4, 22 );
            this.tabDCPort2.Name = "tabDCPort2";
            this.tabDCPort2.Size = new System.Drawing.Size( 496, 280 );
            this.tabDCPort2.TabIndex = 2;
            this.tabDCPort2.Text = "Port 2 Access";
            this.tabDCPort2.UseVisualStyleBackColor = true;
            // 
            // chkDoorControlOnlyPreregistered2
            // 
            this.chkDoorControlOnlyPreregistered2.AutoSize = true;
            this.chkDoorControlOnlyPreregistered2.Location = new System.Drawing.Point( 168, 100 );
            this.chkDoorControlOnlyPreregistered2.Name = "chkDoorControlOnlyPreregistered2";
            this.chkDoorControlOnlyPreregistered2.Size = new System.Drawing.Size( 188, 17 );
            this.chkDoorControlOnlyPreregistered2.TabIndex = 63;
            this.chkDoorControlOnlyPreregistered2.Text = "Only Allow Preregistered Non-Staff";
            this.chkDoorControlOnlyPreregistered2.UseVisualStyleBackColor = true;
            this.chkDoorControlOnlyPreregistered2.CheckedChanged += new System.EventHandler( this.ChkDoorControlAllowGuests2_CheckedChanged );
            // 
            // chkDoorControlAllowGuests2
            // 
            this.chkDoorControlAllowGuests2.AutoSize = true;
            this.chkDoorControlAllowGuests2.Location = new System.Drawing.Point( 25, 100 );
            this.chkDoorControlAllowGuests2.Name = "chkDoorControlAllowGuests2";
            this.chkDoorControlAllowGuests2.Size = new System.Drawing.Size( 137, 17 );
            this.chkDoorControlAllowGuests2.TabIndex = 62;
            this.chkDoorControlAllowGuests2.Tag = "AllowGuests";
            this.chkDoorControlAllowGuests2.Text = "Allow Non-Staff Access";
            this.chkDoorControlAllowGuests2.UseVisualStyleBackColor = true;
            this.chkDoorControlAllowGuests2.CheckedChanged += new System.EventHandler( this.ChkDoorControlAllowGuests2_CheckedChanged );
            // 
            // cmbStatuses2
            // 
            this.cmbStatuses2.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cmbStatuses2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStatuses2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatuses2.FormattingEnabled = true;
            this.cmbStatuses2.Location = new System.Drawing.Point( 199, 68 );
            this.cmbStatuses2.Name = "cmbStatuses2";
            this.cmbStatuses2.SelectedItemName = null;
            this.cmbStatuses2.SelectedItemTag = null;
            this.cmbStatuses2.Size = new System.Drawing.Size( 135, 21 );
            this.cmbStatuses2.TabIndex = 59;
            this.cmbStatuses2.SelectedIndexChanged += new System.EventHandler( this.DoorControl_SelectedIndexChanged );
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font( "Tahoma", 8F );
            this.label8.Location = new System.Drawing.Point( 46, 71 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 134, 13 );
            this.label8.TabIndex = 58;
            this.label8.Text = "Limit access to this Status:";
            // 
            // cbIotDevices2
            // 
            this.cbIotDevices2.DisplayMember = "IOTDeviceName";
            this.cbIotDevices2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIotDevices2.FormattingEnabled = true;
            this.cbIotDevices2.Location = new System.Drawing.Point( 142, 128 );
            this.cbIotDevices2.Name = "cbIotDevices2";
            this.cbIotDevices2.Size = new System.Drawing.Size( 192, 21 );
            this.cbIotDevices2.TabIndex = 57;
            this.cbIotDevices2.ValueMember = "IOTDeviceSys";
            this.cbIotDevices2.SelectedIndexChanged += new System.EventHandler( this.CbIotDevices2_IndexChanged );
            // 
            // numRelayNumber2
            // 
            this.numRelayNumber2.Location = new System.Drawing.Point( 142, 181 );
            this.numRelayNumber2.Maximum = new decimal( new int[] { 8, 0, 0, 0 } );
            this.numRelayNumber2.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
            this.numRelayNumber2.Name = "numRelayNumber2";
            this.numRelayNumber2.Size = new System.Drawing.Size( 44, 20 );
            this.numRelayNumber2.TabIndex = 56;
            this.numRelayNumber2.Value = new decimal( new int[] { 1, 0, 0, 0 } );
            this.numRelayNumber2.ValueChanged += new System.EventHandler( this.NumRelayNumber_ValueChanged );
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point( 46, 183 );
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size( 74, 13 );
            this.label9.TabIndex = 55;
            this.label9.Text = "Relay Number";
            this.toolTipRelayNum.SetToolTip( this.label9, "The Relay Number is the endpoint \r\non the PoE Rleay Device. Access Control\r\nTechnicians will consider this the terminal block.\r\nOthers may think of this as the Relay Port number." );
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point( 46, 157 );
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size( 66, 13 );
            this.label11.TabIndex = 54;
            this.label11.Text = "Port Number";
            this.toolTipPortNum.SetToolTip( this.label11, "The configured Port Number on the PoE Device.\r\nBy default, this Port Number might be 2000.\r\nIt's used to create a TCP/IP Socket connection\r\nto the PoE Device." );
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point( 46, 132 );
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size( 90, 13 );
            this.label13.TabIndex = 53;
            this.label13.Text = "Active PoE Relay";
            // 
            // numIoTPortNumber2
            // 
            this.numIoTPortNumber2.Location = new System.Drawing.Point( 143, 156 );
            this.numIoTPortNumber2.Maximum = new decimal( new int[] { 9999, 0, 0, 0 } );
            this.numIoTPortNumber2.Name = "numIoTPortNumber2";
            this.numIoTPortNumber2.ReadOnly = true;
            this.numIoTPortNumber2.Size = new System.Drawing.Size( 57, 20 );
            this.numIoTPortNumber2.TabIndex = 52;
            this.numIoTPortNumber2.ValueChanged += new System.EventHandler( this.NumRelayNumber_ValueChanged );
            // 
            // cmbGroups2
            // 
            this.cmbGroups2.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cmbGroups2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroups2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups2.FormattingEnabled = true;
            this.cmbGroups2.Location = new System.Drawing.Point( 199, 41 );
            this.cmbGroups2.Name = "cmbGroups2";
            this.cmbGroups2.SelectedItemName = null;
            this.cmbGroups2.SelectedItemTag = null;
            this.cmbGroups2.Size = new System.Drawing.Size( 135, 21 );
            this.cmbGroups2.TabIndex = 51;
            this.cmbGroups2.SelectedIndexChanged += new System.EventHandler( this.DoorControl_SelectedIndexChanged );
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font( "Tahoma", 8F );
            this.label27.Location = new System.Drawing.Point( 46, 44 );
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size( 132, 13 );
            this.label27.TabIndex = 50;
            this.label27.Text = "Limit access to this Group:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point( 285, 18 );
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size( 49, 13 );
            this.label28.TabIndex = 49;
            this.label28.Text = "Seconds";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOpenTime2
            // 
            this.tbOpenTime2.Location = new System.Drawing.Point( 199, 15 );
            this.tbOpenTime2.Name = "tbOpenTime2";
            this.tbOpenTime2.Size = new System.Drawing.Size( 57, 20 );
            this.tbOpenTime2.TabIndex = 48;
            this.tbOpenTime2.Text = "10";
            this.tbOpenTime2.TextChanged += new System.EventHandler( this.TbEBUsername_TextChanged );
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point( 46, 18 );
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size( 59, 13 );
            this.label29.TabIndex = 47;
            this.label29.Text = "Open Time";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabDCPort3
            // 
            this.tabDCPort3.Controls.Add( this.chkDoorControlOnlyPreregistered3 );
            this.tabDCPort3.Controls.Add( this.chkDoorControlAllowGuests3 );
            this.tabDCPort3.Controls.Add( this.cmbStatuses3 );
            this.tabDCPort3.Controls.Add( this.label30 );
            this.tabDCPort3.Controls.Add( this.cbIotDevices3 );
            this.tabDCPort3.Controls.Add( this.numRelayNumber3 );
            this.tabDCPort3.Controls.Add( this.label31 );
            this.tabDCPort3.Controls.Add( this.label32 );
            this.tabDCPort3.Controls.Add( this.label33 );
            this.tabDCPort3.Controls.Add( this.numIoTPortNumber3 );
            this.tabDCPort3.Controls.Add( this.cmbGroups3 );
            this.tabDCPort3.Controls.Add( this.label34 );
            this.tabDCPort3.Controls.Add( this.label35 );
            this.tabDCPort3.Controls.Add( this.tbOpenTime3 );
            this.tabDCPort3.Controls.Add( this.label36 );
            this.tabDCPort3.Location = new System.Drawing.Point( 4, 22 );
            this.tabDCPort3.Name = "tabDCPort3";
            this.tabDCPort3.Size = new System.Drawing.Size( 496, 280 );
            this.tabDCPort3.TabIndex = 3;
            this.tabDCPort3.Text = "Port 3 Access";
            this.tabDCPort3.UseVisualStyleBackColor = true;
            // 
            // chkDoorControlOnlyPreregistered3
            // 
            this.chkDoorControlOnlyPreregistered3.AutoSize = true;
            this.chkDoorControlOnlyPreregistered3.Location = new System.Drawing.Point( 168, 100 );
            this.chkDoorControlOnlyPreregistered3.Name = "chkDoorControlOnlyPreregistered3";
            this.chkDoorControlOnlyPreregistered3.Size = new System.Drawing.Size( 188, 17 );
            this.chkDoorControlOnlyPreregistered3.TabIndex = 63;
            this.chkDoorControlOnlyPreregistered3.Text = "Only Allow Preregistered Non-Staff";
            this.chkDoorControlOnlyPreregistered3.UseVisualStyleBackColor = true;
            this.chkDoorControlOnlyPreregistered3.CheckedChanged += new System.EventHandler( this.ChkDoorControlAllowGuests3_CheckedChanged );
            // 
            // chkDoorControlAllowGuests3
            // 
            this.chkDoorControlAllowGuests3.AutoSize = true;
            this.chkDoorControlAllowGuests3.Location = new System.Drawing.Point( 25, 100 );
            this.chkDoorControlAllowGuests3.Name = "chkDoorControlAllowGuests3";
            this.chkDoorControlAllowGuests3.Size = new System.Drawing.Size( 137, 17 );
            this.chkDoorControlAllowGuests3.TabIndex = 62;
            this.chkDoorControlAllowGuests3.Tag = "AllowGuests";
            this.chkDoorControlAllowGuests3.Text = "Allow Non-Staff Access";
            this.chkDoorControlAllowGuests3.UseVisualStyleBackColor = true;
            this.chkDoorControlAllowGuests3.CheckedChanged += new System.EventHandler( this.ChkDoorControlAllowGuests3_CheckedChanged );
            // 
            // cmbStatuses3
            // 
            this.cmbStatuses3.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cmbStatuses3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStatuses3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatuses3.FormattingEnabled = true;
            this.cmbStatuses3.Location = new System.Drawing.Point( 199, 68 );
            this.cmbStatuses3.Name = "cmbStatuses3";
            this.cmbStatuses3.SelectedItemName = null;
            this.cmbStatuses3.SelectedItemTag = null;
            this.cmbStatuses3.Size = new System.Drawing.Size( 135, 21 );
            this.cmbStatuses3.TabIndex = 59;
            this.cmbStatuses3.SelectedIndexChanged += new System.EventHandler( this.DoorControl_SelectedIndexChanged );
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font( "Tahoma", 8F );
            this.label30.Location = new System.Drawing.Point( 46, 71 );
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size( 134, 13 );
            this.label30.TabIndex = 58;
            this.label30.Text = "Limit access to this Status:";
            // 
            // cbIotDevices3
            // 
            this.cbIotDevices3.DisplayMember = "IOTDeviceName";
            this.cbIotDevices3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIotDevices3.FormattingEnabled = true;
            this.cbIotDevices3.Location = new System.Drawing.Point( 142, 128 );
            this.cbIotDevices3.Name = "cbIotDevices3";
            this.cbIotDevices3.Size = new System.Drawing.Size( 192, 21 );
            this.cbIotDevices3.TabIndex = 57;
            this.cbIotDevices3.ValueMember = "IOTDeviceSys";
            this.cbIotDevices3.SelectedIndexChanged += new System.EventHandler( this.CbIotDevices3_IndexChanged );
            // 
            // numRelayNumber3
            // 
            this.numRelayNumber3.Location = new System.Drawing.Point( 142, 181 );
            this.numRelayNumber3.Maximum = new decimal( new int[] { 8, 0, 0, 0 } );
            this.numRelayNumber3.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
            this.numRelayNumber3.Name = "numRelayNumber3";
            this.numRelayNumber3.Size = new System.Drawing.Size( 44, 20 );
            this.numRelayNumber3.TabIndex = 56;
            this.numRelayNumber3.Value = new decimal( new int[] { 1, 0, 0, 0 } );
            this.numRelayNumber3.ValueChanged += new System.EventHandler( this.NumRelayNumber_ValueChanged );
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point( 46, 183 );
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size( 74, 13 );
            this.label31.TabIndex = 55;
            this.label31.Text = "Relay Number";
            this.toolTipRelayNum.SetToolTip( this.label31, "The Relay Number is the endpoint \r\non the PoE Rleay Device. Access Control\r\nTechnicians will consider this the terminal block.\r\nOthers may think of this as the Relay Port number." );
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point( 46, 157 );
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size( 66, 13 );
            this.label32.TabIndex = 54;
            this.label32.Text = "Port Number";
            this.toolTipPortNum.SetToolTip( this.label32, "The configured Port Number on the PoE Device.\r\nBy default, this Port Number might be 2000.\r\nIt's used to create a TCP/IP Socket connection\r\nto the PoE Device." );
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point( 46, 132 );
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size( 90, 13 );
            this.label33.TabIndex = 53;
            this.label33.Text = "Active PoE Relay";
            // 
            // numIoTPortNumber3
            // 
            this.numIoTPortNumber3.Location = new System.Drawing.Point( 143, 156 );
            this.numIoTPortNumber3.Maximum = new decimal( new int[] { 9999, 0, 0, 0 } );
            this.numIoTPortNumber3.Name = "numIoTPortNumber3";
            this.numIoTPortNumber3.ReadOnly = true;
            this.numIoTPortNumber3.Size = new System.Drawing.Size( 57, 20 );
            this.numIoTPortNumber3.TabIndex = 52;
            this.numIoTPortNumber3.ValueChanged += new System.EventHandler( this.NumRelayNumber_ValueChanged );
            // 
            // cmbGroups3
            // 
            this.cmbGroups3.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cmbGroups3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroups3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups3.FormattingEnabled = true;
            this.cmbGroups3.Location = new System.Drawing.Point( 199, 41 );
            this.cmbGroups3.Name = "cmbGroups3";
            this.cmbGroups3.SelectedItemName = null;
            this.cmbGroups3.SelectedItemTag = null;
            this.cmbGroups3.Size = new System.Drawing.Size( 135, 21 );
            this.cmbGroups3.TabIndex = 51;
            this.cmbGroups3.SelectedIndexChanged += new System.EventHandler( this.DoorControl_SelectedIndexChanged );
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font( "Tahoma", 8F );
            this.label34.Location = new System.Drawing.Point( 46, 44 );
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size( 132, 13 );
            this.label34.TabIndex = 50;
            this.label34.Text = "Limit access to this Group:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point( 285, 18 );
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size( 49, 13 );
            this.label35.TabIndex = 49;
            this.label35.Text = "Seconds";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOpenTime3
            // 
            this.tbOpenTime3.Location = new System.Drawing.Point( 199, 15 );
            this.tbOpenTime3.Name = "tbOpenTime3";
            this.tbOpenTime3.Size = new System.Drawing.Size( 57, 20 );
            this.tbOpenTime3.TabIndex = 48;
            this.tbOpenTime3.Text = "10";
            this.tbOpenTime3.TextChanged += new System.EventHandler( this.NumRelayNumber_ValueChanged );
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point( 46, 18 );
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size( 59, 13 );
            this.label36.TabIndex = 47;
            this.label36.Text = "Open Time";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabDCPort4
            // 
            this.tabDCPort4.Controls.Add( this.chkDoorControlOnlyPreregistered4 );
            this.tabDCPort4.Controls.Add( this.chkDoorControlAllowGuests4 );
            this.tabDCPort4.Controls.Add( this.cmbStatuses4 );
            this.tabDCPort4.Controls.Add( this.label37 );
            this.tabDCPort4.Controls.Add( this.cbIotDevices4 );
            this.tabDCPort4.Controls.Add( this.numRelayNumber4 );
            this.tabDCPort4.Controls.Add( this.label38 );
            this.tabDCPort4.Controls.Add( this.label39 );
            this.tabDCPort4.Controls.Add( this.label40 );
            this.tabDCPort4.Controls.Add( this.numIoTPortNumber4 );
            this.tabDCPort4.Controls.Add( this.cmbGroups4 );
            this.tabDCPort4.Controls.Add( this.label41 );
            this.tabDCPort4.Controls.Add( this.label42 );
            this.tabDCPort4.Controls.Add( this.tbOpenTime4 );
            this.tabDCPort4.Controls.Add( this.label43 );
            this.tabDCPort4.Location = new System.Drawing.Point( 4, 22 );
            this.tabDCPort4.Name = "tabDCPort4";
            this.tabDCPort4.Size = new System.Drawing.Size( 496, 280 );
            this.tabDCPort4.TabIndex = 4;
            this.tabDCPort4.Text = "Port 4 Access";
            this.tabDCPort4.UseVisualStyleBackColor = true;
            // 
            // chkDoorControlOnlyPreregistered4
            // 
            this.chkDoorControlOnlyPreregistered4.AutoSize = true;
            this.chkDoorControlOnlyPreregistered4.Location = new System.Drawing.Point( 168, 100 );
            this.chkDoorControlOnlyPreregistered4.Name = "chkDoorControlOnlyPreregistered4";
            this.chkDoorControlOnlyPreregistered4.Size = new System.Drawing.Size( 188, 17 );
            this.chkDoorControlOnlyPreregistered4.TabIndex = 63;
            this.chkDoorControlOnlyPreregistered4.Text = "Only Allow Preregistered Non-Staff";
            this.chkDoorControlOnlyPreregistered4.UseVisualStyleBackColor = true;
            this.chkDoorControlOnlyPreregistered4.CheckedChanged += new System.EventHandler( this.ChkDoorControlAllowGuests4_CheckedChanged );
            // 
            // chkDoorControlAllowGuests4
            // 
            this.chkDoorControlAllowGuests4.AutoSize = true;
            this.chkDoorControlAllowGuests4.Location = new System.Drawing.Point( 25, 100 );
            this.chkDoorControlAllowGuests4.Name = "chkDoorControlAllowGuests4";
            this.chkDoorControlAllowGuests4.Size = new System.Drawing.Size( 137, 17 );
            this.chkDoorControlAllowGuests4.TabIndex = 62;
            this.chkDoorControlAllowGuests4.Tag = "AllowGuests";
            this.chkDoorControlAllowGuests4.Text = "Allow Non-Staff Access";
            this.chkDoorControlAllowGuests4.UseVisualStyleBackColor = true;
            this.chkDoorControlAllowGuests4.CheckedChanged += new System.EventHandler( this.ChkDoorControlAllowGuests4_CheckedChanged );
            // 
            // cmbStatuses4
            // 
            this.cmbStatuses4.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cmbStatuses4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStatuses4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatuses4.FormattingEnabled = true;
            this.cmbStatuses4.Location = new System.Drawing.Point( 199, 68 );
            this.cmbStatuses4.Name = "cmbStatuses4";
            this.cmbStatuses4.SelectedItemName = null;
            this.cmbStatuses4.SelectedItemTag = null;
            this.cmbStatuses4.Size = new System.Drawing.Size( 135, 21 );
            this.cmbStatuses4.TabIndex = 59;
            this.cmbStatuses4.SelectedIndexChanged += new System.EventHandler( this.DoorControl_SelectedIndexChanged );
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font( "Tahoma", 8F );
            this.label37.Location = new System.Drawing.Point( 46, 71 );
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size( 134, 13 );
            this.label37.TabIndex = 58;
            this.label37.Text = "Limit access to this Status:";
            // 
            // cbIotDevices4
            // 
            this.cbIotDevices4.DisplayMember = "IOTDeviceName";
            this.cbIotDevices4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIotDevices4.FormattingEnabled = true;
            this.cbIotDevices4.Location = new System.Drawing.Point( 142, 128 );
            this.cbIotDevices4.Name = "cbIotDevices4";
            this.cbIotDevices4.Size = new System.Drawing.Size( 192, 21 );
            this.cbIotDevices4.TabIndex = 57;
            this.cbIotDevices4.ValueMember = "IOTDeviceSys";
            this.cbIotDevices4.SelectedIndexChanged += new System.EventHandler( this.CbIotDevices4_IndexChanged );
            // 
            // numRelayNumber4
            // 
            this.numRelayNumber4.Location = new System.Drawing.Point( 142, 181 );
            this.numRelayNumber4.Maximum = new decimal( new int[] { 8, 0, 0, 0 } );
            this.numRelayNumber4.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
            this.numRelayNumber4.Name = "numRelayNumber4";
            this.numRelayNumber4.Size = new System.Drawing.Size( 44, 20 );
            this.numRelayNumber4.TabIndex = 56;
            this.numRelayNumber4.Value = new decimal( new int[] { 1, 0, 0, 0 } );
            this.numRelayNumber4.ValueChanged += new System.EventHandler( this.NumRelayNumber_ValueChanged );
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point( 46, 183 );
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size( 74, 13 );
            this.label38.TabIndex = 55;
            this.label38.Text = "Relay Number";
            this.toolTipRelayNum.SetToolTip( this.label38, "The Relay Number is the endpoint \r\non the PoE Rleay Device. Access Control\r\nTechnicians will consider this the terminal block.\r\nOthers may think of this as the Relay Port number." );
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point( 46, 157 );
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size( 66, 13 );
            this.label39.TabIndex = 54;
            this.label39.Text = "Port Number";
            this.toolTipPortNum.SetToolTip( this.label39, "The configured Port Number on the PoE Device.\r\nBy default, this Port Number might be 2000.\r\nIt's used to create a TCP/IP Socket connection\r\nto the PoE Device." );
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point( 46, 132 );
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size( 90, 13 );
            this.label40.TabIndex = 53;
            this.label40.Text = "Active PoE Relay";
            // 
            // numIoTPortNumber4
            // 
            this.numIoTPortNumber4.Location = new System.Drawing.Point( 143, 156 );
            this.numIoTPortNumber4.Maximum = new decimal( new int[] { 9999, 0, 0, 0 } );
            this.numIoTPortNumber4.Name = "numIoTPortNumber4";
            this.numIoTPortNumber4.ReadOnly = true;
            this.numIoTPortNumber4.Size = new System.Drawing.Size( 57, 20 );
            this.numIoTPortNumber4.TabIndex = 52;
            // 
            // cmbGroups4
            // 
            this.cmbGroups4.BorderItemColor = System.Drawing.SystemColors.Window;
            this.cmbGroups4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroups4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups4.FormattingEnabled = true;
            this.cmbGroups4.Location = new System.Drawing.Point( 199, 41 );
            this.cmbGroups4.Name = "cmbGroups4";
            this.cmbGroups4.SelectedItemName = null;
            this.cmbGroups4.SelectedItemTag = null;
            this.cmbGroups4.Size = new System.Drawing.Size( 135, 21 );
            this.cmbGroups4.TabIndex = 51;
            this.cmbGroups4.SelectedIndexChanged += new System.EventHandler( this.DoorControl_SelectedIndexChanged );
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font( "Tahoma", 8F );
            this.label41.Location = new System.Drawing.Point( 46, 44 );
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size( 132, 13 );
            this.label41.TabIndex = 50;
            this.label41.Text = "Limit access to this Group:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point( 285, 18 );
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size( 49, 13 );
            this.label42.TabIndex = 49;
            this.label42.Text = "Seconds";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOpenTime4
            // 
            this.tbOpenTime4.Location = new System.Drawing.Point( 199, 15 );
            this.tbOpenTime4.Name = "tbOpenTime4";
            this.tbOpenTime4.Size = new System.Drawing.Size( 57, 20 );
            this.tbOpenTime4.TabIndex = 48;
            this.tbOpenTime4.Text = "10";
            this.tbOpenTime4.TextChanged += new System.EventHandler( this.TbEBUsername_TextChanged );
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point( 46, 18 );
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size( 59, 13 );
            this.label43.TabIndex = 47;
            this.label43.Text = "Open Time";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabAdvanced
            // 
            this.tabAdvanced.Controls.Add( this.chkGuestSignOut );
            this.tabAdvanced.Controls.Add( this.numPurgeHistory );
            this.tabAdvanced.Controls.Add( this.chkUpdateKiosk );
            this.tabAdvanced.Controls.Add( this.chkStartinTray );
            this.tabAdvanced.Controls.Add( this.btnClearLog );
            this.tabAdvanced.Controls.Add( this.label2 );
            this.tabAdvanced.Controls.Add( this.label1 );
            this.tabAdvanced.Controls.Add( this.chkSuppressMessages );
            this.tabAdvanced.Location = new System.Drawing.Point( 4, 22 );
            this.tabAdvanced.Name = "tabAdvanced";
            this.tabAdvanced.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabAdvanced.Size = new System.Drawing.Size( 511, 312 );
            this.tabAdvanced.TabIndex = 3;
            this.tabAdvanced.Text = "Advanced";
            this.tabAdvanced.UseVisualStyleBackColor = true;
            // 
            // chkGuestSignOut
            // 
            this.chkGuestSignOut.AutoSize = true;
            this.chkGuestSignOut.Location = new System.Drawing.Point( 11, 107 );
            this.chkGuestSignOut.Name = "chkGuestSignOut";
            this.chkGuestSignOut.Size = new System.Drawing.Size( 215, 17 );
            this.chkGuestSignOut.TabIndex = 8;
            this.chkGuestSignOut.Text = "Status type of out implies guest sign out ";
            this.chkGuestSignOut.UseVisualStyleBackColor = true;
            this.chkGuestSignOut.CheckedChanged += new System.EventHandler( this.chkSignOutGuests_CheckedChanged );
            // 
            // numPurgeHistory
            // 
            this.numPurgeHistory.Location = new System.Drawing.Point( 170, 81 );
            this.numPurgeHistory.Maximum = new decimal( new int[] { 9999, 0, 0, 0 } );
            this.numPurgeHistory.Name = "numPurgeHistory";
            this.numPurgeHistory.Size = new System.Drawing.Size( 56, 20 );
            this.numPurgeHistory.TabIndex = 7;
            this.numPurgeHistory.Value = new decimal( new int[] { 30, 0, 0, 0 } );
            this.numPurgeHistory.ValueChanged += new System.EventHandler( this.NumRelayNumber_ValueChanged );
            // 
            // chkUpdateKiosk
            // 
            this.chkUpdateKiosk.AutoSize = true;
            this.chkUpdateKiosk.Checked = true;
            this.chkUpdateKiosk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpdateKiosk.Location = new System.Drawing.Point( 11, 61 );
            this.chkUpdateKiosk.Name = "chkUpdateKiosk";
            this.chkUpdateKiosk.Size = new System.Drawing.Size( 283, 17 );
            this.chkUpdateKiosk.TabIndex = 2;
            this.chkUpdateKiosk.Text = "After Successful Punch, Refresh Status View on Kiosk";
            this.chkUpdateKiosk.UseVisualStyleBackColor = true;
            this.chkUpdateKiosk.CheckedChanged += new System.EventHandler( this.Value_Changed );
            // 
            // chkStartinTray
            // 
            this.chkStartinTray.AutoSize = true;
            this.chkStartinTray.Location = new System.Drawing.Point( 11, 38 );
            this.chkStartinTray.Name = "chkStartinTray";
            this.chkStartinTray.Size = new System.Drawing.Size( 142, 17 );
            this.chkStartinTray.TabIndex = 1;
            this.chkStartinTray.Text = "Show icon in system tray";
            this.chkStartinTray.UseVisualStyleBackColor = true;
            this.chkStartinTray.CheckedChanged += new System.EventHandler( this.Value_Changed );
            // 
            // btnClearLog
            // 
            this.btnClearLog.Image = global::EIOBoard_Punch.Properties.Resources.DocDel16;
            this.btnClearLog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearLog.Location = new System.Drawing.Point( 264, 77 );
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size( 75, 28 );
            this.btnClearLog.TabIndex = 6;
            this.btnClearLog.Text = "     Clear &Log";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new System.EventHandler( this.BtnClearLog_Click );
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 228, 85 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 29, 13 );
            this.label2.TabIndex = 5;
            this.label2.Text = "days";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 8, 84 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 156, 13 );
            this.label1.TabIndex = 3;
            this.label1.Text = "Purge history records older than";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnApply.Image = global::EIOBoard_Punch.Properties.Resources.FloppyDiskAlt16;
            this.btnApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApply.Location = new System.Drawing.Point( 224, 347 );
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size( 75, 28 );
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "    &Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler( this.BtnApply_Click );
            // 
            // toolTipPortNum
            // 
            this.toolTipPortNum.AutoPopDelay = 5000;
            this.toolTipPortNum.InitialDelay = 200;
            this.toolTipPortNum.ReshowDelay = 100;
            this.toolTipPortNum.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipPortNum.ToolTipTitle = "TCP Port Number";
            // 
            // toolTipRelayNum
            // 
            this.toolTipRelayNum.AutoPopDelay = 5000;
            this.toolTipRelayNum.InitialDelay = 200;
            this.toolTipRelayNum.ReshowDelay = 100;
            this.toolTipRelayNum.ToolTipTitle = "PoE Relay Number or Endpoint";
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size( 522, 382 );
            this.Controls.Add( this.btnApply );
            this.Controls.Add( this.tcSettings );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnSave );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EIOBoard Settings";
            this.Load += new System.EventHandler( this.SettingsForm_Load );
            this.tcSettings.ResumeLayout( false );
            this.tabEBServer.ResumeLayout( false );
            this.tabEBServer.PerformLayout();
            this.tabComms.ResumeLayout( false );
            this.tabComms.PerformLayout();
            this.tabControl1.ResumeLayout( false );
            this.comPorts1.ResumeLayout( false );
            this.groupBox2.ResumeLayout( false );
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.comPort2.ResumeLayout( false );
            this.grpBox4.ResumeLayout( false );
            this.grpBox4.PerformLayout();
            this.grpBox3.ResumeLayout( false );
            this.grpBox3.PerformLayout();
            this.tabDoorControl.ResumeLayout( false );
            this.tabControl2.ResumeLayout( false );
            this.tabGlobalDoorCtrl.ResumeLayout( false );
            this.tabGlobalDoorCtrl.PerformLayout();
            this.tabDCPort1.ResumeLayout( false );
            this.tabDCPort1.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numRelayNumber ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numIoTPortNumber ) ).EndInit();
            this.tabDCPort2.ResumeLayout( false );
            this.tabDCPort2.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numRelayNumber2 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numIoTPortNumber2 ) ).EndInit();
            this.tabDCPort3.ResumeLayout( false );
            this.tabDCPort3.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numRelayNumber3 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numIoTPortNumber3 ) ).EndInit();
            this.tabDCPort4.ResumeLayout( false );
            this.tabDCPort4.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numRelayNumber4 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numIoTPortNumber4 ) ).EndInit();
            this.tabAdvanced.ResumeLayout( false );
            this.tabAdvanced.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numPurgeHistory ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkSuppressMessages;
        internal System.Windows.Forms.TabControl tcSettings;
        internal System.Windows.Forms.Button btnEBTestConnection;
        internal System.Windows.Forms.TextBox tbEBPassword;
        internal System.Windows.Forms.TextBox tbEBUsername;
        internal System.Windows.Forms.TextBox tbEBServer;
        internal System.Windows.Forms.Label lblEBPassword;
        internal System.Windows.Forms.Label lblEBUsername;
        internal System.Windows.Forms.Label lblEBServer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClearLog;
        public System.Windows.Forms.TabPage tabEBServer;
        public System.Windows.Forms.TabPage tabComms;
        public System.Windows.Forms.TabPage tabAdvanced;
        private System.Windows.Forms.CheckBox chkStartinTray;
        private System.Windows.Forms.CheckBox chkRemoveLeadingDigit;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.CheckBox chkShowSerialPortDebugInfo;
        internal System.Windows.Forms.TextBox tbComment;
        internal System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabDoorControl;
        private System.Windows.Forms.CheckBox chkUpdateKiosk;
        public System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage comPorts1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbBaud2;
        private System.Windows.Forms.Label label12;
        private HelperLibrary.AdvComboBox cbStatus2;
        private System.Windows.Forms.Label label7;
        private HelperLibrary.AdvComboBox cbPort2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbPCProx2;
        private System.Windows.Forms.RadioButton rbBioScript2;
        private System.Windows.Forms.RadioButton rbMagneticStrip2;
        private System.Windows.Forms.RadioButton rbNone2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbBaud1;
        private System.Windows.Forms.Label label10;
        private HelperLibrary.AdvComboBox cbStatus1;
        private System.Windows.Forms.Label label6;
        private HelperLibrary.AdvComboBox cbPort1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbPCProx1;
        private System.Windows.Forms.RadioButton rbBioScript1;
        private System.Windows.Forms.RadioButton rbMagneticStrip1;
        private System.Windows.Forms.RadioButton rbNone1;
        private System.Windows.Forms.TabPage comPort2;
        private System.Windows.Forms.GroupBox grpBox4;
        private System.Windows.Forms.ComboBox cbBaud4;
        private System.Windows.Forms.Label label14;
        private HelperLibrary.AdvComboBox cbStatus4;
        private System.Windows.Forms.Label label15;
        private HelperLibrary.AdvComboBox cbPort4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton rbPCProx4;
        private System.Windows.Forms.RadioButton rbBioScript4;
        private System.Windows.Forms.RadioButton rbMagneticStrip4;
        private System.Windows.Forms.RadioButton rbNone4;
        private System.Windows.Forms.GroupBox grpBox3;
        private System.Windows.Forms.ComboBox cbBaud3;
        private System.Windows.Forms.Label label17;
        private HelperLibrary.AdvComboBox cbStatus3;
        private System.Windows.Forms.Label label18;
        private HelperLibrary.AdvComboBox cbPort3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.RadioButton rbPCProx3;
        private System.Windows.Forms.RadioButton rbBioScript3;
        private System.Windows.Forms.RadioButton rbMagneticStrip3;
        private System.Windows.Forms.RadioButton rbNone3;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabGlobalDoorCtrl;
        private System.Windows.Forms.Button btnRelayMgr;
        private System.Windows.Forms.CheckBox chkIotRelay;
        private System.Windows.Forms.CheckBox chkEchoAction;
        private System.Windows.Forms.CheckBox chkEnableKeypadControl;
        private System.Windows.Forms.CheckBox chkOpenBeep;
        private System.Windows.Forms.CheckBox chkDoorControl;
        private System.Windows.Forms.TabPage tabDCPort1;
        private System.Windows.Forms.TabPage tabDCPort2;
        private System.Windows.Forms.TabPage tabDCPort3;
        private System.Windows.Forms.TabPage tabDCPort4;
        private System.Windows.Forms.ToolTip toolTipPortNum;
        private System.Windows.Forms.ToolTip toolTipRelayNum;
        private HelperLibrary.AdvComboBox cmbStatuses;
        internal System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbIotDevices;
        private System.Windows.Forms.NumericUpDown numRelayNumber;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown numIoTPortNumber;
        private HelperLibrary.AdvComboBox cmbGroups;
        internal System.Windows.Forms.Label label24;
        internal System.Windows.Forms.Label label25;
        internal System.Windows.Forms.TextBox tbOpenTime;
        internal System.Windows.Forms.Label label26;
        private HelperLibrary.AdvComboBox cmbStatuses2;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbIotDevices2;
        private System.Windows.Forms.NumericUpDown numRelayNumber2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numIoTPortNumber2;
        private HelperLibrary.AdvComboBox cmbGroups2;
        internal System.Windows.Forms.Label label27;
        internal System.Windows.Forms.Label label28;
        internal System.Windows.Forms.TextBox tbOpenTime2;
        internal System.Windows.Forms.Label label29;
        private HelperLibrary.AdvComboBox cmbStatuses3;
        internal System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cbIotDevices3;
        private System.Windows.Forms.NumericUpDown numRelayNumber3;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.NumericUpDown numIoTPortNumber3;
        private HelperLibrary.AdvComboBox cmbGroups3;
        internal System.Windows.Forms.Label label34;
        internal System.Windows.Forms.Label label35;
        internal System.Windows.Forms.TextBox tbOpenTime3;
        internal System.Windows.Forms.Label label36;
        private HelperLibrary.AdvComboBox cmbStatuses4;
        internal System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cbIotDevices4;
        private System.Windows.Forms.NumericUpDown numRelayNumber4;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.NumericUpDown numIoTPortNumber4;
        private HelperLibrary.AdvComboBox cmbGroups4;
        internal System.Windows.Forms.Label label41;
        internal System.Windows.Forms.Label label42;
        internal System.Windows.Forms.TextBox tbOpenTime4;
        internal System.Windows.Forms.Label label43;
        private System.Windows.Forms.NumericUpDown numPurgeHistory;
        private System.Windows.Forms.CheckBox chkDoorControlOnlyPreregistered2;
        private System.Windows.Forms.CheckBox chkDoorControlAllowGuests2;
        private System.Windows.Forms.CheckBox chkDoorControlOnlyPreregistered3;
        private System.Windows.Forms.CheckBox chkDoorControlAllowGuests3;
        private System.Windows.Forms.CheckBox chkDoorControlOnlyPreregistered4;
        private System.Windows.Forms.CheckBox chkDoorControlAllowGuests4;
        private System.Windows.Forms.CheckBox chkDoorControlOnlyPreregistered;
        private System.Windows.Forms.CheckBox chkDoorControlAllowGuests;
        private System.Windows.Forms.CheckBox chkGuestSignOut;
        private HelperLibrary.AdvComboBox cbOnlyIfStatus1;
        private System.Windows.Forms.Label lblOnlyIfStatus1;
        private System.Windows.Forms.Label lblOnlyIfStatus2;
        private HelperLibrary.AdvComboBox cbOnlyIfStatus2;
        private System.Windows.Forms.Label lblOnlyIfStatus4;
        private HelperLibrary.AdvComboBox cbOnlyIfStatus4;
        private System.Windows.Forms.Label lblOnlyIfStatus3;
        private HelperLibrary.AdvComboBox cbOnlyIfStatus3;
    }
}
