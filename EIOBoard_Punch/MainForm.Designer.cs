namespace EIOBoard_Punch
{
   partial class MainForm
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

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
         System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer treeListViewItemCollectionComparer1 = new System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer();
         System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer treeListViewItemCollectionComparer2 = new System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer();
         this.ilDomain = new System.Windows.Forms.ImageList(this.components);
         this.MainMenu = new System.Windows.Forms.MenuStrip();
         this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.openAppFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.synchronizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
         this.MainServiceControlPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.startServiceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         this.stopServiceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         this.restartServiceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.clearLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.viewAdminLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.viewServiceLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
         this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.StatusBar = new System.Windows.Forms.StatusStrip();
         this.tsslMessage = new System.Windows.Forms.ToolStripStatusLabel();
         this.tsProgress = new System.Windows.Forms.ToolStripProgressBar();
         this.btnSendData = new System.Windows.Forms.Button();
         this.timerMessage = new System.Windows.Forms.Timer(this.components);
         this.btnRestartService = new System.Windows.Forms.Button();
         this.btnStopService = new System.Windows.Forms.Button();
         this.btnStartService = new System.Windows.Forms.Button();
         this.btnServiceControlPanel = new System.Windows.Forms.Button();
         this.cmsUser = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.copyErrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.copyRawDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.niTray = new System.Windows.Forms.NotifyIcon(this.components);
         this.cmsTray = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.EIOBoardPunchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.ServiceControlPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.openAppFolderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
         this.startServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.stopServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.restartServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
         this.viewAdminLogToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         this.viewServiceLogToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
         this.settingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
         this.timerService = new System.Windows.Forms.Timer(this.components);
         this.label1 = new System.Windows.Forms.Label();
         this.tbUserID = new System.Windows.Forms.TextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.btnSettings = new System.Windows.Forms.Button();
         this.tcLog = new System.Windows.Forms.TabControl();
         this.tpCurrentLog = new System.Windows.Forms.TabPage();
         this.tvCurrentLog = new System.Windows.Forms.TreeListView();
         this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
         this.chMessage = new System.Windows.Forms.ColumnHeader();
         this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
         this.chRawData = new System.Windows.Forms.ColumnHeader();
         this.chRawDataHex = new System.Windows.Forms.ColumnHeader();
         this.tpAllLog = new System.Windows.Forms.TabPage();
         this.tvAllLog = new System.Windows.Forms.TreeListView();
         this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
         this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
         this.timerWSLog = new System.Windows.Forms.Timer(this.components);
         this.cbStatus = new HelperLibrary.AdvComboBox();
         this.MainMenu.SuspendLayout();
         this.StatusBar.SuspendLayout();
         this.cmsUser.SuspendLayout();
         this.cmsTray.SuspendLayout();
         this.tcLog.SuspendLayout();
         this.tpCurrentLog.SuspendLayout();
         this.tpAllLog.SuspendLayout();
         this.SuspendLayout();
         // 
         // ilDomain
         // 
         this.ilDomain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDomain.ImageStream")));
         this.ilDomain.TransparentColor = System.Drawing.Color.Transparent;
         this.ilDomain.Images.SetKeyName(0, "HelpIcon.ico");
         this.ilDomain.Images.SetKeyName(1, "options.png");
         this.ilDomain.Images.SetKeyName(2, "Person.png");
         this.ilDomain.Images.SetKeyName(3, "Person2.png");
         this.ilDomain.Images.SetKeyName(4, "refresh.ico");
         this.ilDomain.Images.SetKeyName(5, "StatusIcon.ico");
         this.ilDomain.Images.SetKeyName(6, "tables.png");
         this.ilDomain.Images.SetKeyName(7, "user_edit.ico");
         this.ilDomain.Images.SetKeyName(8, "Wrong.png");
         this.ilDomain.Images.SetKeyName(9, "WSIcon.png");
         this.ilDomain.Images.SetKeyName(10, "Icon.png");
         this.ilDomain.Images.SetKeyName(11, "Edit.ico");
         // 
         // MainMenu
         // 
         this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.dataToolStripMenuItem,
            this.logToolStripMenuItem,
            this.helpToolStripMenuItem});
         this.MainMenu.Location = new System.Drawing.Point(0, 0);
         this.MainMenu.Name = "MainMenu";
         this.MainMenu.Size = new System.Drawing.Size(792, 24);
         this.MainMenu.TabIndex = 0;
         this.MainMenu.Text = "menuStrip1";
         // 
         // fileToolStripMenuItem
         // 
         this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openAppFolderToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
         this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
         this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
         this.fileToolStripMenuItem.Text = "File";
         // 
         // openAppFolderToolStripMenuItem
         // 
         this.openAppFolderToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.Folder2;
         this.openAppFolderToolStripMenuItem.Name = "openAppFolderToolStripMenuItem";
         this.openAppFolderToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
         this.openAppFolderToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
         this.openAppFolderToolStripMenuItem.Text = "Open App Folder";
         this.openAppFolderToolStripMenuItem.Click += new System.EventHandler(this.openAppFolderToolStripMenuItem_Click);
         // 
         // toolStripSeparator2
         // 
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         this.toolStripSeparator2.Size = new System.Drawing.Size(204, 6);
         // 
         // exitToolStripMenuItem
         // 
         this.exitToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.Exit16;
         this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
         this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
         this.exitToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
         this.exitToolStripMenuItem.Text = "Exit";
         this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
         // 
         // dataToolStripMenuItem
         // 
         this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.toolStripSeparator1,
            this.synchronizeToolStripMenuItem,
            this.toolStripSeparator6,
            this.MainServiceControlPanelToolStripMenuItem,
            this.startServiceToolStripMenuItem1,
            this.stopServiceToolStripMenuItem1,
            this.restartServiceToolStripMenuItem1});
         this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
         this.dataToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
         this.dataToolStripMenuItem.Text = "Data";
         this.dataToolStripMenuItem.DropDownOpening += new System.EventHandler(this.dataToolStripMenuItem_DropDownOpening);
         // 
         // settingsToolStripMenuItem
         // 
         this.settingsToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.options1;
         this.settingsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
         this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
         this.settingsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
         this.settingsToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
         this.settingsToolStripMenuItem.Text = "Settings";
         this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(202, 6);
         // 
         // synchronizeToolStripMenuItem
         // 
         this.synchronizeToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.Icon1;
         this.synchronizeToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
         this.synchronizeToolStripMenuItem.Name = "synchronizeToolStripMenuItem";
         this.synchronizeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
         this.synchronizeToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
         this.synchronizeToolStripMenuItem.Text = "Manual Update";
         this.synchronizeToolStripMenuItem.Click += new System.EventHandler(this.btnSendData_Click);
         // 
         // toolStripSeparator6
         // 
         this.toolStripSeparator6.Name = "toolStripSeparator6";
         this.toolStripSeparator6.Size = new System.Drawing.Size(202, 6);
         // 
         // MainServiceControlPanelToolStripMenuItem
         // 
         this.MainServiceControlPanelToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.WSIcon1;
         this.MainServiceControlPanelToolStripMenuItem.Name = "MainServiceControlPanelToolStripMenuItem";
         this.MainServiceControlPanelToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
         this.MainServiceControlPanelToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
         this.MainServiceControlPanelToolStripMenuItem.Text = "Service Control Panel";
         this.MainServiceControlPanelToolStripMenuItem.Click += new System.EventHandler(this.ServiceControlPanelToolStripMenuItem_Click);
         // 
         // startServiceToolStripMenuItem1
         // 
         this.startServiceToolStripMenuItem1.Enabled = false;
         this.startServiceToolStripMenuItem1.Image = global::EIOBoard_Punch.Properties.Resources.Play16;
         this.startServiceToolStripMenuItem1.Name = "startServiceToolStripMenuItem1";
         this.startServiceToolStripMenuItem1.Size = new System.Drawing.Size(205, 22);
         this.startServiceToolStripMenuItem1.Text = "Start Service";
         this.startServiceToolStripMenuItem1.Click += new System.EventHandler(this.startServiceToolStripMenuItem_Click);
         // 
         // stopServiceToolStripMenuItem1
         // 
         this.stopServiceToolStripMenuItem1.Enabled = false;
         this.stopServiceToolStripMenuItem1.Image = global::EIOBoard_Punch.Properties.Resources.Stop16;
         this.stopServiceToolStripMenuItem1.Name = "stopServiceToolStripMenuItem1";
         this.stopServiceToolStripMenuItem1.Size = new System.Drawing.Size(205, 22);
         this.stopServiceToolStripMenuItem1.Text = "Stop Service";
         this.stopServiceToolStripMenuItem1.Click += new System.EventHandler(this.stopServiceToolStripMenuItem_Click);
         // 
         // restartServiceToolStripMenuItem1
         // 
         this.restartServiceToolStripMenuItem1.Enabled = false;
         this.restartServiceToolStripMenuItem1.Image = global::EIOBoard_Punch.Properties.Resources.Restart16;
         this.restartServiceToolStripMenuItem1.Name = "restartServiceToolStripMenuItem1";
         this.restartServiceToolStripMenuItem1.Size = new System.Drawing.Size(205, 22);
         this.restartServiceToolStripMenuItem1.Text = "Restart Service";
         this.restartServiceToolStripMenuItem1.Click += new System.EventHandler(this.restartServiceToolStripMenuItem_Click);
         // 
         // logToolStripMenuItem
         // 
         this.logToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearLogToolStripMenuItem,
            this.viewAdminLogToolStripMenuItem,
            this.viewServiceLogToolStripMenuItem});
         this.logToolStripMenuItem.Name = "logToolStripMenuItem";
         this.logToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
         this.logToolStripMenuItem.Text = "Log";
         // 
         // clearLogToolStripMenuItem
         // 
         this.clearLogToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.DocDel16;
         this.clearLogToolStripMenuItem.Name = "clearLogToolStripMenuItem";
         this.clearLogToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
         this.clearLogToolStripMenuItem.Text = "Clear Active Log";
         this.clearLogToolStripMenuItem.Click += new System.EventHandler(this.clearLogToolStripMenuItem_Click);
         // 
         // viewAdminLogToolStripMenuItem
         // 
         this.viewAdminLogToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.WriteNoteAlt16;
         this.viewAdminLogToolStripMenuItem.Name = "viewAdminLogToolStripMenuItem";
         this.viewAdminLogToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
         this.viewAdminLogToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
         this.viewAdminLogToolStripMenuItem.Text = "View Admin Log";
         this.viewAdminLogToolStripMenuItem.Click += new System.EventHandler(this.viewAdminLogToolStripMenuItem_Click);
         // 
         // viewServiceLogToolStripMenuItem
         // 
         this.viewServiceLogToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.WriteNote16;
         this.viewServiceLogToolStripMenuItem.Name = "viewServiceLogToolStripMenuItem";
         this.viewServiceLogToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
         this.viewServiceLogToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
         this.viewServiceLogToolStripMenuItem.Text = "View Service Log";
         this.viewServiceLogToolStripMenuItem.Click += new System.EventHandler(this.viewServiceLogToolStripMenuItem_Click);
         // 
         // helpToolStripMenuItem
         // 
         this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registerToolStripMenuItem,
            this.toolStripSeparator3,
            this.aboutToolStripMenuItem});
         this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
         this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
         this.helpToolStripMenuItem.Text = "Help";
         // 
         // registerToolStripMenuItem
         // 
         this.registerToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.Key16;
         this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
         this.registerToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
         this.registerToolStripMenuItem.Text = "Register";
         this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
         // 
         // toolStripSeparator3
         // 
         this.toolStripSeparator3.Name = "toolStripSeparator3";
         this.toolStripSeparator3.Size = new System.Drawing.Size(113, 6);
         this.toolStripSeparator3.Visible = false;
         // 
         // aboutToolStripMenuItem
         // 
         this.aboutToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.InfoAlt16;
         this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
         this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
         this.aboutToolStripMenuItem.Text = "About";
         this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
         // 
         // StatusBar
         // 
         this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslMessage,
            this.tsProgress});
         this.StatusBar.Location = new System.Drawing.Point(0, 481);
         this.StatusBar.Name = "StatusBar";
         this.StatusBar.Size = new System.Drawing.Size(792, 22);
         this.StatusBar.TabIndex = 12;
         this.StatusBar.Text = "statusStrip1";
         // 
         // tsslMessage
         // 
         this.tsslMessage.AutoSize = false;
         this.tsslMessage.Name = "tsslMessage";
         this.tsslMessage.Size = new System.Drawing.Size(777, 17);
         this.tsslMessage.Spring = true;
         this.tsslMessage.Text = "...";
         this.tsslMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // tsProgress
         // 
         this.tsProgress.Name = "tsProgress";
         this.tsProgress.Size = new System.Drawing.Size(100, 16);
         this.tsProgress.Step = 1;
         this.tsProgress.Visible = false;
         // 
         // btnSendData
         // 
         this.btnSendData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnSendData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.btnSendData.ImageIndex = 10;
         this.btnSendData.ImageList = this.ilDomain;
         this.btnSendData.Location = new System.Drawing.Point(57, 452);
         this.btnSendData.Name = "btnSendData";
         this.btnSendData.Size = new System.Drawing.Size(121, 28);
         this.btnSendData.TabIndex = 6;
         this.btnSendData.Text = "     &Manual Update";
         this.btnSendData.UseVisualStyleBackColor = true;
         this.btnSendData.Click += new System.EventHandler(this.btnSendData_Click);
         // 
         // timerMessage
         // 
         this.timerMessage.Enabled = true;
         this.timerMessage.Interval = 4000;
         this.timerMessage.Tick += new System.EventHandler(this.timerMessage_Tick);
         // 
         // btnRestartService
         // 
         this.btnRestartService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnRestartService.Enabled = false;
         this.btnRestartService.Image = global::EIOBoard_Punch.Properties.Resources.Restart16;
         this.btnRestartService.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.btnRestartService.Location = new System.Drawing.Point(690, 452);
         this.btnRestartService.Name = "btnRestartService";
         this.btnRestartService.Size = new System.Drawing.Size(90, 28);
         this.btnRestartService.TabIndex = 11;
         this.btnRestartService.Text = "&Restart";
         this.btnRestartService.UseVisualStyleBackColor = true;
         this.btnRestartService.Click += new System.EventHandler(this.restartServiceToolStripMenuItem_Click);
         // 
         // btnStopService
         // 
         this.btnStopService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnStopService.Enabled = false;
         this.btnStopService.Image = global::EIOBoard_Punch.Properties.Resources.Stop16;
         this.btnStopService.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.btnStopService.Location = new System.Drawing.Point(690, 423);
         this.btnStopService.Name = "btnStopService";
         this.btnStopService.Size = new System.Drawing.Size(90, 28);
         this.btnStopService.TabIndex = 10;
         this.btnStopService.Text = "S&top";
         this.btnStopService.UseVisualStyleBackColor = true;
         this.btnStopService.Click += new System.EventHandler(this.stopServiceToolStripMenuItem_Click);
         // 
         // btnStartService
         // 
         this.btnStartService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnStartService.Enabled = false;
         this.btnStartService.Image = global::EIOBoard_Punch.Properties.Resources.Play16;
         this.btnStartService.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.btnStartService.Location = new System.Drawing.Point(690, 394);
         this.btnStartService.Name = "btnStartService";
         this.btnStartService.Size = new System.Drawing.Size(90, 28);
         this.btnStartService.TabIndex = 9;
         this.btnStartService.Text = "&Start";
         this.btnStartService.UseVisualStyleBackColor = true;
         this.btnStartService.Click += new System.EventHandler(this.startServiceToolStripMenuItem_Click);
         // 
         // btnServiceControlPanel
         // 
         this.btnServiceControlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnServiceControlPanel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.btnServiceControlPanel.ImageIndex = 9;
         this.btnServiceControlPanel.ImageList = this.ilDomain;
         this.btnServiceControlPanel.Location = new System.Drawing.Point(549, 452);
         this.btnServiceControlPanel.Name = "btnServiceControlPanel";
         this.btnServiceControlPanel.Size = new System.Drawing.Size(135, 28);
         this.btnServiceControlPanel.TabIndex = 8;
         this.btnServiceControlPanel.Text = "Service &Control Panel";
         this.btnServiceControlPanel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnServiceControlPanel.UseVisualStyleBackColor = true;
         this.btnServiceControlPanel.Click += new System.EventHandler(this.ServiceControlPanelToolStripMenuItem_Click);
         // 
         // cmsUser
         // 
         this.cmsUser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyErrorToolStripMenuItem,
            this.copyRawDataToolStripMenuItem});
         this.cmsUser.Name = "cmsUser";
         this.cmsUser.Size = new System.Drawing.Size(155, 48);
         this.cmsUser.Opening += new System.ComponentModel.CancelEventHandler(this.cmsUser_Opening);
         // 
         // copyErrorToolStripMenuItem
         // 
         this.copyErrorToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.DocCopy16;
         this.copyErrorToolStripMenuItem.Name = "copyErrorToolStripMenuItem";
         this.copyErrorToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
         this.copyErrorToolStripMenuItem.Text = "Copy &Message";
         this.copyErrorToolStripMenuItem.Click += new System.EventHandler(this.copyErrorToolStripMenuItem_Click);
         // 
         // copyRawDataToolStripMenuItem
         // 
         this.copyRawDataToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.DocCopy16;
         this.copyRawDataToolStripMenuItem.Name = "copyRawDataToolStripMenuItem";
         this.copyRawDataToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
         this.copyRawDataToolStripMenuItem.Text = "Copy &Raw Data";
         this.copyRawDataToolStripMenuItem.Click += new System.EventHandler(this.copyRawDataToolStripMenuItem_Click);
         // 
         // niTray
         // 
         this.niTray.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
         this.niTray.ContextMenuStrip = this.cmsTray;
         this.niTray.Icon = ((System.Drawing.Icon)(resources.GetObject("niTray.Icon")));
         this.niTray.Text = "EIOBoard Service ";
         this.niTray.MouseMove += new System.Windows.Forms.MouseEventHandler(this.niTray_MouseMove);
         this.niTray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.niTray_MouseDoubleClick);
         // 
         // cmsTray
         // 
         this.cmsTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EIOBoardPunchToolStripMenuItem,
            this.ServiceControlPanelToolStripMenuItem,
            this.openAppFolderToolStripMenuItem1,
            this.toolStripSeparator4,
            this.startServiceToolStripMenuItem,
            this.stopServiceToolStripMenuItem,
            this.restartServiceToolStripMenuItem,
            this.toolStripSeparator7,
            this.viewAdminLogToolStripMenuItem1,
            this.viewServiceLogToolStripMenuItem1,
            this.toolStripSeparator5,
            this.settingsToolStripMenuItem1,
            this.aboutToolStripMenuItem1,
            this.exitToolStripMenuItem1});
         this.cmsTray.Name = "cmsTray";
         this.cmsTray.Size = new System.Drawing.Size(187, 264);
         this.cmsTray.Opening += new System.ComponentModel.CancelEventHandler(this.cmsTray_Opening);
         // 
         // EIOBoardPunchToolStripMenuItem
         // 
         this.EIOBoardPunchToolStripMenuItem.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
         this.EIOBoardPunchToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.EIOBoardPunchToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.Icon1;
         this.EIOBoardPunchToolStripMenuItem.Name = "EIOBoardPunchToolStripMenuItem";
         this.EIOBoardPunchToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
         this.EIOBoardPunchToolStripMenuItem.Text = "EIOBoard Punch";
         this.EIOBoardPunchToolStripMenuItem.Click += new System.EventHandler(this.EIOBoardPunchToolStripMenuItem_Click);
         // 
         // ServiceControlPanelToolStripMenuItem
         // 
         this.ServiceControlPanelToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.WSIcon1;
         this.ServiceControlPanelToolStripMenuItem.Name = "ServiceControlPanelToolStripMenuItem";
         this.ServiceControlPanelToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
         this.ServiceControlPanelToolStripMenuItem.Text = "Service Control Panel";
         this.ServiceControlPanelToolStripMenuItem.Click += new System.EventHandler(this.ServiceControlPanelToolStripMenuItem_Click);
         // 
         // openAppFolderToolStripMenuItem1
         // 
         this.openAppFolderToolStripMenuItem1.Image = global::EIOBoard_Punch.Properties.Resources.Folder2;
         this.openAppFolderToolStripMenuItem1.Name = "openAppFolderToolStripMenuItem1";
         this.openAppFolderToolStripMenuItem1.Size = new System.Drawing.Size(186, 22);
         this.openAppFolderToolStripMenuItem1.Text = "Open App Folder";
         this.openAppFolderToolStripMenuItem1.Click += new System.EventHandler(this.openAppFolderToolStripMenuItem_Click);
         // 
         // toolStripSeparator4
         // 
         this.toolStripSeparator4.Name = "toolStripSeparator4";
         this.toolStripSeparator4.Size = new System.Drawing.Size(183, 6);
         // 
         // startServiceToolStripMenuItem
         // 
         this.startServiceToolStripMenuItem.Enabled = false;
         this.startServiceToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.Play16;
         this.startServiceToolStripMenuItem.Name = "startServiceToolStripMenuItem";
         this.startServiceToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
         this.startServiceToolStripMenuItem.Text = "Start Service";
         this.startServiceToolStripMenuItem.Click += new System.EventHandler(this.startServiceToolStripMenuItem_Click);
         // 
         // stopServiceToolStripMenuItem
         // 
         this.stopServiceToolStripMenuItem.Enabled = false;
         this.stopServiceToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.Stop16;
         this.stopServiceToolStripMenuItem.Name = "stopServiceToolStripMenuItem";
         this.stopServiceToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
         this.stopServiceToolStripMenuItem.Text = "Stop Service";
         this.stopServiceToolStripMenuItem.Click += new System.EventHandler(this.stopServiceToolStripMenuItem_Click);
         // 
         // restartServiceToolStripMenuItem
         // 
         this.restartServiceToolStripMenuItem.Enabled = false;
         this.restartServiceToolStripMenuItem.Image = global::EIOBoard_Punch.Properties.Resources.Restart16;
         this.restartServiceToolStripMenuItem.Name = "restartServiceToolStripMenuItem";
         this.restartServiceToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
         this.restartServiceToolStripMenuItem.Text = "Restart Service";
         this.restartServiceToolStripMenuItem.Click += new System.EventHandler(this.restartServiceToolStripMenuItem_Click);
         // 
         // toolStripSeparator7
         // 
         this.toolStripSeparator7.Name = "toolStripSeparator7";
         this.toolStripSeparator7.Size = new System.Drawing.Size(183, 6);
         // 
         // viewAdminLogToolStripMenuItem1
         // 
         this.viewAdminLogToolStripMenuItem1.Image = global::EIOBoard_Punch.Properties.Resources.WriteNoteAlt16;
         this.viewAdminLogToolStripMenuItem1.Name = "viewAdminLogToolStripMenuItem1";
         this.viewAdminLogToolStripMenuItem1.Size = new System.Drawing.Size(186, 22);
         this.viewAdminLogToolStripMenuItem1.Text = "View Admin Log";
         this.viewAdminLogToolStripMenuItem1.Click += new System.EventHandler(this.viewAdminLogToolStripMenuItem_Click);
         // 
         // viewServiceLogToolStripMenuItem1
         // 
         this.viewServiceLogToolStripMenuItem1.Image = global::EIOBoard_Punch.Properties.Resources.WriteNote16;
         this.viewServiceLogToolStripMenuItem1.Name = "viewServiceLogToolStripMenuItem1";
         this.viewServiceLogToolStripMenuItem1.Size = new System.Drawing.Size(186, 22);
         this.viewServiceLogToolStripMenuItem1.Text = "View Service Log";
         this.viewServiceLogToolStripMenuItem1.Click += new System.EventHandler(this.viewServiceLogToolStripMenuItem_Click);
         // 
         // toolStripSeparator5
         // 
         this.toolStripSeparator5.Name = "toolStripSeparator5";
         this.toolStripSeparator5.Size = new System.Drawing.Size(183, 6);
         // 
         // settingsToolStripMenuItem1
         // 
         this.settingsToolStripMenuItem1.Image = global::EIOBoard_Punch.Properties.Resources.options1;
         this.settingsToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.White;
         this.settingsToolStripMenuItem1.Name = "settingsToolStripMenuItem1";
         this.settingsToolStripMenuItem1.Size = new System.Drawing.Size(186, 22);
         this.settingsToolStripMenuItem1.Text = "Settings";
         this.settingsToolStripMenuItem1.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
         // 
         // aboutToolStripMenuItem1
         // 
         this.aboutToolStripMenuItem1.Image = global::EIOBoard_Punch.Properties.Resources.InfoAlt16;
         this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
         this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(186, 22);
         this.aboutToolStripMenuItem1.Text = "About";
         this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
         // 
         // exitToolStripMenuItem1
         // 
         this.exitToolStripMenuItem1.Image = global::EIOBoard_Punch.Properties.Resources.Exit16;
         this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
         this.exitToolStripMenuItem1.Size = new System.Drawing.Size(186, 22);
         this.exitToolStripMenuItem1.Text = "Exit";
         this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
         // 
         // timerService
         // 
         this.timerService.Enabled = true;
         this.timerService.Interval = 500;
         this.timerService.Tick += new System.EventHandler(this.timerService_Tick);
         // 
         // label1
         // 
         this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(14, 402);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(40, 13);
         this.label1.TabIndex = 2;
         this.label1.Text = "UserID";
         // 
         // tbUserID
         // 
         this.tbUserID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.tbUserID.Location = new System.Drawing.Point(58, 399);
         this.tbUserID.Name = "tbUserID";
         this.tbUserID.Size = new System.Drawing.Size(120, 20);
         this.tbUserID.TabIndex = 3;
         this.tbUserID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbUserID_KeyPress);
         // 
         // label2
         // 
         this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(14, 431);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(38, 13);
         this.label2.TabIndex = 4;
         this.label2.Text = "Status";
         // 
         // btnSettings
         // 
         this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnSettings.Image = global::EIOBoard_Punch.Properties.Resources.options1;
         this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.btnSettings.Location = new System.Drawing.Point(453, 452);
         this.btnSettings.Name = "btnSettings";
         this.btnSettings.Size = new System.Drawing.Size(90, 28);
         this.btnSettings.TabIndex = 7;
         this.btnSettings.Text = "    S&ettings";
         this.btnSettings.UseVisualStyleBackColor = true;
         this.btnSettings.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
         // 
         // tcLog
         // 
         this.tcLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tcLog.Controls.Add(this.tpCurrentLog);
         this.tcLog.Controls.Add(this.tpAllLog);
         this.tcLog.Location = new System.Drawing.Point(13, 28);
         this.tcLog.Name = "tcLog";
         this.tcLog.SelectedIndex = 0;
         this.tcLog.Size = new System.Drawing.Size(767, 365);
         this.tcLog.TabIndex = 13;
         this.tcLog.SelectedIndexChanged += new System.EventHandler(this.tcLog_SelectedIndexChanged);
         // 
         // tpCurrentLog
         // 
         this.tpCurrentLog.Controls.Add(this.tvCurrentLog);
         this.tpCurrentLog.Location = new System.Drawing.Point(4, 22);
         this.tpCurrentLog.Name = "tpCurrentLog";
         this.tpCurrentLog.Padding = new System.Windows.Forms.Padding(3);
         this.tpCurrentLog.Size = new System.Drawing.Size(759, 339);
         this.tpCurrentLog.TabIndex = 0;
         this.tpCurrentLog.Text = "Current Log";
         this.tpCurrentLog.UseVisualStyleBackColor = true;
         // 
         // tvCurrentLog
         // 
         this.tvCurrentLog.AllowColumnReorder = true;
         this.tvCurrentLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.chMessage,
            this.columnHeader6,
            this.columnHeader21,
            this.columnHeader8,
            this.columnHeader7,
            this.chRawData,
            this.chRawDataHex});
         treeListViewItemCollectionComparer1.Column = 0;
         treeListViewItemCollectionComparer1.SortOrder = System.Windows.Forms.SortOrder.None;
         this.tvCurrentLog.Comparer = treeListViewItemCollectionComparer1;
         this.tvCurrentLog.ContextMenuStrip = this.cmsUser;
         this.tvCurrentLog.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tvCurrentLog.Font = new System.Drawing.Font("Tahoma", 8F);
         this.tvCurrentLog.HideSelection = false;
         this.tvCurrentLog.Location = new System.Drawing.Point(3, 3);
         this.tvCurrentLog.MultiSelect = false;
         this.tvCurrentLog.Name = "tvCurrentLog";
         this.tvCurrentLog.ShowItemToolTips = true;
         this.tvCurrentLog.Size = new System.Drawing.Size(753, 333);
         this.tvCurrentLog.SmallImageList = this.ilDomain;
         this.tvCurrentLog.SortColumn = 0;
         this.tvCurrentLog.Sorting = System.Windows.Forms.SortOrder.None;
         this.tvCurrentLog.TabIndex = 1;
         this.tvCurrentLog.UseCompatibleStateImageBehavior = false;
         this.tvCurrentLog.UseStylishHeader = true;
         // 
         // columnHeader1
         // 
         this.columnHeader1.Text = "Date";
         this.columnHeader1.Width = 218;
         // 
         // columnHeader2
         // 
         this.columnHeader2.Text = "Name";
         this.columnHeader2.Width = 100;
         // 
         // columnHeader3
         // 
         this.columnHeader3.Text = "UserID";
         this.columnHeader3.Width = 200;
         // 
         // columnHeader4
         // 
         this.columnHeader4.Text = "Action Status";
         this.columnHeader4.Width = 82;
         // 
         // chMessage
         // 
         this.chMessage.Text = "Message";
         this.chMessage.Width = 150;
         // 
         // columnHeader6
         // 
         this.columnHeader6.Text = "Status";
         this.columnHeader6.Width = 80;
         // 
         // columnHeader21
         // 
         this.columnHeader21.Text = "Returning";
         this.columnHeader21.Width = 140;
         // 
         // columnHeader8
         // 
         this.columnHeader8.Text = "Com";
         this.columnHeader8.Width = 110;
         // 
         // columnHeader7
         // 
         this.columnHeader7.Text = "Source";
         this.columnHeader7.Width = 80;
         // 
         // chRawData
         // 
         this.chRawData.Text = "Raw Data";
         this.chRawData.Width = 120;
         // 
         // chRawDataHex
         // 
         this.chRawDataHex.Text = "Raw Data (Hex)";
         this.chRawDataHex.Width = 120;
         // 
         // tpAllLog
         // 
         this.tpAllLog.Controls.Add(this.tvAllLog);
         this.tpAllLog.Location = new System.Drawing.Point(4, 22);
         this.tpAllLog.Name = "tpAllLog";
         this.tpAllLog.Padding = new System.Windows.Forms.Padding(3);
         this.tpAllLog.Size = new System.Drawing.Size(759, 339);
         this.tpAllLog.TabIndex = 1;
         this.tpAllLog.Text = "All Log";
         this.tpAllLog.UseVisualStyleBackColor = true;
         // 
         // tvAllLog
         // 
         this.tvAllLog.AllowColumnReorder = true;
         this.tvAllLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader22,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader19,
            this.columnHeader20});
         treeListViewItemCollectionComparer2.Column = 0;
         treeListViewItemCollectionComparer2.SortOrder = System.Windows.Forms.SortOrder.None;
         this.tvAllLog.Comparer = treeListViewItemCollectionComparer2;
         this.tvAllLog.ContextMenuStrip = this.cmsUser;
         this.tvAllLog.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tvAllLog.Font = new System.Drawing.Font("Tahoma", 8F);
         this.tvAllLog.HideSelection = false;
         this.tvAllLog.Location = new System.Drawing.Point(3, 3);
         this.tvAllLog.MultiSelect = false;
         this.tvAllLog.Name = "tvAllLog";
         this.tvAllLog.ShowItemToolTips = true;
         this.tvAllLog.Size = new System.Drawing.Size(753, 333);
         this.tvAllLog.SmallImageList = this.ilDomain;
         this.tvAllLog.SortColumn = 0;
         this.tvAllLog.Sorting = System.Windows.Forms.SortOrder.None;
         this.tvAllLog.TabIndex = 1;
         this.tvAllLog.UseCompatibleStateImageBehavior = false;
         this.tvAllLog.UseStylishHeader = true;
         // 
         // columnHeader9
         // 
         this.columnHeader9.Text = "Date";
         this.columnHeader9.Width = 218;
         // 
         // columnHeader10
         // 
         this.columnHeader10.Text = "Name";
         this.columnHeader10.Width = 100;
         // 
         // columnHeader11
         // 
         this.columnHeader11.Text = "UserID";
         this.columnHeader11.Width = 200;
         // 
         // columnHeader12
         // 
         this.columnHeader12.Text = "Action Status";
         this.columnHeader12.Width = 82;
         // 
         // columnHeader13
         // 
         this.columnHeader13.Text = "Message";
         this.columnHeader13.Width = 150;
         // 
         // columnHeader14
         // 
         this.columnHeader14.Text = "Status";
         this.columnHeader14.Width = 80;
         // 
         // columnHeader22
         // 
         this.columnHeader22.Text = "Returning";
         this.columnHeader22.Width = 140;
         // 
         // columnHeader15
         // 
         this.columnHeader15.Text = "Com";
         this.columnHeader15.Width = 110;
         // 
         // columnHeader16
         // 
         this.columnHeader16.Text = "Source";
         this.columnHeader16.Width = 80;
         // 
         // columnHeader19
         // 
         this.columnHeader19.Text = "Raw Data";
         this.columnHeader19.Width = 120;
         // 
         // columnHeader20
         // 
         this.columnHeader20.Text = "Raw Data (Hex)";
         this.columnHeader20.Width = 120;
         // 
         // timerWSLog
         // 
         this.timerWSLog.Enabled = true;
         this.timerWSLog.Interval = 3000;
         this.timerWSLog.Tick += new System.EventHandler(this.timerWSLog_Tick);
         // 
         // cbStatus
         // 
         this.cbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.cbStatus.BorderItemColor = System.Drawing.SystemColors.Window;
         this.cbStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbStatus.FormattingEnabled = true;
         this.cbStatus.Location = new System.Drawing.Point(57, 426);
         this.cbStatus.Name = "cbStatus";
         this.cbStatus.SelectedItemName = null;
         this.cbStatus.SelectedItemTag = null;
         this.cbStatus.Size = new System.Drawing.Size(121, 21);
         this.cbStatus.TabIndex = 5;
         // 
         // MainForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(792, 503);
         this.ContextMenuStrip = this.cmsUser;
         this.Controls.Add(this.tcLog);
         this.Controls.Add(this.cbStatus);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.btnSettings);
         this.Controls.Add(this.btnRestartService);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.tbUserID);
         this.Controls.Add(this.btnSendData);
         this.Controls.Add(this.StatusBar);
         this.Controls.Add(this.MainMenu);
         this.Controls.Add(this.btnStopService);
         this.Controls.Add(this.btnStartService);
         this.Controls.Add(this.btnServiceControlPanel);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MainMenuStrip = this.MainMenu;
         this.Name = "MainForm";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "EIOBoard Punch";
         this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
         this.Load += new System.EventHandler(this.MainForm_Load);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
         this.MainMenu.ResumeLayout(false);
         this.MainMenu.PerformLayout();
         this.StatusBar.ResumeLayout(false);
         this.StatusBar.PerformLayout();
         this.cmsUser.ResumeLayout(false);
         this.cmsTray.ResumeLayout(false);
         this.tcLog.ResumeLayout(false);
         this.tpCurrentLog.ResumeLayout(false);
         this.tpAllLog.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.MenuStrip MainMenu;
      private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem dataToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem synchronizeToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
      private System.Windows.Forms.StatusStrip StatusBar;
      private System.Windows.Forms.ToolStripStatusLabel tsslMessage;
      private System.Windows.Forms.ToolStripProgressBar tsProgress;
      private System.Windows.Forms.ImageList ilDomain;
      private System.Windows.Forms.Button btnSendData;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.Timer timerMessage;
      private System.Windows.Forms.TreeListView tvCurrentLog;
      private System.Windows.Forms.ColumnHeader columnHeader1;
      private System.Windows.Forms.ColumnHeader columnHeader2;
      private System.Windows.Forms.ColumnHeader columnHeader3;
      private System.Windows.Forms.ColumnHeader columnHeader4;
      private System.Windows.Forms.ColumnHeader chMessage;
      private System.Windows.Forms.ColumnHeader columnHeader6;
      private System.Windows.Forms.ColumnHeader columnHeader7;
      private System.Windows.Forms.ColumnHeader columnHeader8;
      private System.Windows.Forms.Button btnServiceControlPanel;
      private System.Windows.Forms.ContextMenuStrip cmsUser;
      private System.Windows.Forms.ToolStripMenuItem copyErrorToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem MainServiceControlPanelToolStripMenuItem;
      private System.Windows.Forms.NotifyIcon niTray;
      private System.Windows.Forms.ContextMenuStrip cmsTray;
      private System.Windows.Forms.ToolStripMenuItem EIOBoardPunchToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem ServiceControlPanelToolStripMenuItem;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
      private System.Windows.Forms.ToolStripMenuItem startServiceToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem stopServiceToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem restartServiceToolStripMenuItem;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
      private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem1;
      private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
      private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
      private System.Windows.Forms.ToolStripMenuItem startServiceToolStripMenuItem1;
      private System.Windows.Forms.ToolStripMenuItem stopServiceToolStripMenuItem1;
      private System.Windows.Forms.ToolStripMenuItem restartServiceToolStripMenuItem1;
      private System.Windows.Forms.Button btnRestartService;
      private System.Windows.Forms.Button btnStopService;
      private System.Windows.Forms.Button btnStartService;
      private System.Windows.Forms.Timer timerService;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.TextBox tbUserID;
      private System.Windows.Forms.Label label2;
      private HelperLibrary.AdvComboBox cbStatus;
      private System.Windows.Forms.Button btnSettings;
      private System.Windows.Forms.TabControl tcLog;
      private System.Windows.Forms.TabPage tpCurrentLog;
      private System.Windows.Forms.TabPage tpAllLog;
      private System.Windows.Forms.TreeListView tvAllLog;
      private System.Windows.Forms.ColumnHeader columnHeader9;
      private System.Windows.Forms.ColumnHeader columnHeader10;
      private System.Windows.Forms.ColumnHeader columnHeader11;
      private System.Windows.Forms.ColumnHeader columnHeader12;
      private System.Windows.Forms.ColumnHeader columnHeader13;
      private System.Windows.Forms.ColumnHeader columnHeader14;
      private System.Windows.Forms.ColumnHeader columnHeader15;
      private System.Windows.Forms.ColumnHeader columnHeader16;
      private System.Windows.Forms.Timer timerWSLog;
      private System.Windows.Forms.ToolStripMenuItem registerToolStripMenuItem;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
      private System.Windows.Forms.ColumnHeader chRawData;
      private System.Windows.Forms.ColumnHeader chRawDataHex;
      private System.Windows.Forms.ColumnHeader columnHeader19;
      private System.Windows.Forms.ColumnHeader columnHeader20;
      private System.Windows.Forms.ColumnHeader columnHeader21;
      private System.Windows.Forms.ColumnHeader columnHeader22;
      private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem clearLogToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem openAppFolderToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem viewAdminLogToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem viewServiceLogToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem openAppFolderToolStripMenuItem1;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
      private System.Windows.Forms.ToolStripMenuItem viewAdminLogToolStripMenuItem1;
      private System.Windows.Forms.ToolStripMenuItem viewServiceLogToolStripMenuItem1;
      private System.Windows.Forms.ToolStripMenuItem copyRawDataToolStripMenuItem;
   }
}
