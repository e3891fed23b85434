namespace MelvoTec
{
    partial class FrmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.添加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wenjianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.所选文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.所有文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.移动ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上移ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.下移ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.上移至顶部ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.下移至底部ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.添加数据库媒体文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.背景音乐衰减值ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.管理员密码设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.服务器参数设定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playListFiles = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.timer_ses = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip6 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.清空列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.timer_progress = new System.Windows.Forms.Timer(this.components);
            this.playList = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip5 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.新建列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.管理员密码设置ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.服务器参数设定ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_strength = new System.Windows.Forms.Timer(this.components);
            this.timer_playMusic = new System.Windows.Forms.Timer(this.components);
            this.timer_musicNameRoll = new System.Windows.Forms.Timer(this.components);
            this.timer_refreshTime = new System.Windows.Forms.Timer(this.components);
            this.panel_left = new System.Windows.Forms.Panel();
            this.panel_playlist = new System.Windows.Forms.Panel();
            this.panel_player = new System.Windows.Forms.Panel();
            this.pBox_audioAdjust = new System.Windows.Forms.PictureBox();
            this.pBox_play = new System.Windows.Forms.PictureBox();
            this.lblMtime = new System.Windows.Forms.Label();
            this.pBox_stop = new System.Windows.Forms.PictureBox();
            this.pBox_preview = new System.Windows.Forms.PictureBox();
            this.lblSTime = new System.Windows.Forms.Label();
            this.lblSesName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblMusicName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pBox_audioVolume = new System.Windows.Forms.PictureBox();
            this.pBox_micAdjust = new System.Windows.Forms.PictureBox();
            this.pBox_next = new System.Windows.Forms.PictureBox();
            this.pBox_micStrength = new System.Windows.Forms.PictureBox();
            this.pBox_audio = new System.Windows.Forms.PictureBox();
            this.pBox_micVolume = new System.Windows.Forms.PictureBox();
            this.pBox_startSes = new System.Windows.Forms.PictureBox();
            this.pBox_progress = new System.Windows.Forms.PictureBox();
            this.pBox_progressAdjust = new System.Windows.Forms.PictureBox();
            this.pBox_delete = new System.Windows.Forms.PictureBox();
            this.pBox_audioStrength = new System.Windows.Forms.PictureBox();
            this.pBox_add = new System.Windows.Forms.PictureBox();
            this.pBox_mic = new System.Windows.Forms.PictureBox();
            this.pBox_minimize = new System.Windows.Forms.PictureBox();
            this.pBox_close = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LbTitle = new System.Windows.Forms.Label();
            this.pBoxIcon = new System.Windows.Forms.PictureBox();
            this.panel_member = new System.Windows.Forms.Panel();
            this.panel_mem_title = new System.Windows.Forms.Panel();
            this.pBoxTitle = new System.Windows.Forms.PictureBox();
            this.PlayerDevList = new MelvoTec.BrowseSessionDevs();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip4.SuspendLayout();
            this.contextMenuStrip6.SuspendLayout();
            this.contextMenuStrip5.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.panel_left.SuspendLayout();
            this.panel_playlist.SuspendLayout();
            this.panel_player.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_audioAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_play)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_preview)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_audioVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_micAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_micStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_audio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_micVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_startSes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_progress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_progressAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_audioStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_add)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_mic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_close)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxIcon)).BeginInit();
            this.panel_member.SuspendLayout();
            this.panel_mem_title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.移动ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.添加数据库媒体文件ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(127, 98);
            // 
            // 添加ToolStripMenuItem
            // 
            this.添加ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wenjianToolStripMenuItem});
            this.添加ToolStripMenuItem.Name = "添加ToolStripMenuItem";
            this.添加ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.添加ToolStripMenuItem.Text = "添加";
            // 
            // wenjianToolStripMenuItem
            // 
            this.wenjianToolStripMenuItem.Name = "wenjianToolStripMenuItem";
            this.wenjianToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.wenjianToolStripMenuItem.Text = "媒体文件";
            this.wenjianToolStripMenuItem.Click += new System.EventHandler(this.wenjianToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.所选文件ToolStripMenuItem,
            this.所有文件ToolStripMenuItem});
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            // 
            // 所选文件ToolStripMenuItem
            // 
            this.所选文件ToolStripMenuItem.Name = "所选文件ToolStripMenuItem";
            this.所选文件ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.所选文件ToolStripMenuItem.Text = "所选文件";
            this.所选文件ToolStripMenuItem.Click += new System.EventHandler(this.cheFile_delToolStripMenuItem_Click);
            // 
            // 所有文件ToolStripMenuItem
            // 
            this.所有文件ToolStripMenuItem.Name = "所有文件ToolStripMenuItem";
            this.所有文件ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.所有文件ToolStripMenuItem.Text = "清空列表";
            this.所有文件ToolStripMenuItem.Click += new System.EventHandler(this.all_DelToolStripMenuItem_Click);
            // 
            // 移动ToolStripMenuItem
            // 
            this.移动ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.上移ToolStripMenuItem1,
            this.下移ToolStripMenuItem1,
            this.上移至顶部ToolStripMenuItem1,
            this.下移至底部ToolStripMenuItem1});
            this.移动ToolStripMenuItem.Name = "移动ToolStripMenuItem";
            this.移动ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.移动ToolStripMenuItem.Text = "移动";
            // 
            // 上移ToolStripMenuItem1
            // 
            this.上移ToolStripMenuItem1.Name = "上移ToolStripMenuItem1";
            this.上移ToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.上移ToolStripMenuItem1.Text = "上移";
            this.上移ToolStripMenuItem1.Click += new System.EventHandler(this.moveUpToolStripMenuItem1_Click);
            // 
            // 下移ToolStripMenuItem1
            // 
            this.下移ToolStripMenuItem1.Name = "下移ToolStripMenuItem1";
            this.下移ToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.下移ToolStripMenuItem1.Text = "下移";
            this.下移ToolStripMenuItem1.Click += new System.EventHandler(this.moveDownToolStripMenuItem1_Click);
            // 
            // 上移至顶部ToolStripMenuItem1
            // 
            this.上移至顶部ToolStripMenuItem1.Name = "上移至顶部ToolStripMenuItem1";
            this.上移至顶部ToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.上移至顶部ToolStripMenuItem1.Text = "上移至顶部";
            this.上移至顶部ToolStripMenuItem1.Click += new System.EventHandler(this.moveToTopToolStripMenuItem1_Click);
            // 
            // 下移至底部ToolStripMenuItem1
            // 
            this.下移至底部ToolStripMenuItem1.Name = "下移至底部ToolStripMenuItem1";
            this.下移至底部ToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.下移至底部ToolStripMenuItem1.Text = "下移至底部";
            this.下移至底部ToolStripMenuItem1.Click += new System.EventHandler(this.moveToBottToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(123, 6);
            // 
            // 添加数据库媒体文件ToolStripMenuItem
            // 
            this.添加数据库媒体文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMItem3,
            this.TSMItem1,
            this.TSMItem2});
            this.添加数据库媒体文件ToolStripMenuItem.Name = "添加数据库媒体文件ToolStripMenuItem";
            this.添加数据库媒体文件ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.添加数据库媒体文件ToolStripMenuItem.Text = "播放方式";
            // 
            // TSMItem3
            // 
            this.TSMItem3.Checked = true;
            this.TSMItem3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMItem3.Name = "TSMItem3";
            this.TSMItem3.Size = new System.Drawing.Size(126, 22);
            this.TSMItem3.Text = "单曲播放";
            this.TSMItem3.Click += new System.EventHandler(this.SingleToolStripMenuItem_Click);
            // 
            // TSMItem1
            // 
            this.TSMItem1.Name = "TSMItem1";
            this.TSMItem1.Size = new System.Drawing.Size(126, 22);
            this.TSMItem1.Text = "顺序播放";
            this.TSMItem1.Click += new System.EventHandler(this.TSMItem1_Click_1);
            // 
            // TSMItem2
            // 
            this.TSMItem2.Name = "TSMItem2";
            this.TSMItem2.Size = new System.Drawing.Size(126, 22);
            this.TSMItem2.Text = "循环播放";
            this.TSMItem2.Click += new System.EventHandler(this.TSMItem2_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "mp3文件|*.mp3";
            this.openFileDialog1.Multiselect = true;
            //
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.背景音乐衰减值ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.管理员密码设置ToolStripMenuItem,
            this.服务器参数设定ToolStripMenuItem});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            this.contextMenuStrip4.Size = new System.Drawing.Size(166, 76);
            // 
            // 背景音乐衰减值ToolStripMenuItem
            // 
            this.背景音乐衰减值ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem14,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12});
            this.背景音乐衰减值ToolStripMenuItem.Name = "背景音乐衰减值ToolStripMenuItem";
            this.背景音乐衰减值ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.背景音乐衰减值ToolStripMenuItem.Text = "背景音乐衰减值";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Checked = true;
            this.toolStripMenuItem3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem3.Text = "0";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem4.Text = "1";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem5.Text = "2";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem6.Text = "3";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem7.Text = "4";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem14.Text = "5";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.toolStripMenuItem14_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem8.Text = "6";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem9.Text = "7";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem10.Text = "8";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem11.Text = "9";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem12.Text = "10";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.toolStripMenuItem12_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(162, 6);
            // 
            // 管理员密码设置ToolStripMenuItem
            // 
            this.管理员密码设置ToolStripMenuItem.Name = "管理员密码设置ToolStripMenuItem";
            this.管理员密码设置ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.管理员密码设置ToolStripMenuItem.Text = "管理员密码设置";
            this.管理员密码设置ToolStripMenuItem.Click += new System.EventHandler(this.SOPINToolStripMenuItem_Click);
            // 
            // 服务器参数设定ToolStripMenuItem
            // 
            this.服务器参数设定ToolStripMenuItem.Name = "服务器参数设定ToolStripMenuItem";
            this.服务器参数设定ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.服务器参数设定ToolStripMenuItem.Text = "服务器参数设定";
            this.服务器参数设定ToolStripMenuItem.Click += new System.EventHandler(this.ServerSetToolStripMenuItem_Click);
            // 
            // playListFiles
            // 
            this.playListFiles.BackColor = System.Drawing.Color.FromArgb(61, 67, 85);
            this.playListFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.playListFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
			this.playListFiles.ContextMenuStrip = this.contextMenuStrip1;
            this.playListFiles.Dock = System.Windows.Forms.DockStyle.Right;
            this.playListFiles.Font = new System.Drawing.Font("SimSun", 10F);
            this.playListFiles.ForeColor = System.Drawing.Color.FromArgb(177, 181, 188);
            this.playListFiles.FullRowSelect = true;
            this.playListFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.playListFiles.Location = new System.Drawing.Point(85, 0);
            this.playListFiles.MultiSelect = false;
            this.playListFiles.Name = "playListFiles";
            this.playListFiles.ShowItemToolTips = true;
            this.playListFiles.Size = new System.Drawing.Size(247, 187);
            this.playListFiles.TabIndex = 1;
            this.playListFiles.UseCompatibleStateImageBehavior = false;
            this.playListFiles.View = System.Windows.Forms.View.Details;
            this.playListFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.playListFiles_MouseDoubleClick);
            this.playListFiles.MouseEnter += new System.EventHandler(this.playListFiles_MouseEnter);
			//
			// columnHeader3
            // 
            this.columnHeader3.Text = "index";
            this.columnHeader3.Width = 245;
            // 
            // timer_ses
            // 
            this.timer_ses.Interval = 1000;
            this.timer_ses.Tick += new System.EventHandler(this.timer_ses_Tick);
            // 
            // contextMenuStrip6
            // 
            this.contextMenuStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.清空列表ToolStripMenuItem});
            this.contextMenuStrip6.Name = "contextMenuStrip6";
            this.contextMenuStrip6.Size = new System.Drawing.Size(127, 26);
            // 
            // 清空列表ToolStripMenuItem
            // 
            this.清空列表ToolStripMenuItem.Name = "清空列表ToolStripMenuItem";
            this.清空列表ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.清空列表ToolStripMenuItem.Text = "清空列表";
            this.清空列表ToolStripMenuItem.Click += new System.EventHandler(this.清空列表ToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "树加.gif");
            this.imageList1.Images.SetKeyName(1, "树减.gif");
            this.imageList1.Images.SetKeyName(2, "播放设备.gif");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "播放设备.gif");
            // 
            // timer_progress
            // 
            this.timer_progress.Interval = 1000;
            this.timer_progress.Tick += new System.EventHandler(this.timer_progress_Tick);
            // 
            // playList
            // 
            this.playList.BackColor = System.Drawing.Color.FromArgb(61, 67, 85);
            this.playList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.playList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.playList.ContextMenuStrip = this.contextMenuStrip5;
            this.playList.Dock = System.Windows.Forms.DockStyle.Left;
            this.playList.Font = new System.Drawing.Font("SimSun", 10F);
            this.playList.ForeColor = System.Drawing.Color.FromArgb(177, 181, 188);
            this.playList.FullRowSelect = true;
            this.playList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.playList.LabelEdit = true;
            this.playList.Location = new System.Drawing.Point(0, 0);
            this.playList.MultiSelect = false;
            this.playList.Name = "playList";
            this.playList.Size = new System.Drawing.Size(87, 187);
            this.playList.TabIndex = 48;
            this.playList.UseCompatibleStateImageBehavior = false;
            this.playList.View = System.Windows.Forms.View.Details;
            this.playList.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.playList_AfterLabelEdit);
            this.playList.SelectedIndexChanged += new System.EventHandler(this.playList_SelectedIndexChanged);
            this.playList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.playList_MouseClick);
            this.playList.MouseEnter += new System.EventHandler(this.playList_MouseEnter);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "列表名";
            this.columnHeader2.Width = 83;
            // 
            // contextMenuStrip5
            // 
            this.contextMenuStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建列表ToolStripMenuItem,
            this.删除列表ToolStripMenuItem});
            this.contextMenuStrip5.Name = "contextMenuStrip5";
            this.contextMenuStrip5.Size = new System.Drawing.Size(127, 48);
            // 
            // 新建列表ToolStripMenuItem
            // 
            this.新建列表ToolStripMenuItem.Name = "新建列表ToolStripMenuItem";
            this.新建列表ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.新建列表ToolStripMenuItem.Text = "新建列表";
            this.新建列表ToolStripMenuItem.Click += new System.EventHandler(this.list_AddToolStripMenuItem_Click);
            // 
            // 删除列表ToolStripMenuItem
            // 
            this.删除列表ToolStripMenuItem.Enabled = false;
            this.删除列表ToolStripMenuItem.Name = "删除列表ToolStripMenuItem";
            this.删除列表ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.删除列表ToolStripMenuItem.Text = "删除列表";
            this.删除列表ToolStripMenuItem.Click += new System.EventHandler(this.list_DelToolStripMenuItem_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.管理员密码设置ToolStripMenuItem1,
            this.服务器参数设定ToolStripMenuItem1});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(166, 48);
            // 
            // 管理员密码设置ToolStripMenuItem1
            // 
            this.管理员密码设置ToolStripMenuItem1.Name = "管理员密码设置ToolStripMenuItem1";
            this.管理员密码设置ToolStripMenuItem1.Size = new System.Drawing.Size(165, 22);
            this.管理员密码设置ToolStripMenuItem1.Text = "管理员密码设置";
            this.管理员密码设置ToolStripMenuItem1.Click += new System.EventHandler(this.SOPINsetToolStripMenuItem1_Click);
            // 
            // 服务器参数设定ToolStripMenuItem1
            // 
            this.服务器参数设定ToolStripMenuItem1.Name = "服务器参数设定ToolStripMenuItem1";
            this.服务器参数设定ToolStripMenuItem1.Size = new System.Drawing.Size(165, 22);
            this.服务器参数设定ToolStripMenuItem1.Text = "服务器参数设定";
            this.服务器参数设定ToolStripMenuItem1.Click += new System.EventHandler(this.ServerSetToolStripMenuItem1_Click);
            // 
            // timer_strength
            // 
            this.timer_strength.Interval = 60;
            this.timer_strength.Tick += new System.EventHandler(this.timer_strength_Tick);
            // 
            // timer_playMusic
            // 
            this.timer_playMusic.Interval = 1000;
            this.timer_playMusic.Tick += new System.EventHandler(this.timer_playMusic_Tick);
            // 
            // timer_musicNameRoll
            // 
            this.timer_musicNameRoll.Interval = 80;
            this.timer_musicNameRoll.Tick += new System.EventHandler(this.timer_musicNameRoll_Tick);
            // 
            // timer_refreshTime
            // 
            this.timer_refreshTime.Enabled = true;
            this.timer_refreshTime.Interval = 5000;
            this.timer_refreshTime.Tick += new System.EventHandler(this.timer_refreshTime_Tick);
            // 
            // panel_left
            // 
            this.panel_left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_left.Controls.Add(this.panel_playlist);
            this.panel_left.Controls.Add(this.panel_player);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.Location = new System.Drawing.Point(1, 28);
            this.panel_left.Margin = new System.Windows.Forms.Padding(5, 3, 3, 5);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(334, 394);
            this.panel_left.TabIndex = 52;
            // 
            // panel_playlist
            // 
            this.panel_playlist.Controls.Add(this.playList);
            this.panel_playlist.Controls.Add(this.playListFiles);
            this.panel_playlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_playlist.Location = new System.Drawing.Point(0, 205);
            this.panel_playlist.Name = "panel_playlist";
            this.panel_playlist.Size = new System.Drawing.Size(332, 187);
            this.panel_playlist.TabIndex = 1;
            // 
            // panel_player
            // 
            this.panel_player.BackgroundImage = global::MelvoTec.Properties.Resources.play_bg;
            this.panel_player.Controls.Add(this.pBox_audioAdjust);
            this.panel_player.Controls.Add(this.pBox_play);
            this.panel_player.Controls.Add(this.lblMtime);
            this.panel_player.Controls.Add(this.pBox_stop);
            this.panel_player.Controls.Add(this.pBox_preview);
            this.panel_player.Controls.Add(this.lblSTime);
            this.panel_player.Controls.Add(this.lblSesName);
            this.panel_player.Controls.Add(this.panel2);
            this.panel_player.Controls.Add(this.label1);
            this.panel_player.Controls.Add(this.pBox_audioVolume);
            this.panel_player.Controls.Add(this.pBox_micAdjust);
            this.panel_player.Controls.Add(this.pBox_next);
            this.panel_player.Controls.Add(this.pBox_micStrength);
            this.panel_player.Controls.Add(this.pBox_audio);
            this.panel_player.Controls.Add(this.pBox_micVolume);
            this.panel_player.Controls.Add(this.pBox_startSes);
            this.panel_player.Controls.Add(this.pBox_progress);
            this.panel_player.Controls.Add(this.pBox_progressAdjust);
            this.panel_player.Controls.Add(this.pBox_delete);
            this.panel_player.Controls.Add(this.pBox_audioStrength);
            this.panel_player.Controls.Add(this.pBox_add);
            this.panel_player.Controls.Add(this.pBox_mic);
            this.panel_player.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_player.Location = new System.Drawing.Point(0, 0);
            this.panel_player.Name = "panel_player";
            this.panel_player.Size = new System.Drawing.Size(332, 205);
            this.panel_player.TabIndex = 0;
            this.panel_player.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_player_MouseClick);
            // 
            // pBox_audioAdjust
            // 
            this.pBox_audioAdjust.BackColor = global::System.Drawing.Color.Transparent;
            this.pBox_audioAdjust.Image = global::MelvoTec.Properties.Resources.音乐音量调节珠;
            //
            this.pBox_audioAdjust.Location = new System.Drawing.Point(118, 69);
            this.pBox_audioAdjust.Name = "pBox_audioAdjust";
            this.pBox_audioAdjust.Size = new System.Drawing.Size(7, 13);
            this.pBox_audioAdjust.TabIndex = 46;
            this.pBox_audioAdjust.TabStop = false;
            this.pBox_audioAdjust.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_audioAdjust_MouseClick);
            this.pBox_audioAdjust.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_audioAdjust_MouseDown);
            this.pBox_audioAdjust.MouseEnter += new System.EventHandler(this.pBox_audioAdjust_MouseEnter);
            this.pBox_audioAdjust.MouseLeave += new System.EventHandler(this.pBox_audioAdjust_MouseLeave);
            this.pBox_audioAdjust.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pBox_audioAdjust_MouseMove);
            this.pBox_audioAdjust.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBox_audioAdjust_MouseUp);
            // 
            // pBox_play
            // 
            this.pBox_play.Image = global::MelvoTec.Properties.Resources.播放;
            //
            this.pBox_play.Location = new System.Drawing.Point(144, 134);
            this.pBox_play.Name = "pBox_play";
            this.pBox_play.Size = new System.Drawing.Size(39, 39);
            this.pBox_play.TabIndex = 30;
            this.pBox_play.TabStop = false;
            this.pBox_play.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_play_MouseClick);
            this.pBox_play.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pBox_play_MouseDoubleClick);
            this.pBox_play.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_play_MouseDown);
            this.pBox_play.MouseEnter += new System.EventHandler(this.pBox_play_MouseEnter);
            this.pBox_play.MouseLeave += new System.EventHandler(this.pBox_play_MouseLeave);
            // 
            // lblMtime
            // 
            this.lblMtime.AutoSize = true;
            this.lblMtime.BackColor = System.Drawing.Color.Transparent;
            this.lblMtime.Font = new System.Drawing.Font("Arial", 15.75F);
            this.lblMtime.ForeColor = System.Drawing.Color.FromArgb(167, 181, 197);
            this.lblMtime.Location = new System.Drawing.Point(204, 77);
            this.lblMtime.Name = "lblMtime";
            this.lblMtime.Size = new System.Drawing.Size(94, 24);
            this.lblMtime.TabIndex = 26;
            this.lblMtime.Text = "00:00:00";
            // 
            // pBox_stop
            // 
            this.pBox_stop.Image = global::MelvoTec.Properties.Resources.停止;
            //
            this.pBox_stop.Location = new System.Drawing.Point(42, 139);
            this.pBox_stop.Name = "pBox_stop";
            this.pBox_stop.Size = new System.Drawing.Size(28, 28);
            this.pBox_stop.TabIndex = 27;
            this.pBox_stop.TabStop = false;
            this.pBox_stop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_stop_MouseClick);
            this.pBox_stop.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pBox_stop_MouseDoubleClick);
            this.pBox_stop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_stop_MouseDown);
            this.pBox_stop.MouseEnter += new System.EventHandler(this.pBox_stop_MouseEnter);
            this.pBox_stop.MouseLeave += new System.EventHandler(this.pBox_stop_MouseLeave);
            // 
            // pBox_preview
            // 
            this.pBox_preview.Image = global::MelvoTec.Properties.Resources.快退;
            //
            this.pBox_preview.Location = new System.Drawing.Point(92, 139);
            this.pBox_preview.Name = "pBox_preview";
            this.pBox_preview.Size = new System.Drawing.Size(28, 28);
            this.pBox_preview.TabIndex = 28;
            this.pBox_preview.TabStop = false;
            this.pBox_preview.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_preview_MouseClick);
            this.pBox_preview.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pBox_preview_MouseDoubleClick);
            this.pBox_preview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_preview_MouseDown);
            this.pBox_preview.MouseEnter += new System.EventHandler(this.pBox_preview_MouseEnter);
            this.pBox_preview.MouseLeave += new System.EventHandler(this.pBox_preview_MouseLeave);
            // 
            // lblSTime
            // 
            this.lblSTime.AutoSize = true;
            this.lblSTime.BackColor = System.Drawing.Color.Transparent;
            this.lblSTime.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSTime.ForeColor = System.Drawing.Color.FromArgb(167, 181, 197);
            this.lblSTime.Location = new System.Drawing.Point(43, 38);
            this.lblSTime.Name = "lblSTime";
            this.lblSTime.Size = new System.Drawing.Size(94, 24);
            this.lblSTime.TabIndex = 25;
            this.lblSTime.Text = "00:00:00";
            // 
            // lblSesName
            // 
            this.lblSesName.AutoSize = true;
            this.lblSesName.BackColor = System.Drawing.Color.Transparent;
            this.lblSesName.Font = new System.Drawing.Font("SimSun", 9F);
            this.lblSesName.ForeColor = System.Drawing.Color.White;
            this.lblSesName.Location = new System.Drawing.Point(64, 16);
            this.lblSesName.Name = "lblSesName";
            this.lblSesName.Size = new System.Drawing.Size(53, 12);
            this.lblSesName.TabIndex = 23;
            this.lblSesName.Text = "会话名称";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.lblMusicName);
            this.panel2.Location = new System.Drawing.Point(217, 38);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(69, 21);
            this.panel2.TabIndex = 0;
            // 
            // lblMusicName
            // 
            this.lblMusicName.AutoSize = true;
            this.lblMusicName.BackColor = System.Drawing.Color.Transparent;
            this.lblMusicName.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMusicName.ForeColor = System.Drawing.Color.White;
            this.lblMusicName.Location = new System.Drawing.Point(1, 4);
            this.lblMusicName.Name = "lblMusicName";
            this.lblMusicName.Size = new System.Drawing.Size(53, 12);
            this.lblMusicName.TabIndex = 24;
            this.lblMusicName.Text = "歌曲名称";
            this.lblMusicName.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("SimSun", 9F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(218, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 50;
            this.label1.Text = "背景音乐";
            // 
            // pBox_audioVolume
            // 
            this.pBox_audioVolume.Image = global::MelvoTec.Properties.Resources.音乐音量调节区;
            //
            this.pBox_audioVolume.Location = new System.Drawing.Point(41, 69);
            this.pBox_audioVolume.Name = "pBox_audioVolume";
            this.pBox_audioVolume.Size = new System.Drawing.Size(86, 13);
            this.pBox_audioVolume.TabIndex = 37;
            this.pBox_audioVolume.TabStop = false;
            // 
            // pBox_micAdjust
            // 
            this.pBox_micAdjust.Image = global::MelvoTec.Properties.Resources.麦克风调节珠;
            //
            this.pBox_micAdjust.Location = new System.Drawing.Point(118, 91);
            this.pBox_micAdjust.Name = "pBox_micAdjust";
            this.pBox_micAdjust.Size = new System.Drawing.Size(7, 13);
            this.pBox_micAdjust.TabIndex = 47;
            this.pBox_micAdjust.TabStop = false;
            this.pBox_micAdjust.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_micAdjust_MouseClick);
            this.pBox_micAdjust.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_micAdjust_MouseDown);
            this.pBox_micAdjust.MouseEnter += new System.EventHandler(this.pBox_micAdjust_MouseEnter);
            this.pBox_micAdjust.MouseLeave += new System.EventHandler(this.pBox_micAdjust_MouseLeave);
            this.pBox_micAdjust.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pBox_micAdjust_MouseMove);
            this.pBox_micAdjust.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBox_micAdjust_MouseUp);
            // 
            // pBox_next
            // 
            this.pBox_next.Image = global::MelvoTec.Properties.Resources.快进;
            //
            this.pBox_next.Location = new System.Drawing.Point(207, 139);
            this.pBox_next.Name = "pBox_next";
            this.pBox_next.Size = new System.Drawing.Size(28, 28);
            this.pBox_next.TabIndex = 29;
            this.pBox_next.TabStop = false;
            this.pBox_next.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_next_MouseClick);
            this.pBox_next.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pBox_next_MouseDoubleClick);
            this.pBox_next.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_next_MouseDown);
            this.pBox_next.MouseEnter += new System.EventHandler(this.pBox_next_MouseEnter);
            this.pBox_next.MouseLeave += new System.EventHandler(this.pBox_next_MouseLeave);
            // 
            // pBox_micStrength
            // 
            this.pBox_micStrength.Image = global::MelvoTec.Properties.Resources.麦克风波幅;
            //
            this.pBox_micStrength.Location = new System.Drawing.Point(136, 89);
            this.pBox_micStrength.Name = "pBox_micStrength";
            this.pBox_micStrength.Size = new System.Drawing.Size(10, 18);
            this.pBox_micStrength.TabIndex = 40;
            this.pBox_micStrength.TabStop = false;
            // 
            // pBox_audio
            // 
            this.pBox_audio.Image = global::MelvoTec.Properties.Resources.音乐音量图标;
            //
            this.pBox_audio.Location = new System.Drawing.Point(20, 68);
            this.pBox_audio.Name = "pBox_audio";
            this.pBox_audio.Size = new System.Drawing.Size(18, 18);
            this.pBox_audio.TabIndex = 35;
            this.pBox_audio.TabStop = false;
            this.pBox_audio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_audio_MouseClick);
            this.pBox_audio.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pBox_audio_MouseDoubleClick);
            this.pBox_audio.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_audio_MouseDown);
            this.pBox_audio.MouseEnter += new System.EventHandler(this.pBox_audio_MouseEnter);
            this.pBox_audio.MouseLeave += new System.EventHandler(this.pBox_audio_MouseLeave);
            // 
            // pBox_micVolume
            // 
            this.pBox_micVolume.Image = global::MelvoTec.Properties.Resources.麦克风大小调节区;
            //
            this.pBox_micVolume.Location = new System.Drawing.Point(41, 92);
            this.pBox_micVolume.Name = "pBox_micVolume";
            this.pBox_micVolume.Size = new System.Drawing.Size(86, 13);
            this.pBox_micVolume.TabIndex = 38;
            this.pBox_micVolume.TabStop = false;
            // 
            // pBox_startSes
            // 
            this.pBox_startSes.Image = global::MelvoTec.Properties.Resources.红灯;
            //
            this.pBox_startSes.Location = new System.Drawing.Point(257, 139);
            this.pBox_startSes.Name = "pBox_startSes";
            this.pBox_startSes.Size = new System.Drawing.Size(28, 28);
            this.pBox_startSes.TabIndex = 31;
            this.pBox_startSes.TabStop = false;
            this.pBox_startSes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_startSes_MouseClick);
            this.pBox_startSes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_startSes_MouseDown);
            this.pBox_startSes.MouseEnter += new System.EventHandler(this.pBox_startSes_MouseEnter);
            this.pBox_startSes.MouseLeave += new System.EventHandler(this.pBox_startSes_MouseLeave);
            // 
            // pBox_progress
            // 
            this.pBox_progress.Image = ((System.Drawing.Image)(resources.GetObject("pBox_progress.Image")));
            //
            this.pBox_progress.Location = new System.Drawing.Point(6, 123);
            this.pBox_progress.Name = "pBox_progress";
            this.pBox_progress.Size = new System.Drawing.Size(0, 2);
            this.pBox_progress.TabIndex = 44;
            this.pBox_progress.TabStop = false;
            this.pBox_progress.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_progress_MouseClick);
            // 
            // pBox_progressAdjust
            // 
            this.pBox_progressAdjust.Image = global::MelvoTec.Properties.Resources.播放进度调节珠;
            //
            this.pBox_progressAdjust.Location = new System.Drawing.Point(5, 119);
            this.pBox_progressAdjust.Name = "pBox_progressAdjust";
            this.pBox_progressAdjust.Size = new System.Drawing.Size(11, 11);
            this.pBox_progressAdjust.TabIndex = 45;
            this.pBox_progressAdjust.TabStop = false;
            this.pBox_progressAdjust.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_progressAdjust_MouseClick);
            this.pBox_progressAdjust.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_progressAdjust_MouseDown);
            this.pBox_progressAdjust.MouseEnter += new System.EventHandler(this.pBox_progressAdjust_MouseEnter);
            this.pBox_progressAdjust.MouseLeave += new System.EventHandler(this.pBox_progressAdjust_MouseLeave);
            this.pBox_progressAdjust.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pBox_progressAdjust_MouseMove);
            // 
            // pBox_delete
            // 
            this.pBox_delete.ContextMenuStrip = this.contextMenuStrip6;
            this.pBox_delete.Image = global::MelvoTec.Properties.Resources.删除;
            //
            this.pBox_delete.Location = new System.Drawing.Point(309, 183);
            this.pBox_delete.Name = "pBox_delete";
            this.pBox_delete.Size = new System.Drawing.Size(18, 18);
            this.pBox_delete.TabIndex = 42;
            this.pBox_delete.TabStop = false;
            this.pBox_delete.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_delete_MouseClick);
            this.pBox_delete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_delete_MouseDown);
            this.pBox_delete.MouseEnter += new System.EventHandler(this.pBox_delete_MouseEnter);
            this.pBox_delete.MouseLeave += new System.EventHandler(this.pBox_delete_MouseLeave);
            // 
            // pBox_audioStrength
            // 
            this.pBox_audioStrength.Image = global::MelvoTec.Properties.Resources.音乐波幅;
            //
            this.pBox_audioStrength.Location = new System.Drawing.Point(136, 64);
            this.pBox_audioStrength.Name = "pBox_audioStrength";
            this.pBox_audioStrength.Size = new System.Drawing.Size(10, 18);
            this.pBox_audioStrength.TabIndex = 39;
            this.pBox_audioStrength.TabStop = false;
            // 
            // pBox_add
            // 
            this.pBox_add.Image = global::MelvoTec.Properties.Resources.增加;
            //
            this.pBox_add.Location = new System.Drawing.Point(285, 183);
            this.pBox_add.Name = "pBox_add";
            this.pBox_add.Size = new System.Drawing.Size(18, 18);
            this.pBox_add.TabIndex = 41;
            this.pBox_add.TabStop = false;
            this.pBox_add.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_add_MouseClick);
            this.pBox_add.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_add_MouseDown);
            this.pBox_add.MouseEnter += new System.EventHandler(this.pBox_add_MouseEnter);
            this.pBox_add.MouseLeave += new System.EventHandler(this.pBox_add_MouseLeave);
            // 
            // pBox_mic
            // 
            this.pBox_mic.Image = global::MelvoTec.Properties.Resources.麦克风图标;
            //
            this.pBox_mic.Location = new System.Drawing.Point(20, 91);
            this.pBox_mic.Name = "pBox_mic";
            this.pBox_mic.Size = new System.Drawing.Size(18, 18);
            this.pBox_mic.TabIndex = 36;
            this.pBox_mic.TabStop = false;
            this.pBox_mic.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_mic_MouseClick);
            this.pBox_mic.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pBox_mic_MouseDoubleClick);
            this.pBox_mic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_mic_MouseDown);
            this.pBox_mic.MouseEnter += new System.EventHandler(this.pBox_mic_MouseEnter);
            this.pBox_mic.MouseLeave += new System.EventHandler(this.pBox_mic_MouseLeave);
            // 
            // pBox_minimize
            // 
            this.pBox_minimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pBox_minimize.Image = global::MelvoTec.Properties.Resources.最小化;
            //
            this.pBox_minimize.Location = new System.Drawing.Point(472, 3);
            this.pBox_minimize.Name = "pBox_minimize";
            this.pBox_minimize.Size = new System.Drawing.Size(26, 20);
            this.pBox_minimize.TabIndex = 33;
            this.pBox_minimize.TabStop = false;
            this.pBox_minimize.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_minimize_MouseClick);
            this.pBox_minimize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_minimize_MouseDown);
            this.pBox_minimize.MouseEnter += new System.EventHandler(this.pBox_minimize_MouseEnter);
            this.pBox_minimize.MouseLeave += new System.EventHandler(this.pBox_minimize_MouseLeave);
            // 
            // pBox_close
            // 
            this.pBox_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pBox_close.Image = global::MelvoTec.Properties.Resources.关闭窗口;
            //
            this.pBox_close.Location = new System.Drawing.Point(504, 3);
            this.pBox_close.Name = "pBox_close";
            this.pBox_close.Size = new System.Drawing.Size(40, 20);
            this.pBox_close.TabIndex = 34;
            this.pBox_close.TabStop = false;
            this.pBox_close.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_close_MouseClick);
            this.pBox_close.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_close_MouseDown);
            this.pBox_close.MouseEnter += new System.EventHandler(this.pBox_close_MouseEnter);
            this.pBox_close.MouseLeave += new System.EventHandler(this.pBox_close_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BackgroundImage = global::MelvoTec.Properties.Resources.title_bg;
				//
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.LbTitle);
            this.panel1.Controls.Add(this.pBoxIcon);
            this.panel1.Controls.Add(this.pBox_close);
            this.panel1.Controls.Add(this.pBox_minimize);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(547, 27);
            this.panel1.TabIndex = 43;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseMove);
            // 
            // LbTitle
            // 
			this.LbTitle.AutoSize = true;
            this.LbTitle.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.LbTitle.Location = new System.Drawing.Point(36, 5);
            this.LbTitle.Name = "LbTitle";
            this.LbTitle.Size = new System.Drawing.Size(67, 13);
            this.LbTitle.TabIndex = 36;
			this.LbTitle.Text = "iDste呼叫台";
			//
			// 
            // pBoxIcon
            // 
			this.pBoxIcon.BackgroundImage = global::MelvoTec.Properties.Resources.Controller;
				//	
            this.pBoxIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pBoxIcon.Location = new System.Drawing.Point(5, 0);
            this.pBoxIcon.Name = "pBoxIcon";
            this.pBoxIcon.Size = new System.Drawing.Size(24, 24);
            this.pBoxIcon.TabIndex = 35;
            this.pBoxIcon.TabStop = false;
            // 
            // panel_member
            // 
            this.panel_member.Controls.Add(this.PlayerDevList);
            this.panel_member.Controls.Add(this.panel_mem_title);
            this.panel_member.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_member.Location = new System.Drawing.Point(335, 28);
            this.panel_member.Name = "panel_member";
            this.panel_member.Size = new System.Drawing.Size(213, 394);
            this.panel_member.TabIndex = 53;
            // 
            // panel_mem_title
            // 
            this.panel_mem_title.AutoSize = true;
            this.panel_mem_title.BackgroundImage = global::MelvoTec.Properties.Resources.member_title;
            //
            this.panel_mem_title.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_mem_title.Controls.Add(this.pBoxTitle);
            this.panel_mem_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_mem_title.Location = new System.Drawing.Point(0, 0);
            this.panel_mem_title.Name = "panel_mem_title";
            this.panel_mem_title.Size = new System.Drawing.Size(213, 21);
            this.panel_mem_title.TabIndex = 0;
            // 
            // pBoxTitle
            // 
            this.pBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.pBoxTitle.BackgroundImage = global::MelvoTec.Properties.Resources.mem_title;
            //
            this.pBoxTitle.Location = new System.Drawing.Point(4, 0);
            this.pBoxTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pBoxTitle.Name = "pBoxTitle";
            this.pBoxTitle.Size = new System.Drawing.Size(100, 21);
            this.pBoxTitle.TabIndex = 0;
            this.pBoxTitle.TabStop = false;
            // 
            // PlayerDevList
            // 
            this.PlayerDevList.AllowDrop = true;
            this.PlayerDevList.AllowNodeDrag = false;
            this.PlayerDevList.AllowNodeDrop = true;
            this.PlayerDevList.AutoScroll = true;
            this.PlayerDevList.BackColor = System.Drawing.Color.FromArgb(61, 67, 85);
            this.PlayerDevList.BrowserMode = false;
            this.PlayerDevList.CheckBoxDisabled = false;
            this.PlayerDevList.CompactedMode = false;
            this.PlayerDevList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PlayerDevList.LoadSubNode = true;
            this.PlayerDevList.Location = new System.Drawing.Point(0, 21);
            this.PlayerDevList.MultiSelect = true;
            this.PlayerDevList.Name = "PlayerDevList";
            this.PlayerDevList.Padding = new System.Windows.Forms.Padding(1);
            this.PlayerDevList.SelectAllColumn = true;
            this.PlayerDevList.Size = new System.Drawing.Size(213, 373);
            this.PlayerDevList.TabIndex = 51;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(61, 67, 85);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			
            this.ClientSize = new System.Drawing.Size(549, 423);
            this.ContextMenuStrip = this.contextMenuStrip4;
            this.Controls.Add(this.panel_member);
            this.Controls.Add(this.panel_left);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            //
            this.Name = "FrmMain";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "iDste呼叫台";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseClick);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip4.ResumeLayout(false);
            this.contextMenuStrip6.ResumeLayout(false);
            this.contextMenuStrip5.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.panel_left.ResumeLayout(false);
            this.panel_playlist.ResumeLayout(false);
            this.panel_player.ResumeLayout(false);
            this.panel_player.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_audioAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_play)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_preview)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_audioVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_micAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_micStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_audio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_micVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_startSes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_progress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_progressAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_audioStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_mic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_close)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxIcon)).EndInit();
            this.panel_member.ResumeLayout(false);
            this.panel_member.PerformLayout();
            this.panel_mem_title.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 添加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wenjianToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 所选文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 所有文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 移动ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上移ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 下移ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 上移至顶部ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 下移至底部ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 添加数据库媒体文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TSMItem3;
        private System.Windows.Forms.ToolStripMenuItem TSMItem1;
        private System.Windows.Forms.ToolStripMenuItem TSMItem2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip4;
        private System.Windows.Forms.ToolStripMenuItem 背景音乐衰减值ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 管理员密码设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 服务器参数设定ToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip6;
        private System.Windows.Forms.ToolStripMenuItem 清空列表ToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ListView playList;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip5;
        private System.Windows.Forms.ToolStripMenuItem 新建列表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除列表ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem 管理员密码设置ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 服务器参数设定ToolStripMenuItem1;
        private System.Windows.Forms.Timer timer_refreshTime;
        private System.Windows.Forms.Panel panel_left;
        private System.Windows.Forms.Panel panel_playlist;
        private System.Windows.Forms.Panel panel_player;
        private System.Windows.Forms.Label lblMtime;
        private System.Windows.Forms.PictureBox pBox_stop;
        private System.Windows.Forms.PictureBox pBox_preview;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pBox_next;
        private System.Windows.Forms.PictureBox pBox_delete;
        private System.Windows.Forms.PictureBox pBox_add;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label LbTitle;
        private System.Windows.Forms.PictureBox pBoxIcon;
        private System.Windows.Forms.Panel panel_member;
        private System.Windows.Forms.Panel panel_mem_title;
        private System.Windows.Forms.PictureBox pBoxTitle;
        private MelvoTec.BrowseSessionDevs PlayerDevList;
    }
}
