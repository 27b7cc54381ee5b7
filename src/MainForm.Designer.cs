using System.Drawing;
using System.Windows.Forms;
namespace 三电极熔接系统
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnCenterOffset = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.btnChangeWGXInterval = new System.Windows.Forms.Button();
            this.txtWGXInterval = new System.Windows.Forms.TextBox();
            this.cbLKX = new System.Windows.Forms.CheckBox();
            this.cbZXX = new System.Windows.Forms.CheckBox();
            this.cbWGX = new System.Windows.Forms.CheckBox();
            this.btnCameraSet = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnMotorSet = new System.Windows.Forms.Button();
            this.btnHeaterParaSet = new System.Windows.Forms.Button();
            this.btnSpliceSet = new System.Windows.Forms.Button();
            this.panelCameraX = new System.Windows.Forms.Panel();
            this.tbCameraX = new System.Windows.Forms.TextBox();
            this.panelCameraY = new System.Windows.Forms.Panel();
            this.tbCameraY = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnAutoAlign = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnSplice = new System.Windows.Forms.Button();
            this.cbSpliceProgram = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbHeaterPower = new System.Windows.Forms.Label();
            this.btnChangeHeaterPower = new System.Windows.Forms.Button();
            this.btnReducePower = new System.Windows.Forms.Button();
            this.btnAddPower = new System.Windows.Forms.Button();
            this.btnLedSwitch = new System.Windows.Forms.Button();
            this.btnHeaterSwitch = new System.Windows.Forms.Button();
            this.nudHeatPower = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.tabControl = new MetroFramework.Controls.MetroTabControl();
            this.metroTabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnMaxSpace = new System.Windows.Forms.Button();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrefuseGap = new System.Windows.Forms.Button();
            this.btnAlignXY = new System.Windows.Forms.Button();
            this.btnAlignXY1 = new System.Windows.Forms.Button();
            this.btnFuseGap = new System.Windows.Forms.Button();
            this.btnFineXY = new System.Windows.Forms.Button();
            this.btnFindFiberAll = new System.Windows.Forms.Button();
            this.pannelSpace = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAllLeft = new System.Windows.Forms.Button();
            this.btnAllRight = new System.Windows.Forms.Button();
            this.btnSeparate = new System.Windows.Forms.Button();
            this.btnMerge = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tbDist = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.metroTabPage2 = new MetroFramework.Controls.MetroTabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRightDownX1 = new System.Windows.Forms.Button();
            this.btnRightUpX1 = new System.Windows.Forms.Button();
            this.lbAngleRightX = new System.Windows.Forms.Label();
            this.btnExcuteRightX1 = new System.Windows.Forms.Button();
            this.tbRightX1 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.lbRightPosY = new System.Windows.Forms.Label();
            this.btnExcuteRightY = new System.Windows.Forms.Button();
            this.tbRightY = new System.Windows.Forms.TextBox();
            this.btnRightUpY = new System.Windows.Forms.Button();
            this.btnRightDownY = new System.Windows.Forms.Button();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.lbRightPosX = new System.Windows.Forms.Label();
            this.btnRightDownX = new System.Windows.Forms.Button();
            this.btnRightUpX = new System.Windows.Forms.Button();
            this.tbRightX = new System.Windows.Forms.TextBox();
            this.btnExcuteRightX = new System.Windows.Forms.Button();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.lbAngleLeftY = new System.Windows.Forms.Label();
            this.tbLeftY1 = new System.Windows.Forms.TextBox();
            this.btnLeftUpY1 = new System.Windows.Forms.Button();
            this.btnLeftDownY1 = new System.Windows.Forms.Button();
            this.btnExcuteLeftY1 = new System.Windows.Forms.Button();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.lbAngleLeftX = new System.Windows.Forms.Label();
            this.tbLeftX1 = new System.Windows.Forms.TextBox();
            this.btnExcuteLeftX1 = new System.Windows.Forms.Button();
            this.btnLeftDownX1 = new System.Windows.Forms.Button();
            this.btnLeftUpX1 = new System.Windows.Forms.Button();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.btnLeftUpY = new System.Windows.Forms.Button();
            this.lbLeftPosY = new System.Windows.Forms.Label();
            this.btnExcuteLeftY = new System.Windows.Forms.Button();
            this.tbLeftY = new System.Windows.Forms.TextBox();
            this.btnLeftDownY = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnFindFiberLeft = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFindFiberRight = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbCutAngleLeft = new System.Windows.Forms.Label();
            this.lbCutAngleRight = new System.Windows.Forms.Label();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRightUpY1 = new System.Windows.Forms.Button();
            this.btnRightDownY1 = new System.Windows.Forms.Button();
            this.lbAngleRightY = new System.Windows.Forms.Label();
            this.tbRightY1 = new System.Windows.Forms.TextBox();
            this.btnExcuteRightY1 = new System.Windows.Forms.Button();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.btnLeftDownZ = new System.Windows.Forms.Button();
            this.lbLeftPosZ = new System.Windows.Forms.Label();
            this.btnExcuteLeftZ = new System.Windows.Forms.Button();
            this.tbLeftZ = new System.Windows.Forms.TextBox();
            this.btnLeftUpZ = new System.Windows.Forms.Button();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.lbLeftPosX = new System.Windows.Forms.Label();
            this.tbLeftX = new System.Windows.Forms.TextBox();
            this.btnExcuteLeftX = new System.Windows.Forms.Button();
            this.btnLeftDownX = new System.Windows.Forms.Button();
            this.btnLeftUpX = new System.Windows.Forms.Button();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.tbRightZ = new System.Windows.Forms.TextBox();
            this.btnExcuteRightZ = new System.Windows.Forms.Button();
            this.lbRightPosZ = new System.Windows.Forms.Label();
            this.btnRightUpZ = new System.Windows.Forms.Button();
            this.btnRightDownZ = new System.Windows.Forms.Button();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.btnArcLeft = new System.Windows.Forms.Button();
            this.lbPosArc = new System.Windows.Forms.Label();
            this.btnMoveModeArc = new System.Windows.Forms.Button();
            this.tbArcDist = new System.Windows.Forms.TextBox();
            this.btnArcRight = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.lbLimitMessage = new System.Windows.Forms.Label();
            this.timerText = new System.Windows.Forms.Timer(this.components);
            this.timerPosition = new System.Windows.Forms.Timer(this.components);
            this.spControl = new System.IO.Ports.SerialPort(this.components);
            this.btnStartDevice = new System.Windows.Forms.Button();
            this.tlpForm.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panelCameraX.SuspendLayout();
            this.panelCameraY.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeatPower)).BeginInit();
            this.tabControl.SuspendLayout();
            this.metroTabPage1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.pannelSpace.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.metroTabPage2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpForm
            // 
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tlpForm.Controls.Add(this.tabControl, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Enabled = false;
            this.tlpForm.Location = new System.Drawing.Point(20, 60);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 2;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpForm.Size = new System.Drawing.Size(1880, 960);
            this.tlpForm.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel20, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelCameraX, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelCameraY, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 618F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 618F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1874, 618);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel20
            // 
            this.tableLayoutPanel20.ColumnCount = 1;
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel20.Controls.Add(this.groupBox4, 0, 1);
            this.tableLayoutPanel20.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel20.Location = new System.Drawing.Point(1688, 3);
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            this.tableLayoutPanel20.RowCount = 2;
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel20.Size = new System.Drawing.Size(183, 612);
            this.tableLayoutPanel20.TabIndex = 4;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.btnCenterOffset);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.btnChangeWGXInterval);
            this.groupBox4.Controls.Add(this.txtWGXInterval);
            this.groupBox4.Controls.Add(this.cbLKX);
            this.groupBox4.Controls.Add(this.cbZXX);
            this.groupBox4.Controls.Add(this.cbWGX);
            this.groupBox4.Controls.Add(this.btnCameraSet);
            this.groupBox4.Font = new System.Drawing.Font("宋体", 12F);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox4.Location = new System.Drawing.Point(3, 309);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(177, 300);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "CCD设置";
            // 
            // btnCenterOffset
            // 
            this.btnCenterOffset.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnCenterOffset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCenterOffset.FlatAppearance.BorderSize = 0;
            this.btnCenterOffset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCenterOffset.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCenterOffset.Location = new System.Drawing.Point(8, 125);
            this.btnCenterOffset.Name = "btnCenterOffset";
            this.btnCenterOffset.Size = new System.Drawing.Size(160, 75);
            this.btnCenterOffset.TabIndex = 12;
            this.btnCenterOffset.Text = "中心偏移设置";
            this.btnCenterOffset.UseVisualStyleBackColor = false;
            this.btnCenterOffset.Click += new System.EventHandler(this.btnCenterOffset_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 93);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 16);
            this.label9.TabIndex = 11;
            this.label9.Text = "间隔";
            // 
            // btnChangeWGXInterval
            // 
            this.btnChangeWGXInterval.BackgroundImage = global::三电极熔接系统.Properties.Resources.确定;
            this.btnChangeWGXInterval.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnChangeWGXInterval.FlatAppearance.BorderSize = 0;
            this.btnChangeWGXInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeWGXInterval.Location = new System.Drawing.Point(131, 81);
            this.btnChangeWGXInterval.Name = "btnChangeWGXInterval";
            this.btnChangeWGXInterval.Size = new System.Drawing.Size(40, 40);
            this.btnChangeWGXInterval.TabIndex = 10;
            this.btnChangeWGXInterval.UseVisualStyleBackColor = true;
            this.btnChangeWGXInterval.Click += new System.EventHandler(this.btnChangeWGXInterval_Click);
            // 
            // txtWGXInterval
            // 
            this.txtWGXInterval.Location = new System.Drawing.Point(51, 90);
            this.txtWGXInterval.Name = "txtWGXInterval";
            this.txtWGXInterval.Size = new System.Drawing.Size(70, 26);
            this.txtWGXInterval.TabIndex = 9;
            this.txtWGXInterval.Text = "200";
            this.txtWGXInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbLKX
            // 
            this.cbLKX.AutoSize = true;
            this.cbLKX.Location = new System.Drawing.Point(8, 62);
            this.cbLKX.Name = "cbLKX";
            this.cbLKX.Size = new System.Drawing.Size(75, 20);
            this.cbLKX.TabIndex = 8;
            this.cbLKX.Text = "轮廓线";
            this.cbLKX.UseVisualStyleBackColor = true;
            this.cbLKX.CheckedChanged += new System.EventHandler(this.cbLKX_CheckedChanged);
            // 
            // cbZXX
            // 
            this.cbZXX.AutoSize = true;
            this.cbZXX.Checked = true;
            this.cbZXX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbZXX.Location = new System.Drawing.Point(93, 29);
            this.cbZXX.Name = "cbZXX";
            this.cbZXX.Size = new System.Drawing.Size(75, 20);
            this.cbZXX.TabIndex = 7;
            this.cbZXX.Text = "中心线";
            this.cbZXX.UseVisualStyleBackColor = true;
            this.cbZXX.CheckedChanged += new System.EventHandler(this.cbZXX_CheckedChanged);
            // 
            // cbWGX
            // 
            this.cbWGX.AutoSize = true;
            this.cbWGX.Checked = true;
            this.cbWGX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbWGX.Location = new System.Drawing.Point(8, 29);
            this.cbWGX.Name = "cbWGX";
            this.cbWGX.Size = new System.Drawing.Size(75, 20);
            this.cbWGX.TabIndex = 6;
            this.cbWGX.Text = "网格线";
            this.cbWGX.UseVisualStyleBackColor = true;
            this.cbWGX.CheckedChanged += new System.EventHandler(this.cbWGX_CheckedChanged);
            // 
            // btnCameraSet
            // 
            this.btnCameraSet.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnCameraSet.FlatAppearance.BorderSize = 0;
            this.btnCameraSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCameraSet.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCameraSet.Location = new System.Drawing.Point(8, 210);
            this.btnCameraSet.Name = "btnCameraSet";
            this.btnCameraSet.Size = new System.Drawing.Size(160, 75);
            this.btnCameraSet.TabIndex = 5;
            this.btnCameraSet.Text = "CCD参数编辑";
            this.btnCameraSet.UseVisualStyleBackColor = false;
            this.btnCameraSet.Click += new System.EventHandler(this.btnCameraSet_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.btnMotorSet);
            this.groupBox3.Controls.Add(this.btnHeaterParaSet);
            this.groupBox3.Controls.Add(this.btnSpliceSet);
            this.groupBox3.Font = new System.Drawing.Font("宋体", 12F);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(177, 300);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "参数编辑";
            // 
            // btnMotorSet
            // 
            this.btnMotorSet.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnMotorSet.FlatAppearance.BorderSize = 0;
            this.btnMotorSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMotorSet.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMotorSet.Location = new System.Drawing.Point(8, 207);
            this.btnMotorSet.Name = "btnMotorSet";
            this.btnMotorSet.Size = new System.Drawing.Size(160, 75);
            this.btnMotorSet.TabIndex = 5;
            this.btnMotorSet.Text = "电机参数编辑";
            this.btnMotorSet.UseVisualStyleBackColor = false;
            this.btnMotorSet.Click += new System.EventHandler(this.btnMotorSet_Click);
            // 
            // btnHeaterParaSet
            // 
            this.btnHeaterParaSet.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnHeaterParaSet.FlatAppearance.BorderSize = 0;
            this.btnHeaterParaSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHeaterParaSet.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHeaterParaSet.Location = new System.Drawing.Point(8, 120);
            this.btnHeaterParaSet.Name = "btnHeaterParaSet";
            this.btnHeaterParaSet.Size = new System.Drawing.Size(160, 75);
            this.btnHeaterParaSet.TabIndex = 4;
            this.btnHeaterParaSet.Text = "火头参数编辑";
            this.btnHeaterParaSet.UseVisualStyleBackColor = false;
            this.btnHeaterParaSet.Click += new System.EventHandler(this.btnHeaterParaSet_Click);
            // 
            // btnSpliceSet
            // 
            this.btnSpliceSet.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnSpliceSet.FlatAppearance.BorderSize = 0;
            this.btnSpliceSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSpliceSet.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSpliceSet.Location = new System.Drawing.Point(8, 33);
            this.btnSpliceSet.Name = "btnSpliceSet";
            this.btnSpliceSet.Size = new System.Drawing.Size(160, 75);
            this.btnSpliceSet.TabIndex = 3;
            this.btnSpliceSet.Text = "熔接参数编辑";
            this.btnSpliceSet.UseVisualStyleBackColor = false;
            this.btnSpliceSet.Click += new System.EventHandler(this.btnSpliceSet_Click);
            // 
            // panelCameraX
            // 
            this.panelCameraX.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelCameraX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCameraX.Controls.Add(this.tbCameraX);
            this.panelCameraX.Location = new System.Drawing.Point(190, 9);
            this.panelCameraX.Name = "panelCameraX";
            this.panelCameraX.Size = new System.Drawing.Size(743, 599);
            this.panelCameraX.TabIndex = 2;
            // 
            // tbCameraX
            // 
            this.tbCameraX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCameraX.Location = new System.Drawing.Point(0, 0);
            this.tbCameraX.Multiline = true;
            this.tbCameraX.Name = "tbCameraX";
            this.tbCameraX.Size = new System.Drawing.Size(741, 597);
            this.tbCameraX.TabIndex = 0;
            // 
            // panelCameraY
            // 
            this.panelCameraY.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelCameraY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCameraY.Controls.Add(this.tbCameraY);
            this.panelCameraY.Location = new System.Drawing.Point(939, 9);
            this.panelCameraY.Name = "panelCameraY";
            this.panelCameraY.Size = new System.Drawing.Size(743, 599);
            this.panelCameraY.TabIndex = 2;
            // 
            // tbCameraY
            // 
            this.tbCameraY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCameraY.Location = new System.Drawing.Point(0, 0);
            this.tbCameraY.Multiline = true;
            this.tbCameraY.Name = "tbCameraY";
            this.tbCameraY.Size = new System.Drawing.Size(741, 597);
            this.tbCameraY.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(181, 612);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnReset);
            this.groupBox1.Controls.Add(this.btnAutoAlign);
            this.groupBox1.Controls.Add(this.btnStop);
            this.groupBox1.Controls.Add(this.btnSplice);
            this.groupBox1.Controls.Add(this.cbSpliceProgram);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("宋体", 12F);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(175, 361);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "熔接控制";
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.Lime;
            this.btnReset.FlatAppearance.BorderSize = 0;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReset.Location = new System.Drawing.Point(6, 251);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 50);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "复位";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnAutoAlign
            // 
            this.btnAutoAlign.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnAutoAlign.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.btnAutoAlign.FlatAppearance.BorderSize = 0;
            this.btnAutoAlign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoAlign.Font = new System.Drawing.Font("宋体", 22F, System.Drawing.FontStyle.Bold);
            this.btnAutoAlign.Location = new System.Drawing.Point(6, 171);
            this.btnAutoAlign.Name = "btnAutoAlign";
            this.btnAutoAlign.Size = new System.Drawing.Size(163, 60);
            this.btnAutoAlign.TabIndex = 3;
            this.btnAutoAlign.Text = "自动对齐";
            this.btnAutoAlign.UseVisualStyleBackColor = false;
            this.btnAutoAlign.Click += new System.EventHandler(this.btnAutoAlign_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.Red;
            this.btnStop.FlatAppearance.BorderSize = 0;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnStop.Location = new System.Drawing.Point(94, 251);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 50);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnSplice
            // 
            this.btnSplice.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnSplice.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.btnSplice.FlatAppearance.BorderSize = 0;
            this.btnSplice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSplice.Font = new System.Drawing.Font("宋体", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSplice.Location = new System.Drawing.Point(6, 76);
            this.btnSplice.Name = "btnSplice";
            this.btnSplice.Size = new System.Drawing.Size(163, 80);
            this.btnSplice.TabIndex = 1;
            this.btnSplice.Text = "熔接";
            this.btnSplice.UseVisualStyleBackColor = false;
            this.btnSplice.Click += new System.EventHandler(this.btnSplice_Click);
            // 
            // cbSpliceProgram
            // 
            this.cbSpliceProgram.FormattingEnabled = true;
            this.cbSpliceProgram.Location = new System.Drawing.Point(6, 35);
            this.cbSpliceProgram.Name = "cbSpliceProgram";
            this.cbSpliceProgram.Size = new System.Drawing.Size(163, 24);
            this.cbSpliceProgram.TabIndex = 0;
            this.cbSpliceProgram.SelectedIndexChanged += new System.EventHandler(this.cbSpliceProgram_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.lbHeaterPower);
            this.groupBox2.Controls.Add(this.btnChangeHeaterPower);
            this.groupBox2.Controls.Add(this.btnReducePower);
            this.groupBox2.Controls.Add(this.btnAddPower);
            this.groupBox2.Controls.Add(this.btnLedSwitch);
            this.groupBox2.Controls.Add(this.btnHeaterSwitch);
            this.groupBox2.Controls.Add(this.nudHeatPower);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 12F);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(3, 370);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(175, 239);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "火头控制";
            // 
            // lbHeaterPower
            // 
            this.lbHeaterPower.AutoSize = true;
            this.lbHeaterPower.Font = new System.Drawing.Font("宋体", 20F);
            this.lbHeaterPower.ForeColor = System.Drawing.Color.Red;
            this.lbHeaterPower.Location = new System.Drawing.Point(84, 25);
            this.lbHeaterPower.Name = "lbHeaterPower";
            this.lbHeaterPower.Size = new System.Drawing.Size(68, 27);
            this.lbHeaterPower.TabIndex = 7;
            this.lbHeaterPower.Text = "99.9";
            // 
            // btnChangeHeaterPower
            // 
            this.btnChangeHeaterPower.BackgroundImage = global::三电极熔接系统.Properties.Resources.确定;
            this.btnChangeHeaterPower.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnChangeHeaterPower.FlatAppearance.BorderSize = 0;
            this.btnChangeHeaterPower.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeHeaterPower.Location = new System.Drawing.Point(129, 61);
            this.btnChangeHeaterPower.Name = "btnChangeHeaterPower";
            this.btnChangeHeaterPower.Size = new System.Drawing.Size(40, 40);
            this.btnChangeHeaterPower.TabIndex = 6;
            this.btnChangeHeaterPower.UseVisualStyleBackColor = true;
            this.btnChangeHeaterPower.Click += new System.EventHandler(this.btnChangeHeaterPower_Click);
            // 
            // btnReducePower
            // 
            this.btnReducePower.BackColor = System.Drawing.Color.Lime;
            this.btnReducePower.FlatAppearance.BorderSize = 0;
            this.btnReducePower.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReducePower.Location = new System.Drawing.Point(6, 142);
            this.btnReducePower.Name = "btnReducePower";
            this.btnReducePower.Size = new System.Drawing.Size(30, 30);
            this.btnReducePower.TabIndex = 5;
            this.btnReducePower.Text = "-";
            this.btnReducePower.UseVisualStyleBackColor = false;
            this.btnReducePower.Click += new System.EventHandler(this.btnReducePower_Click);
            // 
            // btnAddPower
            // 
            this.btnAddPower.BackColor = System.Drawing.Color.Lime;
            this.btnAddPower.FlatAppearance.BorderSize = 0;
            this.btnAddPower.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPower.Location = new System.Drawing.Point(139, 142);
            this.btnAddPower.Name = "btnAddPower";
            this.btnAddPower.Size = new System.Drawing.Size(30, 30);
            this.btnAddPower.TabIndex = 4;
            this.btnAddPower.Text = "+";
            this.btnAddPower.UseVisualStyleBackColor = false;
            this.btnAddPower.Click += new System.EventHandler(this.btnAddPower_Click);
            // 
            // btnLedSwitch
            // 
            this.btnLedSwitch.BackColor = System.Drawing.Color.Lime;
            this.btnLedSwitch.FlatAppearance.BorderSize = 0;
            this.btnLedSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLedSwitch.Font = new System.Drawing.Font("宋体", 9F);
            this.btnLedSwitch.ForeColor = System.Drawing.Color.Black;
            this.btnLedSwitch.Location = new System.Drawing.Point(51, 118);
            this.btnLedSwitch.Name = "btnLedSwitch";
            this.btnLedSwitch.Size = new System.Drawing.Size(75, 23);
            this.btnLedSwitch.TabIndex = 3;
            this.btnLedSwitch.Text = "LED ON";
            this.btnLedSwitch.UseVisualStyleBackColor = false;
            this.btnLedSwitch.Click += new System.EventHandler(this.btnLedSwitch_Click);
            // 
            // btnHeaterSwitch
            // 
            this.btnHeaterSwitch.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnHeaterSwitch.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.btnHeaterSwitch.FlatAppearance.BorderSize = 0;
            this.btnHeaterSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHeaterSwitch.Font = new System.Drawing.Font("宋体", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHeaterSwitch.Location = new System.Drawing.Point(6, 118);
            this.btnHeaterSwitch.Name = "btnHeaterSwitch";
            this.btnHeaterSwitch.Size = new System.Drawing.Size(163, 80);
            this.btnHeaterSwitch.TabIndex = 2;
            this.btnHeaterSwitch.Text = "放电";
            this.btnHeaterSwitch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnHeaterSwitch.UseVisualStyleBackColor = false;
            this.btnHeaterSwitch.Click += new System.EventHandler(this.btnHeaterSwitch_Click);
            // 
            // nudHeatPower
            // 
            this.nudHeatPower.BackColor = System.Drawing.Color.White;
            this.nudHeatPower.DecimalPlaces = 1;
            this.nudHeatPower.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nudHeatPower.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudHeatPower.Location = new System.Drawing.Point(6, 68);
            this.nudHeatPower.Name = "nudHeatPower";
            this.nudHeatPower.Size = new System.Drawing.Size(117, 26);
            this.nudHeatPower.TabIndex = 1;
            this.nudHeatPower.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 34);
            this.label7.Margin = new System.Windows.Forms.Padding(3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "功率设置";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.metroTabPage1);
            this.tabControl.Controls.Add(this.metroTabPage2);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(3, 627);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1874, 330);
            this.tabControl.Style = MetroFramework.MetroColorStyle.Blue;
            this.tabControl.TabIndex = 1;
            this.tabControl.Theme = MetroFramework.MetroThemeStyle.Light;
            this.tabControl.UseSelectable = true;
            // 
            // metroTabPage1
            // 
            this.metroTabPage1.BackColor = System.Drawing.Color.Black;
            this.metroTabPage1.Controls.Add(this.tableLayoutPanel4);
            this.metroTabPage1.HorizontalScrollbarBarColor = true;
            this.metroTabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.HorizontalScrollbarSize = 10;
            this.metroTabPage1.Location = new System.Drawing.Point(4, 38);
            this.metroTabPage1.Name = "metroTabPage1";
            this.metroTabPage1.Size = new System.Drawing.Size(1866, 288);
            this.metroTabPage1.TabIndex = 0;
            this.metroTabPage1.Text = "自动对齐";
            this.metroTabPage1.VerticalScrollbarBarColor = true;
            this.metroTabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.VerticalScrollbarSize = 10;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.tableLayoutPanel4.Controls.Add(this.btnMaxSpace, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnFindFiberAll, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.pannelSpace, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.groupBox5, 1, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1866, 288);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // btnMaxSpace
            // 
            this.btnMaxSpace.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnMaxSpace.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnMaxSpace.FlatAppearance.BorderSize = 0;
            this.btnMaxSpace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaxSpace.Font = new System.Drawing.Font("Calibri", 25F, System.Drawing.FontStyle.Bold);
            this.btnMaxSpace.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMaxSpace.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMaxSpace.Location = new System.Drawing.Point(188, 166);
            this.btnMaxSpace.Margin = new System.Windows.Forms.Padding(1);
            this.btnMaxSpace.Name = "btnMaxSpace";
            this.btnMaxSpace.Size = new System.Drawing.Size(230, 100);
            this.btnMaxSpace.TabIndex = 144;
            this.btnMaxSpace.Text = "最 大 间 距";
            this.btnMaxSpace.UseVisualStyleBackColor = false;
            this.btnMaxSpace.Click += new System.EventHandler(this.btnMaxSpace_Click);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 7;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.5F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.5F));
            this.tableLayoutPanel5.Controls.Add(this.btnPrefuseGap, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnAlignXY, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnAlignXY1, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnFuseGap, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnFineXY, 5, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(422, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(1020, 138);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // btnPrefuseGap
            // 
            this.btnPrefuseGap.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrefuseGap.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnPrefuseGap.FlatAppearance.BorderSize = 0;
            this.btnPrefuseGap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrefuseGap.Font = new System.Drawing.Font("宋体", 20F);
            this.btnPrefuseGap.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrefuseGap.Location = new System.Drawing.Point(28, 19);
            this.btnPrefuseGap.Name = "btnPrefuseGap";
            this.btnPrefuseGap.Size = new System.Drawing.Size(187, 100);
            this.btnPrefuseGap.TabIndex = 0;
            this.btnPrefuseGap.Text = "初始间距";
            this.btnPrefuseGap.UseVisualStyleBackColor = false;
            this.btnPrefuseGap.Click += new System.EventHandler(this.btnPrefuseGap_Click);
            // 
            // btnAlignXY
            // 
            this.btnAlignXY.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAlignXY.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnAlignXY.FlatAppearance.BorderSize = 0;
            this.btnAlignXY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlignXY.Font = new System.Drawing.Font("宋体", 20F);
            this.btnAlignXY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAlignXY.Location = new System.Drawing.Point(221, 19);
            this.btnAlignXY.Name = "btnAlignXY";
            this.btnAlignXY.Size = new System.Drawing.Size(187, 100);
            this.btnAlignXY.TabIndex = 1;
            this.btnAlignXY.Text = "XY对齐";
            this.btnAlignXY.UseVisualStyleBackColor = false;
            this.btnAlignXY.Click += new System.EventHandler(this.btnAlignXY_Click);
            // 
            // btnAlignXY1
            // 
            this.btnAlignXY1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAlignXY1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnAlignXY1.FlatAppearance.BorderSize = 0;
            this.btnAlignXY1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlignXY1.Font = new System.Drawing.Font("宋体", 20F);
            this.btnAlignXY1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAlignXY1.Location = new System.Drawing.Point(414, 19);
            this.btnAlignXY1.Name = "btnAlignXY1";
            this.btnAlignXY1.Size = new System.Drawing.Size(187, 100);
            this.btnAlignXY1.TabIndex = 2;
            this.btnAlignXY1.Text = "XYθ对齐";
            this.btnAlignXY1.UseVisualStyleBackColor = false;
            this.btnAlignXY1.Click += new System.EventHandler(this.btnAlignXY1_Click);
            // 
            // btnFuseGap
            // 
            this.btnFuseGap.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnFuseGap.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnFuseGap.FlatAppearance.BorderSize = 0;
            this.btnFuseGap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFuseGap.Font = new System.Drawing.Font("宋体", 20F);
            this.btnFuseGap.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFuseGap.Location = new System.Drawing.Point(607, 19);
            this.btnFuseGap.Name = "btnFuseGap";
            this.btnFuseGap.Size = new System.Drawing.Size(187, 100);
            this.btnFuseGap.TabIndex = 3;
            this.btnFuseGap.Text = "熔接间距";
            this.btnFuseGap.UseVisualStyleBackColor = false;
            this.btnFuseGap.Click += new System.EventHandler(this.btnFuseGap_Click);
            // 
            // btnFineXY
            // 
            this.btnFineXY.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnFineXY.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnFineXY.FlatAppearance.BorderSize = 0;
            this.btnFineXY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFineXY.Font = new System.Drawing.Font("宋体", 20F);
            this.btnFineXY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFineXY.Location = new System.Drawing.Point(800, 19);
            this.btnFineXY.Name = "btnFineXY";
            this.btnFineXY.Size = new System.Drawing.Size(187, 100);
            this.btnFineXY.TabIndex = 4;
            this.btnFineXY.Text = "XY微调";
            this.btnFineXY.UseVisualStyleBackColor = false;
            this.btnFineXY.Click += new System.EventHandler(this.btnFineXY_Click);
            // 
            // btnFindFiberAll
            // 
            this.btnFindFiberAll.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnFindFiberAll.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnFindFiberAll.FlatAppearance.BorderSize = 0;
            this.btnFindFiberAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFindFiberAll.Font = new System.Drawing.Font("Calibri", 25F, System.Drawing.FontStyle.Bold);
            this.btnFindFiberAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFindFiberAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFindFiberAll.Location = new System.Drawing.Point(188, 22);
            this.btnFindFiberAll.Margin = new System.Windows.Forms.Padding(1);
            this.btnFindFiberAll.Name = "btnFindFiberAll";
            this.btnFindFiberAll.Size = new System.Drawing.Size(230, 100);
            this.btnFindFiberAll.TabIndex = 143;
            this.btnFindFiberAll.Text = "寻 找 光 纤";
            this.btnFindFiberAll.UseVisualStyleBackColor = false;
            this.btnFindFiberAll.Click += new System.EventHandler(this.btnFindFiberAll_Click);
            // 
            // pannelSpace
            // 
            this.pannelSpace.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pannelSpace.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pannelSpace.ColumnCount = 1;
            this.pannelSpace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pannelSpace.Controls.Add(this.label11, 0, 0);
            this.pannelSpace.Controls.Add(this.tableLayoutPanel17, 0, 2);
            this.pannelSpace.Controls.Add(this.panel5, 0, 1);
            this.pannelSpace.Location = new System.Drawing.Point(1448, 10);
            this.pannelSpace.Name = "pannelSpace";
            this.pannelSpace.RowCount = 3;
            this.tableLayoutPanel4.SetRowSpan(this.pannelSpace, 2);
            this.pannelSpace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.pannelSpace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.pannelSpace.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 57F));
            this.pannelSpace.Size = new System.Drawing.Size(230, 267);
            this.pannelSpace.TabIndex = 145;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(4, 4);
            this.label11.Margin = new System.Windows.Forms.Padding(3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(222, 28);
            this.label11.TabIndex = 13;
            this.label11.Text = "双边操作";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel17.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel17.ColumnCount = 2;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel17.Controls.Add(this.btnAllLeft, 0, 1);
            this.tableLayoutPanel17.Controls.Add(this.btnAllRight, 1, 1);
            this.tableLayoutPanel17.Controls.Add(this.btnSeparate, 1, 0);
            this.tableLayoutPanel17.Controls.Add(this.btnMerge, 0, 0);
            this.tableLayoutPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel17.Location = new System.Drawing.Point(1, 115);
            this.tableLayoutPanel17.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 2;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel17.Size = new System.Drawing.Size(228, 151);
            this.tableLayoutPanel17.TabIndex = 10;
            // 
            // btnAllLeft
            // 
            this.btnAllLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnAllLeft.BackgroundImage = global::三电极熔接系统.Properties.Resources.同左箭头;
            this.btnAllLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAllLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAllLeft.FlatAppearance.BorderSize = 0;
            this.btnAllLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllLeft.Font = new System.Drawing.Font("宋体", 9F);
            this.btnAllLeft.Location = new System.Drawing.Point(4, 79);
            this.btnAllLeft.Name = "btnAllLeft";
            this.btnAllLeft.Size = new System.Drawing.Size(106, 68);
            this.btnAllLeft.TabIndex = 8;
            this.btnAllLeft.UseVisualStyleBackColor = false;
            this.btnAllLeft.Click += new System.EventHandler(this.btnAllLeft_Click);
            // 
            // btnAllRight
            // 
            this.btnAllRight.BackColor = System.Drawing.Color.Transparent;
            this.btnAllRight.BackgroundImage = global::三电极熔接系统.Properties.Resources.同右箭头;
            this.btnAllRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAllRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAllRight.FlatAppearance.BorderSize = 0;
            this.btnAllRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllRight.Font = new System.Drawing.Font("宋体", 9F);
            this.btnAllRight.Location = new System.Drawing.Point(117, 79);
            this.btnAllRight.Name = "btnAllRight";
            this.btnAllRight.Size = new System.Drawing.Size(107, 68);
            this.btnAllRight.TabIndex = 5;
            this.btnAllRight.UseVisualStyleBackColor = false;
            this.btnAllRight.Click += new System.EventHandler(this.btnAllRight_Click);
            // 
            // btnSeparate
            // 
            this.btnSeparate.BackColor = System.Drawing.Color.Transparent;
            this.btnSeparate.BackgroundImage = global::三电极熔接系统.Properties.Resources.分开箭头;
            this.btnSeparate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSeparate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSeparate.FlatAppearance.BorderSize = 0;
            this.btnSeparate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeparate.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSeparate.Location = new System.Drawing.Point(117, 4);
            this.btnSeparate.Name = "btnSeparate";
            this.btnSeparate.Size = new System.Drawing.Size(107, 68);
            this.btnSeparate.TabIndex = 9;
            this.btnSeparate.UseVisualStyleBackColor = false;
            this.btnSeparate.Click += new System.EventHandler(this.btnSeparate_Click);
            // 
            // btnMerge
            // 
            this.btnMerge.BackColor = System.Drawing.Color.Transparent;
            this.btnMerge.BackgroundImage = global::三电极熔接系统.Properties.Resources.合并箭头;
            this.btnMerge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMerge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMerge.FlatAppearance.BorderSize = 0;
            this.btnMerge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMerge.Font = new System.Drawing.Font("宋体", 9F);
            this.btnMerge.Location = new System.Drawing.Point(4, 4);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(106, 68);
            this.btnMerge.TabIndex = 6;
            this.btnMerge.UseVisualStyleBackColor = false;
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.tbDist);
            this.panel5.Controls.Add(this.label24);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(4, 39);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(222, 72);
            this.panel5.TabIndex = 7;
            // 
            // tbDist
            // 
            this.tbDist.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbDist.Font = new System.Drawing.Font("Calibri", 15F);
            this.tbDist.Location = new System.Drawing.Point(44, 22);
            this.tbDist.Name = "tbDist";
            this.tbDist.Size = new System.Drawing.Size(83, 32);
            this.tbDist.TabIndex = 0;
            this.tbDist.Text = "100";
            this.tbDist.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Calibri", 15F);
            this.label24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label24.Location = new System.Drawing.Point(133, 25);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(37, 24);
            this.label24.TabIndex = 1;
            this.label24.Text = "um";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtMessage);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(422, 147);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(1020, 138);
            this.groupBox5.TabIndex = 146;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "系统消息：";
            // 
            // txtMessage
            // 
            this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMessage.Location = new System.Drawing.Point(3, 17);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(1014, 118);
            this.txtMessage.TabIndex = 0;
            // 
            // metroTabPage2
            // 
            this.metroTabPage2.BackColor = System.Drawing.Color.Black;
            this.metroTabPage2.Controls.Add(this.tableLayoutPanel6);
            this.metroTabPage2.HorizontalScrollbarBarColor = true;
            this.metroTabPage2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage2.HorizontalScrollbarSize = 10;
            this.metroTabPage2.Location = new System.Drawing.Point(4, 38);
            this.metroTabPage2.Name = "metroTabPage2";
            this.metroTabPage2.Size = new System.Drawing.Size(1866, 288);
            this.metroTabPage2.TabIndex = 1;
            this.metroTabPage2.Text = "电机控制";
            this.metroTabPage2.VerticalScrollbarBarColor = true;
            this.metroTabPage2.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage2.VerticalScrollbarSize = 10;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel7, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 288F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(1866, 288);
            this.tableLayoutPanel6.TabIndex = 2;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel7.ColumnCount = 8;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.382979F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.82979F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.82979F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.82979F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.82979F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.82979F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.82979F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.6383F));
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel18, 4, 2);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel16, 3, 2);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel15, 2, 2);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel13, 5, 1);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel12, 4, 1);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel11, 3, 1);
            this.tableLayoutPanel7.Controls.Add(this.label2, 6, 0);
            this.tableLayoutPanel7.Controls.Add(this.btnFindFiberLeft, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.label1, 5, 0);
            this.tableLayoutPanel7.Controls.Add(this.btnFindFiberRight, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.label3, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.label5, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.label6, 4, 0);
            this.tableLayoutPanel7.Controls.Add(this.label8, 7, 0);
            this.tableLayoutPanel7.Controls.Add(this.lbCutAngleLeft, 7, 1);
            this.tableLayoutPanel7.Controls.Add(this.lbCutAngleRight, 7, 2);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel8, 5, 2);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel9, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel10, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel14, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel19, 6, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(376, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 3;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(1113, 282);
            this.tableLayoutPanel7.TabIndex = 7;
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel18.ColumnCount = 2;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel18.Controls.Add(this.btnRightDownX1, 1, 2);
            this.tableLayoutPanel18.Controls.Add(this.btnRightUpX1, 0, 2);
            this.tableLayoutPanel18.Controls.Add(this.lbAngleRightX, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.btnExcuteRightX1, 1, 1);
            this.tableLayoutPanel18.Controls.Add(this.tbRightX1, 0, 1);
            this.tableLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel18.Location = new System.Drawing.Point(531, 155);
            this.tableLayoutPanel18.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.RowCount = 3;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33443F));
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33445F));
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33112F));
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel18.Size = new System.Drawing.Size(152, 126);
            this.tableLayoutPanel18.TabIndex = 146;
            // 
            // btnRightDownX1
            // 
            this.btnRightDownX1.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头下;
            this.btnRightDownX1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRightDownX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightDownX1.FlatAppearance.BorderSize = 0;
            this.btnRightDownX1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightDownX1.Location = new System.Drawing.Point(77, 84);
            this.btnRightDownX1.Margin = new System.Windows.Forms.Padding(1);
            this.btnRightDownX1.Name = "btnRightDownX1";
            this.btnRightDownX1.Size = new System.Drawing.Size(73, 40);
            this.btnRightDownX1.TabIndex = 6;
            this.btnRightDownX1.UseVisualStyleBackColor = true;
            this.btnRightDownX1.Click += new System.EventHandler(this.btnRightDownX1_Click);
            this.btnRightDownX1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightDownX1_MouseDown);
            this.btnRightDownX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRightDownX1_MouseUp);
            // 
            // btnRightUpX1
            // 
            this.btnRightUpX1.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头上;
            this.btnRightUpX1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRightUpX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightUpX1.FlatAppearance.BorderSize = 0;
            this.btnRightUpX1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightUpX1.Location = new System.Drawing.Point(2, 84);
            this.btnRightUpX1.Margin = new System.Windows.Forms.Padding(1);
            this.btnRightUpX1.Name = "btnRightUpX1";
            this.btnRightUpX1.Size = new System.Drawing.Size(72, 40);
            this.btnRightUpX1.TabIndex = 7;
            this.btnRightUpX1.UseVisualStyleBackColor = true;
            this.btnRightUpX1.Click += new System.EventHandler(this.btnRightUpX1_Click);
            this.btnRightUpX1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightUpX1_MouseDown);
            this.btnRightUpX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRightUpX1_MouseUp);
            // 
            // lbAngleRightX
            // 
            this.lbAngleRightX.AutoSize = true;
            this.lbAngleRightX.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel18.SetColumnSpan(this.lbAngleRightX, 2);
            this.lbAngleRightX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAngleRightX.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lbAngleRightX.ForeColor = System.Drawing.Color.Red;
            this.lbAngleRightX.Location = new System.Drawing.Point(2, 2);
            this.lbAngleRightX.Margin = new System.Windows.Forms.Padding(1);
            this.lbAngleRightX.Name = "lbAngleRightX";
            this.lbAngleRightX.Size = new System.Drawing.Size(148, 38);
            this.lbAngleRightX.TabIndex = 1;
            this.lbAngleRightX.Text = "0.08°";
            this.lbAngleRightX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExcuteRightX1
            // 
            this.btnExcuteRightX1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnExcuteRightX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcuteRightX1.FlatAppearance.BorderSize = 0;
            this.btnExcuteRightX1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcuteRightX1.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnExcuteRightX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExcuteRightX1.Location = new System.Drawing.Point(77, 43);
            this.btnExcuteRightX1.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcuteRightX1.Name = "btnExcuteRightX1";
            this.btnExcuteRightX1.Size = new System.Drawing.Size(73, 38);
            this.btnExcuteRightX1.TabIndex = 3;
            this.btnExcuteRightX1.Text = "点动";
            this.btnExcuteRightX1.UseVisualStyleBackColor = false;
            this.btnExcuteRightX1.Click += new System.EventHandler(this.btnExcuteRightX1_Click);
            // 
            // tbRightX1
            // 
            this.tbRightX1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbRightX1.Font = new System.Drawing.Font("宋体", 12F);
            this.tbRightX1.Location = new System.Drawing.Point(2, 49);
            this.tbRightX1.Margin = new System.Windows.Forms.Padding(1);
            this.tbRightX1.Name = "tbRightX1";
            this.tbRightX1.Size = new System.Drawing.Size(72, 26);
            this.tbRightX1.TabIndex = 2;
            this.tbRightX1.Text = "100";
            this.tbRightX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel16.ColumnCount = 2;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel16.Controls.Add(this.lbRightPosY, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.btnExcuteRightY, 1, 1);
            this.tableLayoutPanel16.Controls.Add(this.tbRightY, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.btnRightUpY, 0, 2);
            this.tableLayoutPanel16.Controls.Add(this.btnRightDownY, 1, 2);
            this.tableLayoutPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel16.Location = new System.Drawing.Point(378, 155);
            this.tableLayoutPanel16.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 3;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33443F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33445F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33112F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel16.Size = new System.Drawing.Size(152, 126);
            this.tableLayoutPanel16.TabIndex = 146;
            // 
            // lbRightPosY
            // 
            this.lbRightPosY.AutoSize = true;
            this.lbRightPosY.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel16.SetColumnSpan(this.lbRightPosY, 2);
            this.lbRightPosY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRightPosY.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lbRightPosY.ForeColor = System.Drawing.Color.Red;
            this.lbRightPosY.Location = new System.Drawing.Point(2, 2);
            this.lbRightPosY.Margin = new System.Windows.Forms.Padding(1);
            this.lbRightPosY.Name = "lbRightPosY";
            this.lbRightPosY.Size = new System.Drawing.Size(148, 38);
            this.lbRightPosY.TabIndex = 1;
            this.lbRightPosY.Text = "5";
            this.lbRightPosY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExcuteRightY
            // 
            this.btnExcuteRightY.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnExcuteRightY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcuteRightY.FlatAppearance.BorderSize = 0;
            this.btnExcuteRightY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcuteRightY.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnExcuteRightY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExcuteRightY.Location = new System.Drawing.Point(77, 43);
            this.btnExcuteRightY.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcuteRightY.Name = "btnExcuteRightY";
            this.btnExcuteRightY.Size = new System.Drawing.Size(73, 38);
            this.btnExcuteRightY.TabIndex = 3;
            this.btnExcuteRightY.Text = "点动";
            this.btnExcuteRightY.UseVisualStyleBackColor = false;
            this.btnExcuteRightY.Click += new System.EventHandler(this.btnExcuteRightY_Click);
            // 
            // tbRightY
            // 
            this.tbRightY.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbRightY.Font = new System.Drawing.Font("宋体", 12F);
            this.tbRightY.Location = new System.Drawing.Point(2, 49);
            this.tbRightY.Margin = new System.Windows.Forms.Padding(1);
            this.tbRightY.Name = "tbRightY";
            this.tbRightY.Size = new System.Drawing.Size(72, 26);
            this.tbRightY.TabIndex = 2;
            this.tbRightY.Text = "100";
            this.tbRightY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnRightUpY
            // 
            this.btnRightUpY.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头上;
            this.btnRightUpY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRightUpY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightUpY.FlatAppearance.BorderSize = 0;
            this.btnRightUpY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightUpY.Location = new System.Drawing.Point(2, 84);
            this.btnRightUpY.Margin = new System.Windows.Forms.Padding(1);
            this.btnRightUpY.Name = "btnRightUpY";
            this.btnRightUpY.Size = new System.Drawing.Size(72, 40);
            this.btnRightUpY.TabIndex = 2;
            this.btnRightUpY.UseVisualStyleBackColor = true;
            this.btnRightUpY.Click += new System.EventHandler(this.btnRightUpY_Click);
            this.btnRightUpY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightUpY_MouseDown);
            this.btnRightUpY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRightUpY_MouseUp);
            // 
            // btnRightDownY
            // 
            this.btnRightDownY.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头下;
            this.btnRightDownY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRightDownY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightDownY.FlatAppearance.BorderSize = 0;
            this.btnRightDownY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightDownY.Location = new System.Drawing.Point(77, 84);
            this.btnRightDownY.Margin = new System.Windows.Forms.Padding(1);
            this.btnRightDownY.Name = "btnRightDownY";
            this.btnRightDownY.Size = new System.Drawing.Size(73, 40);
            this.btnRightDownY.TabIndex = 3;
            this.btnRightDownY.UseVisualStyleBackColor = true;
            this.btnRightDownY.Click += new System.EventHandler(this.btnRightDownY_Click);
            this.btnRightDownY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightDownY_MouseDown);
            this.btnRightDownY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRightDownY_MouseUp);
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel15.ColumnCount = 2;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel15.Controls.Add(this.lbRightPosX, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.btnRightDownX, 1, 2);
            this.tableLayoutPanel15.Controls.Add(this.btnRightUpX, 0, 2);
            this.tableLayoutPanel15.Controls.Add(this.tbRightX, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.btnExcuteRightX, 1, 1);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Location = new System.Drawing.Point(225, 155);
            this.tableLayoutPanel15.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 3;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33443F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33445F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33112F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(152, 126);
            this.tableLayoutPanel15.TabIndex = 146;
            // 
            // lbRightPosX
            // 
            this.lbRightPosX.AutoSize = true;
            this.lbRightPosX.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel15.SetColumnSpan(this.lbRightPosX, 2);
            this.lbRightPosX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRightPosX.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lbRightPosX.ForeColor = System.Drawing.Color.Red;
            this.lbRightPosX.Location = new System.Drawing.Point(2, 2);
            this.lbRightPosX.Margin = new System.Windows.Forms.Padding(1);
            this.lbRightPosX.Name = "lbRightPosX";
            this.lbRightPosX.Size = new System.Drawing.Size(148, 38);
            this.lbRightPosX.TabIndex = 1;
            this.lbRightPosX.Text = "-2";
            this.lbRightPosX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRightDownX
            // 
            this.btnRightDownX.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头下;
            this.btnRightDownX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRightDownX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightDownX.FlatAppearance.BorderSize = 0;
            this.btnRightDownX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightDownX.Location = new System.Drawing.Point(77, 84);
            this.btnRightDownX.Margin = new System.Windows.Forms.Padding(1);
            this.btnRightDownX.Name = "btnRightDownX";
            this.btnRightDownX.Size = new System.Drawing.Size(73, 40);
            this.btnRightDownX.TabIndex = 7;
            this.btnRightDownX.UseVisualStyleBackColor = true;
            this.btnRightDownX.Click += new System.EventHandler(this.btnRightDownX_Click);
            this.btnRightDownX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightDownX_MouseDown);
            this.btnRightDownX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRightDownX_MouseUp);
            // 
            // btnRightUpX
            // 
            this.btnRightUpX.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头上;
            this.btnRightUpX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRightUpX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightUpX.FlatAppearance.BorderSize = 0;
            this.btnRightUpX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightUpX.Location = new System.Drawing.Point(2, 84);
            this.btnRightUpX.Margin = new System.Windows.Forms.Padding(1);
            this.btnRightUpX.Name = "btnRightUpX";
            this.btnRightUpX.Size = new System.Drawing.Size(72, 40);
            this.btnRightUpX.TabIndex = 6;
            this.btnRightUpX.UseVisualStyleBackColor = true;
            this.btnRightUpX.Click += new System.EventHandler(this.btnRightUpX_Click);
            this.btnRightUpX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightUpX_MouseDown);
            this.btnRightUpX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRightUpX_MouseUp);
            // 
            // tbRightX
            // 
            this.tbRightX.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbRightX.Font = new System.Drawing.Font("宋体", 12F);
            this.tbRightX.Location = new System.Drawing.Point(2, 49);
            this.tbRightX.Margin = new System.Windows.Forms.Padding(1);
            this.tbRightX.Name = "tbRightX";
            this.tbRightX.Size = new System.Drawing.Size(72, 26);
            this.tbRightX.TabIndex = 2;
            this.tbRightX.Text = "100";
            this.tbRightX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnExcuteRightX
            // 
            this.btnExcuteRightX.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnExcuteRightX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcuteRightX.FlatAppearance.BorderSize = 0;
            this.btnExcuteRightX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcuteRightX.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnExcuteRightX.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExcuteRightX.Location = new System.Drawing.Point(77, 43);
            this.btnExcuteRightX.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcuteRightX.Name = "btnExcuteRightX";
            this.btnExcuteRightX.Size = new System.Drawing.Size(73, 38);
            this.btnExcuteRightX.TabIndex = 3;
            this.btnExcuteRightX.Text = "点动";
            this.btnExcuteRightX.UseVisualStyleBackColor = false;
            this.btnExcuteRightX.Click += new System.EventHandler(this.btnExcuteRightX_Click);
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel13.ColumnCount = 2;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel13.Controls.Add(this.lbAngleLeftY, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.tbLeftY1, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.btnLeftUpY1, 0, 2);
            this.tableLayoutPanel13.Controls.Add(this.btnLeftDownY1, 1, 2);
            this.tableLayoutPanel13.Controls.Add(this.btnExcuteLeftY1, 1, 1);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(684, 29);
            this.tableLayoutPanel13.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 3;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33443F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33445F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33112F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(152, 125);
            this.tableLayoutPanel13.TabIndex = 146;
            // 
            // lbAngleLeftY
            // 
            this.lbAngleLeftY.AutoSize = true;
            this.lbAngleLeftY.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel13.SetColumnSpan(this.lbAngleLeftY, 2);
            this.lbAngleLeftY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAngleLeftY.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lbAngleLeftY.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbAngleLeftY.Location = new System.Drawing.Point(3, 3);
            this.lbAngleLeftY.Margin = new System.Windows.Forms.Padding(2);
            this.lbAngleLeftY.Name = "lbAngleLeftY";
            this.lbAngleLeftY.Size = new System.Drawing.Size(146, 36);
            this.lbAngleLeftY.TabIndex = 1;
            this.lbAngleLeftY.Text = "0.03°";
            this.lbAngleLeftY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbLeftY1
            // 
            this.tbLeftY1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbLeftY1.Font = new System.Drawing.Font("宋体", 12F);
            this.tbLeftY1.Location = new System.Drawing.Point(2, 49);
            this.tbLeftY1.Margin = new System.Windows.Forms.Padding(1);
            this.tbLeftY1.Name = "tbLeftY1";
            this.tbLeftY1.Size = new System.Drawing.Size(72, 26);
            this.tbLeftY1.TabIndex = 2;
            this.tbLeftY1.Text = "100";
            this.tbLeftY1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnLeftUpY1
            // 
            this.btnLeftUpY1.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头上;
            this.btnLeftUpY1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeftUpY1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftUpY1.FlatAppearance.BorderSize = 0;
            this.btnLeftUpY1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftUpY1.Location = new System.Drawing.Point(2, 84);
            this.btnLeftUpY1.Margin = new System.Windows.Forms.Padding(1);
            this.btnLeftUpY1.Name = "btnLeftUpY1";
            this.btnLeftUpY1.Size = new System.Drawing.Size(72, 39);
            this.btnLeftUpY1.TabIndex = 9;
            this.btnLeftUpY1.UseVisualStyleBackColor = true;
            this.btnLeftUpY1.Click += new System.EventHandler(this.btnLeftUpY1_Click);
            this.btnLeftUpY1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftUpY1_MouseDown);
            this.btnLeftUpY1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftUpY1_MouseUp);
            // 
            // btnLeftDownY1
            // 
            this.btnLeftDownY1.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头下;
            this.btnLeftDownY1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeftDownY1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftDownY1.FlatAppearance.BorderSize = 0;
            this.btnLeftDownY1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftDownY1.Location = new System.Drawing.Point(77, 84);
            this.btnLeftDownY1.Margin = new System.Windows.Forms.Padding(1);
            this.btnLeftDownY1.Name = "btnLeftDownY1";
            this.btnLeftDownY1.Size = new System.Drawing.Size(73, 39);
            this.btnLeftDownY1.TabIndex = 7;
            this.btnLeftDownY1.UseVisualStyleBackColor = true;
            this.btnLeftDownY1.Click += new System.EventHandler(this.btnLeftDownY1_Click);
            this.btnLeftDownY1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDownY1_MouseDown);
            this.btnLeftDownY1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftDownY1_MouseUp);
            // 
            // btnExcuteLeftY1
            // 
            this.btnExcuteLeftY1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnExcuteLeftY1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcuteLeftY1.FlatAppearance.BorderSize = 0;
            this.btnExcuteLeftY1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcuteLeftY1.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnExcuteLeftY1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExcuteLeftY1.Location = new System.Drawing.Point(77, 43);
            this.btnExcuteLeftY1.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcuteLeftY1.Name = "btnExcuteLeftY1";
            this.btnExcuteLeftY1.Size = new System.Drawing.Size(73, 38);
            this.btnExcuteLeftY1.TabIndex = 3;
            this.btnExcuteLeftY1.Text = "点动";
            this.btnExcuteLeftY1.UseVisualStyleBackColor = false;
            this.btnExcuteLeftY1.Click += new System.EventHandler(this.btnExcuteLeftY1_Click);
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.Controls.Add(this.lbAngleLeftX, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.tbLeftX1, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.btnExcuteLeftX1, 1, 1);
            this.tableLayoutPanel12.Controls.Add(this.btnLeftDownX1, 1, 2);
            this.tableLayoutPanel12.Controls.Add(this.btnLeftUpX1, 0, 2);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(531, 29);
            this.tableLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 3;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33443F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33445F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33112F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(152, 125);
            this.tableLayoutPanel12.TabIndex = 146;
            // 
            // lbAngleLeftX
            // 
            this.lbAngleLeftX.AutoSize = true;
            this.lbAngleLeftX.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel12.SetColumnSpan(this.lbAngleLeftX, 2);
            this.lbAngleLeftX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAngleLeftX.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lbAngleLeftX.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbAngleLeftX.Location = new System.Drawing.Point(2, 2);
            this.lbAngleLeftX.Margin = new System.Windows.Forms.Padding(1);
            this.lbAngleLeftX.Name = "lbAngleLeftX";
            this.lbAngleLeftX.Size = new System.Drawing.Size(148, 38);
            this.lbAngleLeftX.TabIndex = 1;
            this.lbAngleLeftX.Text = "-0.04°";
            this.lbAngleLeftX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbLeftX1
            // 
            this.tbLeftX1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbLeftX1.Font = new System.Drawing.Font("宋体", 12F);
            this.tbLeftX1.Location = new System.Drawing.Point(2, 49);
            this.tbLeftX1.Margin = new System.Windows.Forms.Padding(1);
            this.tbLeftX1.Name = "tbLeftX1";
            this.tbLeftX1.Size = new System.Drawing.Size(72, 26);
            this.tbLeftX1.TabIndex = 2;
            this.tbLeftX1.Text = "100";
            this.tbLeftX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnExcuteLeftX1
            // 
            this.btnExcuteLeftX1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnExcuteLeftX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcuteLeftX1.FlatAppearance.BorderSize = 0;
            this.btnExcuteLeftX1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcuteLeftX1.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnExcuteLeftX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExcuteLeftX1.Location = new System.Drawing.Point(77, 43);
            this.btnExcuteLeftX1.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcuteLeftX1.Name = "btnExcuteLeftX1";
            this.btnExcuteLeftX1.Size = new System.Drawing.Size(73, 38);
            this.btnExcuteLeftX1.TabIndex = 3;
            this.btnExcuteLeftX1.Text = "点动";
            this.btnExcuteLeftX1.UseVisualStyleBackColor = false;
            this.btnExcuteLeftX1.Click += new System.EventHandler(this.btnExcuteLeftX1_Click);
            // 
            // btnLeftDownX1
            // 
            this.btnLeftDownX1.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头下;
            this.btnLeftDownX1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeftDownX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftDownX1.FlatAppearance.BorderSize = 0;
            this.btnLeftDownX1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftDownX1.Location = new System.Drawing.Point(77, 84);
            this.btnLeftDownX1.Margin = new System.Windows.Forms.Padding(1);
            this.btnLeftDownX1.Name = "btnLeftDownX1";
            this.btnLeftDownX1.Size = new System.Drawing.Size(73, 39);
            this.btnLeftDownX1.TabIndex = 5;
            this.btnLeftDownX1.UseVisualStyleBackColor = true;
            this.btnLeftDownX1.Click += new System.EventHandler(this.btnLeftDownX1_Click);
            this.btnLeftDownX1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDownX1_MouseDown);
            this.btnLeftDownX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftDownX1_MouseUp);
            // 
            // btnLeftUpX1
            // 
            this.btnLeftUpX1.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头上;
            this.btnLeftUpX1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeftUpX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftUpX1.FlatAppearance.BorderSize = 0;
            this.btnLeftUpX1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftUpX1.Location = new System.Drawing.Point(2, 84);
            this.btnLeftUpX1.Margin = new System.Windows.Forms.Padding(1);
            this.btnLeftUpX1.Name = "btnLeftUpX1";
            this.btnLeftUpX1.Size = new System.Drawing.Size(72, 39);
            this.btnLeftUpX1.TabIndex = 4;
            this.btnLeftUpX1.UseVisualStyleBackColor = true;
            this.btnLeftUpX1.Click += new System.EventHandler(this.btnLeftUpX1_Click);
            this.btnLeftUpX1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftUpX1_MouseDown);
            this.btnLeftUpX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftUpX1_MouseUp);
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.Controls.Add(this.btnLeftUpY, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.lbLeftPosY, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.btnExcuteLeftY, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.tbLeftY, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.btnLeftDownY, 1, 2);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(378, 29);
            this.tableLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 3;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33443F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33445F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33112F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(152, 125);
            this.tableLayoutPanel11.TabIndex = 146;
            // 
            // btnLeftUpY
            // 
            this.btnLeftUpY.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头上;
            this.btnLeftUpY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeftUpY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftUpY.FlatAppearance.BorderSize = 0;
            this.btnLeftUpY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftUpY.Location = new System.Drawing.Point(2, 84);
            this.btnLeftUpY.Margin = new System.Windows.Forms.Padding(1);
            this.btnLeftUpY.Name = "btnLeftUpY";
            this.btnLeftUpY.Size = new System.Drawing.Size(72, 39);
            this.btnLeftUpY.TabIndex = 8;
            this.btnLeftUpY.UseVisualStyleBackColor = true;
            this.btnLeftUpY.Click += new System.EventHandler(this.btnLeftUpY_Click);
            this.btnLeftUpY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftUpY_MouseDown);
            this.btnLeftUpY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftUpY_MouseUp);
            // 
            // lbLeftPosY
            // 
            this.lbLeftPosY.AutoSize = true;
            this.lbLeftPosY.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel11.SetColumnSpan(this.lbLeftPosY, 2);
            this.lbLeftPosY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLeftPosY.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lbLeftPosY.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbLeftPosY.Location = new System.Drawing.Point(2, 2);
            this.lbLeftPosY.Margin = new System.Windows.Forms.Padding(1);
            this.lbLeftPosY.Name = "lbLeftPosY";
            this.lbLeftPosY.Size = new System.Drawing.Size(148, 38);
            this.lbLeftPosY.TabIndex = 1;
            this.lbLeftPosY.Text = "0";
            this.lbLeftPosY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExcuteLeftY
            // 
            this.btnExcuteLeftY.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnExcuteLeftY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcuteLeftY.FlatAppearance.BorderSize = 0;
            this.btnExcuteLeftY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcuteLeftY.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnExcuteLeftY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExcuteLeftY.Location = new System.Drawing.Point(77, 43);
            this.btnExcuteLeftY.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcuteLeftY.Name = "btnExcuteLeftY";
            this.btnExcuteLeftY.Size = new System.Drawing.Size(73, 38);
            this.btnExcuteLeftY.TabIndex = 3;
            this.btnExcuteLeftY.Text = "点动";
            this.btnExcuteLeftY.UseVisualStyleBackColor = false;
            this.btnExcuteLeftY.Click += new System.EventHandler(this.btnExcuteLeftY_Click);
            // 
            // tbLeftY
            // 
            this.tbLeftY.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbLeftY.Font = new System.Drawing.Font("宋体", 12F);
            this.tbLeftY.Location = new System.Drawing.Point(2, 49);
            this.tbLeftY.Margin = new System.Windows.Forms.Padding(1);
            this.tbLeftY.Name = "tbLeftY";
            this.tbLeftY.Size = new System.Drawing.Size(72, 26);
            this.tbLeftY.TabIndex = 2;
            this.tbLeftY.Text = "100";
            this.tbLeftY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnLeftDownY
            // 
            this.btnLeftDownY.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头下;
            this.btnLeftDownY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeftDownY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftDownY.FlatAppearance.BorderSize = 0;
            this.btnLeftDownY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftDownY.Location = new System.Drawing.Point(77, 84);
            this.btnLeftDownY.Margin = new System.Windows.Forms.Padding(1);
            this.btnLeftDownY.Name = "btnLeftDownY";
            this.btnLeftDownY.Size = new System.Drawing.Size(73, 39);
            this.btnLeftDownY.TabIndex = 1;
            this.btnLeftDownY.UseVisualStyleBackColor = true;
            this.btnLeftDownY.Click += new System.EventHandler(this.btnLeftDownY_Click);
            this.btnLeftDownY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDownY_MouseDown);
            this.btnLeftDownY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftDownY_MouseUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(838, 2);
            this.label2.Margin = new System.Windows.Forms.Padding(1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 25);
            this.label2.TabIndex = 143;
            this.label2.Text = "电极左右";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnFindFiberLeft
            // 
            this.btnFindFiberLeft.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnFindFiberLeft.FlatAppearance.BorderSize = 0;
            this.btnFindFiberLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFindFiberLeft.Font = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Bold);
            this.btnFindFiberLeft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFindFiberLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFindFiberLeft.Location = new System.Drawing.Point(4, 32);
            this.btnFindFiberLeft.Name = "btnFindFiberLeft";
            this.btnFindFiberLeft.Size = new System.Drawing.Size(64, 115);
            this.btnFindFiberLeft.TabIndex = 38;
            this.btnFindFiberLeft.Text = "左:";
            this.btnFindFiberLeft.UseVisualStyleBackColor = false;
            this.btnFindFiberLeft.Click += new System.EventHandler(this.btnFindFiberLeft_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(685, 2);
            this.label1.Margin = new System.Windows.Forms.Padding(1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 25);
            this.label1.TabIndex = 142;
            this.label1.Text = "θY";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnFindFiberRight
            // 
            this.btnFindFiberRight.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnFindFiberRight.FlatAppearance.BorderSize = 0;
            this.btnFindFiberRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFindFiberRight.Font = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Bold);
            this.btnFindFiberRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFindFiberRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFindFiberRight.Location = new System.Drawing.Point(4, 158);
            this.btnFindFiberRight.Name = "btnFindFiberRight";
            this.btnFindFiberRight.Size = new System.Drawing.Size(64, 117);
            this.btnFindFiberRight.TabIndex = 141;
            this.btnFindFiberRight.Text = "右:";
            this.btnFindFiberRight.UseVisualStyleBackColor = false;
            this.btnFindFiberRight.Click += new System.EventHandler(this.btnFindFiberRight_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(73, 2);
            this.label3.Margin = new System.Windows.Forms.Padding(1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 25);
            this.label3.TabIndex = 2;
            this.label3.Text = "Z";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(226, 2);
            this.label4.Margin = new System.Windows.Forms.Padding(1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 25);
            this.label4.TabIndex = 3;
            this.label4.Text = "X";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(379, 2);
            this.label5.Margin = new System.Windows.Forms.Padding(1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 25);
            this.label5.TabIndex = 4;
            this.label5.Text = "Y";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(532, 2);
            this.label6.Margin = new System.Windows.Forms.Padding(1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 25);
            this.label6.TabIndex = 5;
            this.label6.Text = "θX";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(991, 2);
            this.label8.Margin = new System.Windows.Forms.Padding(1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 25);
            this.label8.TabIndex = 7;
            this.label8.Text = "CA";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCutAngleLeft
            // 
            this.lbCutAngleLeft.BackColor = System.Drawing.Color.Transparent;
            this.lbCutAngleLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCutAngleLeft.Font = new System.Drawing.Font("宋体", 20F);
            this.lbCutAngleLeft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCutAngleLeft.Location = new System.Drawing.Point(993, 32);
            this.lbCutAngleLeft.Margin = new System.Windows.Forms.Padding(3);
            this.lbCutAngleLeft.Name = "lbCutAngleLeft";
            this.lbCutAngleLeft.Size = new System.Drawing.Size(116, 119);
            this.lbCutAngleLeft.TabIndex = 32;
            this.lbCutAngleLeft.Text = "0.4°";
            this.lbCutAngleLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCutAngleRight
            // 
            this.lbCutAngleRight.BackColor = System.Drawing.Color.Transparent;
            this.lbCutAngleRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCutAngleRight.Font = new System.Drawing.Font("宋体", 20F);
            this.lbCutAngleRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCutAngleRight.Location = new System.Drawing.Point(993, 158);
            this.lbCutAngleRight.Margin = new System.Windows.Forms.Padding(3);
            this.lbCutAngleRight.Name = "lbCutAngleRight";
            this.lbCutAngleRight.Size = new System.Drawing.Size(116, 120);
            this.lbCutAngleRight.TabIndex = 32;
            this.lbCutAngleRight.Text = "0.2°";
            this.lbCutAngleRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.btnRightUpY1, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.btnRightDownY1, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.lbAngleRightY, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.tbRightY1, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.btnExcuteRightY1, 1, 1);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(684, 155);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 3;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(152, 126);
            this.tableLayoutPanel8.TabIndex = 144;
            // 
            // btnRightUpY1
            // 
            this.btnRightUpY1.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头上;
            this.btnRightUpY1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRightUpY1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightUpY1.FlatAppearance.BorderSize = 0;
            this.btnRightUpY1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightUpY1.Location = new System.Drawing.Point(2, 84);
            this.btnRightUpY1.Margin = new System.Windows.Forms.Padding(1);
            this.btnRightUpY1.Name = "btnRightUpY1";
            this.btnRightUpY1.Size = new System.Drawing.Size(72, 40);
            this.btnRightUpY1.TabIndex = 11;
            this.btnRightUpY1.UseVisualStyleBackColor = true;
            this.btnRightUpY1.Click += new System.EventHandler(this.btnRightUpY1_Click);
            this.btnRightUpY1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightUpY1_MouseDown);
            this.btnRightUpY1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRightUpY1_MouseUp);
            // 
            // btnRightDownY1
            // 
            this.btnRightDownY1.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头下;
            this.btnRightDownY1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRightDownY1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightDownY1.FlatAppearance.BorderSize = 0;
            this.btnRightDownY1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightDownY1.Location = new System.Drawing.Point(77, 84);
            this.btnRightDownY1.Margin = new System.Windows.Forms.Padding(1);
            this.btnRightDownY1.Name = "btnRightDownY1";
            this.btnRightDownY1.Size = new System.Drawing.Size(73, 40);
            this.btnRightDownY1.TabIndex = 8;
            this.btnRightDownY1.UseVisualStyleBackColor = true;
            this.btnRightDownY1.Click += new System.EventHandler(this.btnRightDownY1_Click);
            this.btnRightDownY1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightDownY1_MouseDown);
            this.btnRightDownY1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRightDownY1_MouseUp);
            // 
            // lbAngleRightY
            // 
            this.lbAngleRightY.AutoSize = true;
            this.lbAngleRightY.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel8.SetColumnSpan(this.lbAngleRightY, 2);
            this.lbAngleRightY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAngleRightY.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lbAngleRightY.ForeColor = System.Drawing.Color.Red;
            this.lbAngleRightY.Location = new System.Drawing.Point(3, 3);
            this.lbAngleRightY.Margin = new System.Windows.Forms.Padding(2);
            this.lbAngleRightY.Name = "lbAngleRightY";
            this.lbAngleRightY.Size = new System.Drawing.Size(146, 36);
            this.lbAngleRightY.TabIndex = 1;
            this.lbAngleRightY.Text = "-0.16°";
            this.lbAngleRightY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbRightY1
            // 
            this.tbRightY1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbRightY1.Font = new System.Drawing.Font("宋体", 12F);
            this.tbRightY1.Location = new System.Drawing.Point(2, 49);
            this.tbRightY1.Margin = new System.Windows.Forms.Padding(1);
            this.tbRightY1.Name = "tbRightY1";
            this.tbRightY1.Size = new System.Drawing.Size(72, 26);
            this.tbRightY1.TabIndex = 2;
            this.tbRightY1.Text = "100";
            this.tbRightY1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnExcuteRightY1
            // 
            this.btnExcuteRightY1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnExcuteRightY1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcuteRightY1.FlatAppearance.BorderSize = 0;
            this.btnExcuteRightY1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcuteRightY1.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnExcuteRightY1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExcuteRightY1.Location = new System.Drawing.Point(77, 43);
            this.btnExcuteRightY1.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcuteRightY1.Name = "btnExcuteRightY1";
            this.btnExcuteRightY1.Size = new System.Drawing.Size(73, 38);
            this.btnExcuteRightY1.TabIndex = 3;
            this.btnExcuteRightY1.Text = "点动";
            this.btnExcuteRightY1.UseVisualStyleBackColor = false;
            this.btnExcuteRightY1.Click += new System.EventHandler(this.btnExcuteRightY1_Click);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Controls.Add(this.btnLeftDownZ, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.lbLeftPosZ, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.btnExcuteLeftZ, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.tbLeftZ, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.btnLeftUpZ, 1, 2);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(72, 29);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 3;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33443F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33445F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33112F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(152, 125);
            this.tableLayoutPanel9.TabIndex = 145;
            // 
            // btnLeftDownZ
            // 
            this.btnLeftDownZ.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头左;
            this.btnLeftDownZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeftDownZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftDownZ.FlatAppearance.BorderSize = 0;
            this.btnLeftDownZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftDownZ.Location = new System.Drawing.Point(2, 84);
            this.btnLeftDownZ.Margin = new System.Windows.Forms.Padding(1);
            this.btnLeftDownZ.Name = "btnLeftDownZ";
            this.btnLeftDownZ.Size = new System.Drawing.Size(72, 39);
            this.btnLeftDownZ.TabIndex = 0;
            this.btnLeftDownZ.UseVisualStyleBackColor = true;
            this.btnLeftDownZ.Click += new System.EventHandler(this.btnLeftDownZ_Click);
            this.btnLeftDownZ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDownZ_MouseDown);
            this.btnLeftDownZ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftDownZ_MouseUp);
            // 
            // lbLeftPosZ
            // 
            this.lbLeftPosZ.AutoSize = true;
            this.lbLeftPosZ.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel9.SetColumnSpan(this.lbLeftPosZ, 2);
            this.lbLeftPosZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLeftPosZ.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lbLeftPosZ.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbLeftPosZ.Location = new System.Drawing.Point(2, 2);
            this.lbLeftPosZ.Margin = new System.Windows.Forms.Padding(1);
            this.lbLeftPosZ.Name = "lbLeftPosZ";
            this.lbLeftPosZ.Size = new System.Drawing.Size(148, 38);
            this.lbLeftPosZ.TabIndex = 1;
            this.lbLeftPosZ.Text = "-20";
            this.lbLeftPosZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExcuteLeftZ
            // 
            this.btnExcuteLeftZ.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnExcuteLeftZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcuteLeftZ.FlatAppearance.BorderSize = 0;
            this.btnExcuteLeftZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcuteLeftZ.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnExcuteLeftZ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExcuteLeftZ.Location = new System.Drawing.Point(77, 43);
            this.btnExcuteLeftZ.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcuteLeftZ.Name = "btnExcuteLeftZ";
            this.btnExcuteLeftZ.Size = new System.Drawing.Size(73, 38);
            this.btnExcuteLeftZ.TabIndex = 3;
            this.btnExcuteLeftZ.Text = "点动";
            this.btnExcuteLeftZ.UseVisualStyleBackColor = false;
            this.btnExcuteLeftZ.Click += new System.EventHandler(this.btnExcuteLeftZ_Click);
            // 
            // tbLeftZ
            // 
            this.tbLeftZ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbLeftZ.Font = new System.Drawing.Font("宋体", 12F);
            this.tbLeftZ.Location = new System.Drawing.Point(2, 49);
            this.tbLeftZ.Margin = new System.Windows.Forms.Padding(1);
            this.tbLeftZ.Name = "tbLeftZ";
            this.tbLeftZ.Size = new System.Drawing.Size(72, 26);
            this.tbLeftZ.TabIndex = 7;
            this.tbLeftZ.Text = "100";
            this.tbLeftZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnLeftUpZ
            // 
            this.btnLeftUpZ.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头右;
            this.btnLeftUpZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeftUpZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftUpZ.FlatAppearance.BorderSize = 0;
            this.btnLeftUpZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftUpZ.Location = new System.Drawing.Point(77, 84);
            this.btnLeftUpZ.Margin = new System.Windows.Forms.Padding(1);
            this.btnLeftUpZ.Name = "btnLeftUpZ";
            this.btnLeftUpZ.Size = new System.Drawing.Size(73, 39);
            this.btnLeftUpZ.TabIndex = 1;
            this.btnLeftUpZ.UseVisualStyleBackColor = true;
            this.btnLeftUpZ.Click += new System.EventHandler(this.btnLeftUpZ_Click);
            this.btnLeftUpZ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftUpZ_MouseDown);
            this.btnLeftUpZ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftUpZ_MouseUp);
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel10.Controls.Add(this.lbLeftPosX, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.tbLeftX, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.btnExcuteLeftX, 1, 1);
            this.tableLayoutPanel10.Controls.Add(this.btnLeftDownX, 1, 2);
            this.tableLayoutPanel10.Controls.Add(this.btnLeftUpX, 0, 2);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(225, 29);
            this.tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 3;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33443F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33445F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33111F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(152, 125);
            this.tableLayoutPanel10.TabIndex = 146;
            // 
            // lbLeftPosX
            // 
            this.lbLeftPosX.AutoSize = true;
            this.lbLeftPosX.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel10.SetColumnSpan(this.lbLeftPosX, 2);
            this.lbLeftPosX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLeftPosX.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lbLeftPosX.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbLeftPosX.Location = new System.Drawing.Point(2, 2);
            this.lbLeftPosX.Margin = new System.Windows.Forms.Padding(1);
            this.lbLeftPosX.Name = "lbLeftPosX";
            this.lbLeftPosX.Size = new System.Drawing.Size(148, 38);
            this.lbLeftPosX.TabIndex = 1;
            this.lbLeftPosX.Text = "-1";
            this.lbLeftPosX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbLeftX
            // 
            this.tbLeftX.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbLeftX.Font = new System.Drawing.Font("宋体", 12F);
            this.tbLeftX.Location = new System.Drawing.Point(2, 49);
            this.tbLeftX.Margin = new System.Windows.Forms.Padding(1);
            this.tbLeftX.Name = "tbLeftX";
            this.tbLeftX.Size = new System.Drawing.Size(72, 26);
            this.tbLeftX.TabIndex = 2;
            this.tbLeftX.Text = "100";
            this.tbLeftX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnExcuteLeftX
            // 
            this.btnExcuteLeftX.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnExcuteLeftX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcuteLeftX.FlatAppearance.BorderSize = 0;
            this.btnExcuteLeftX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcuteLeftX.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnExcuteLeftX.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExcuteLeftX.Location = new System.Drawing.Point(77, 43);
            this.btnExcuteLeftX.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcuteLeftX.Name = "btnExcuteLeftX";
            this.btnExcuteLeftX.Size = new System.Drawing.Size(73, 38);
            this.btnExcuteLeftX.TabIndex = 3;
            this.btnExcuteLeftX.Text = "点动";
            this.btnExcuteLeftX.UseVisualStyleBackColor = false;
            this.btnExcuteLeftX.Click += new System.EventHandler(this.btnExcuteLeftX_Click);
            // 
            // btnLeftDownX
            // 
            this.btnLeftDownX.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头下;
            this.btnLeftDownX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeftDownX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftDownX.FlatAppearance.BorderSize = 0;
            this.btnLeftDownX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftDownX.Location = new System.Drawing.Point(77, 84);
            this.btnLeftDownX.Margin = new System.Windows.Forms.Padding(1);
            this.btnLeftDownX.Name = "btnLeftDownX";
            this.btnLeftDownX.Size = new System.Drawing.Size(73, 39);
            this.btnLeftDownX.TabIndex = 5;
            this.btnLeftDownX.UseVisualStyleBackColor = true;
            this.btnLeftDownX.Click += new System.EventHandler(this.btnLeftDownX_Click);
            this.btnLeftDownX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftDownX_MouseDown);
            this.btnLeftDownX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftDownX_MouseUp);
            // 
            // btnLeftUpX
            // 
            this.btnLeftUpX.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头上;
            this.btnLeftUpX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeftUpX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftUpX.FlatAppearance.BorderSize = 0;
            this.btnLeftUpX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftUpX.Location = new System.Drawing.Point(2, 84);
            this.btnLeftUpX.Margin = new System.Windows.Forms.Padding(1);
            this.btnLeftUpX.Name = "btnLeftUpX";
            this.btnLeftUpX.Size = new System.Drawing.Size(72, 39);
            this.btnLeftUpX.TabIndex = 4;
            this.btnLeftUpX.UseVisualStyleBackColor = true;
            this.btnLeftUpX.Click += new System.EventHandler(this.btnLeftUpX_Click);
            this.btnLeftUpX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeftUpX_MouseDown);
            this.btnLeftUpX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeftUpX_MouseUp);
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel14.Controls.Add(this.tbRightZ, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.btnExcuteRightZ, 1, 1);
            this.tableLayoutPanel14.Controls.Add(this.lbRightPosZ, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.btnRightUpZ, 0, 2);
            this.tableLayoutPanel14.Controls.Add(this.btnRightDownZ, 1, 2);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(72, 155);
            this.tableLayoutPanel14.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 3;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33443F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33445F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33112F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(152, 126);
            this.tableLayoutPanel14.TabIndex = 147;
            // 
            // tbRightZ
            // 
            this.tbRightZ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbRightZ.Font = new System.Drawing.Font("宋体", 12F);
            this.tbRightZ.Location = new System.Drawing.Point(2, 49);
            this.tbRightZ.Margin = new System.Windows.Forms.Padding(1);
            this.tbRightZ.Name = "tbRightZ";
            this.tbRightZ.Size = new System.Drawing.Size(72, 26);
            this.tbRightZ.TabIndex = 2;
            this.tbRightZ.Text = "100";
            this.tbRightZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnExcuteRightZ
            // 
            this.btnExcuteRightZ.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnExcuteRightZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcuteRightZ.FlatAppearance.BorderSize = 0;
            this.btnExcuteRightZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcuteRightZ.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnExcuteRightZ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExcuteRightZ.Location = new System.Drawing.Point(77, 43);
            this.btnExcuteRightZ.Margin = new System.Windows.Forms.Padding(1);
            this.btnExcuteRightZ.Name = "btnExcuteRightZ";
            this.btnExcuteRightZ.Size = new System.Drawing.Size(73, 38);
            this.btnExcuteRightZ.TabIndex = 3;
            this.btnExcuteRightZ.Text = "点动";
            this.btnExcuteRightZ.UseVisualStyleBackColor = false;
            this.btnExcuteRightZ.Click += new System.EventHandler(this.btnExcuteRightZ_Click);
            // 
            // lbRightPosZ
            // 
            this.lbRightPosZ.AutoSize = true;
            this.lbRightPosZ.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel14.SetColumnSpan(this.lbRightPosZ, 2);
            this.lbRightPosZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRightPosZ.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lbRightPosZ.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbRightPosZ.Location = new System.Drawing.Point(2, 2);
            this.lbRightPosZ.Margin = new System.Windows.Forms.Padding(1);
            this.lbRightPosZ.Name = "lbRightPosZ";
            this.lbRightPosZ.Size = new System.Drawing.Size(148, 38);
            this.lbRightPosZ.TabIndex = 1;
            this.lbRightPosZ.Text = "137";
            this.lbRightPosZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRightUpZ
            // 
            this.btnRightUpZ.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头左;
            this.btnRightUpZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRightUpZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightUpZ.FlatAppearance.BorderSize = 0;
            this.btnRightUpZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightUpZ.Location = new System.Drawing.Point(2, 84);
            this.btnRightUpZ.Margin = new System.Windows.Forms.Padding(1);
            this.btnRightUpZ.Name = "btnRightUpZ";
            this.btnRightUpZ.Size = new System.Drawing.Size(72, 40);
            this.btnRightUpZ.TabIndex = 2;
            this.btnRightUpZ.UseVisualStyleBackColor = true;
            this.btnRightUpZ.Click += new System.EventHandler(this.btnRightUpZ_Click);
            this.btnRightUpZ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightUpZ_MouseDown);
            this.btnRightUpZ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRightUpZ_MouseUp);
            // 
            // btnRightDownZ
            // 
            this.btnRightDownZ.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头右;
            this.btnRightDownZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRightDownZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightDownZ.FlatAppearance.BorderSize = 0;
            this.btnRightDownZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightDownZ.Location = new System.Drawing.Point(77, 84);
            this.btnRightDownZ.Margin = new System.Windows.Forms.Padding(1);
            this.btnRightDownZ.Name = "btnRightDownZ";
            this.btnRightDownZ.Size = new System.Drawing.Size(73, 40);
            this.btnRightDownZ.TabIndex = 3;
            this.btnRightDownZ.UseVisualStyleBackColor = true;
            this.btnRightDownZ.Click += new System.EventHandler(this.btnRightDownZ_Click);
            this.btnRightDownZ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRightDownZ_MouseDown);
            this.btnRightDownZ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRightDownZ_MouseUp);
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel19.ColumnCount = 2;
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel19.Controls.Add(this.btnArcLeft, 0, 2);
            this.tableLayoutPanel19.Controls.Add(this.lbPosArc, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.btnMoveModeArc, 1, 1);
            this.tableLayoutPanel19.Controls.Add(this.tbArcDist, 0, 1);
            this.tableLayoutPanel19.Controls.Add(this.btnArcRight, 1, 2);
            this.tableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel19.Location = new System.Drawing.Point(837, 29);
            this.tableLayoutPanel19.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.RowCount = 3;
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33443F));
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33445F));
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33112F));
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel19.Size = new System.Drawing.Size(152, 125);
            this.tableLayoutPanel19.TabIndex = 148;
            // 
            // btnArcLeft
            // 
            this.btnArcLeft.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头左;
            this.btnArcLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnArcLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnArcLeft.FlatAppearance.BorderSize = 0;
            this.btnArcLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnArcLeft.Location = new System.Drawing.Point(2, 84);
            this.btnArcLeft.Margin = new System.Windows.Forms.Padding(1);
            this.btnArcLeft.Name = "btnArcLeft";
            this.btnArcLeft.Size = new System.Drawing.Size(72, 39);
            this.btnArcLeft.TabIndex = 7;
            this.btnArcLeft.UseVisualStyleBackColor = true;
            this.btnArcLeft.Click += new System.EventHandler(this.btnArcLeft_Click);
            this.btnArcLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnArcLeft_MouseDown);
            this.btnArcLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnArcLeft_MouseUp);
            // 
            // lbPosArc
            // 
            this.lbPosArc.AutoSize = true;
            this.lbPosArc.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel19.SetColumnSpan(this.lbPosArc, 2);
            this.lbPosArc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPosArc.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lbPosArc.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbPosArc.Location = new System.Drawing.Point(3, 3);
            this.lbPosArc.Margin = new System.Windows.Forms.Padding(2);
            this.lbPosArc.Name = "lbPosArc";
            this.lbPosArc.Size = new System.Drawing.Size(146, 36);
            this.lbPosArc.TabIndex = 2;
            this.lbPosArc.Text = "9527";
            this.lbPosArc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMoveModeArc
            // 
            this.btnMoveModeArc.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnMoveModeArc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMoveModeArc.FlatAppearance.BorderSize = 0;
            this.btnMoveModeArc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveModeArc.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnMoveModeArc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMoveModeArc.Location = new System.Drawing.Point(77, 43);
            this.btnMoveModeArc.Margin = new System.Windows.Forms.Padding(1);
            this.btnMoveModeArc.Name = "btnMoveModeArc";
            this.btnMoveModeArc.Size = new System.Drawing.Size(73, 38);
            this.btnMoveModeArc.TabIndex = 4;
            this.btnMoveModeArc.Text = "点动";
            this.btnMoveModeArc.UseVisualStyleBackColor = false;
            this.btnMoveModeArc.Click += new System.EventHandler(this.btnMoveModeArc_Click);
            // 
            // tbArcDist
            // 
            this.tbArcDist.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbArcDist.Font = new System.Drawing.Font("宋体", 12F);
            this.tbArcDist.Location = new System.Drawing.Point(2, 49);
            this.tbArcDist.Margin = new System.Windows.Forms.Padding(1);
            this.tbArcDist.Name = "tbArcDist";
            this.tbArcDist.Size = new System.Drawing.Size(72, 26);
            this.tbArcDist.TabIndex = 5;
            this.tbArcDist.Text = "100";
            this.tbArcDist.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnArcRight
            // 
            this.btnArcRight.BackgroundImage = global::三电极熔接系统.Properties.Resources.箭头右;
            this.btnArcRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnArcRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnArcRight.FlatAppearance.BorderSize = 0;
            this.btnArcRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnArcRight.Location = new System.Drawing.Point(77, 84);
            this.btnArcRight.Margin = new System.Windows.Forms.Padding(1);
            this.btnArcRight.Name = "btnArcRight";
            this.btnArcRight.Size = new System.Drawing.Size(73, 39);
            this.btnArcRight.TabIndex = 6;
            this.btnArcRight.UseVisualStyleBackColor = true;
            this.btnArcRight.Click += new System.EventHandler(this.btnArcRight_Click);
            this.btnArcRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnArcRight_MouseDown);
            this.btnArcRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnArcRight_MouseUp);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("宋体", 9F);
            this.label25.Location = new System.Drawing.Point(4, 1025);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(137, 12);
            this.label25.TabIndex = 2;
            this.label25.Text = "系统剩余试用时间：30天";
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.ColumnCount = 1;
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel21.Controls.Add(this.lbLimitMessage, 0, 0);
            this.tableLayoutPanel21.Location = new System.Drawing.Point(1633, 37);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel21.RowCount = 1;
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel21.Size = new System.Drawing.Size(267, 27);
            this.tableLayoutPanel21.TabIndex = 3;
            // 
            // lbLimitMessage
            // 
            this.lbLimitMessage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbLimitMessage.AutoSize = true;
            this.lbLimitMessage.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lbLimitMessage.Location = new System.Drawing.Point(117, 6);
            this.lbLimitMessage.Name = "lbLimitMessage";
            this.lbLimitMessage.Size = new System.Drawing.Size(147, 14);
            this.lbLimitMessage.TabIndex = 0;
            this.lbLimitMessage.Text = "电机左右 正限位 触发";
            // 
            // timerText
            // 
            this.timerText.Tick += new System.EventHandler(this.timerText_Tick);
            // 
            // timerPosition
            // 
            this.timerPosition.Tick += new System.EventHandler(this.timerPosition_Tick);
            // 
            // spControl
            // 
            this.spControl.BaudRate = 115200;
            // 
            // btnStartDevice
            // 
            this.btnStartDevice.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.btnStartDevice.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.btnStartDevice.FlatAppearance.BorderSize = 0;
            this.btnStartDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartDevice.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            this.btnStartDevice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnStartDevice.Location = new System.Drawing.Point(247, 5);
            this.btnStartDevice.Name = "btnStartDevice";
            this.btnStartDevice.Size = new System.Drawing.Size(163, 51);
            this.btnStartDevice.TabIndex = 5;
            this.btnStartDevice.Text = "启动设备";
            this.btnStartDevice.UseVisualStyleBackColor = false;
            this.btnStartDevice.Click += new System.EventHandler(this.btnStartDevice_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BackImage = global::三电极熔接系统.Properties.Resources.LOGO;
            this.BackImagePadding = new System.Windows.Forms.Padding(15, 15, 0, 0);
            this.BackMaxSize = 40;
            this.ClientSize = new System.Drawing.Size(1920, 1041);
            this.Controls.Add(this.btnStartDevice);
            this.Controls.Add(this.tableLayoutPanel21);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.ForeColor = System.Drawing.Color.Red;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(20, 60, 20, 21);
            this.Text = "     三电极熔接系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tlpForm.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel20.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.panelCameraX.ResumeLayout(false);
            this.panelCameraX.PerformLayout();
            this.panelCameraY.ResumeLayout(false);
            this.panelCameraY.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeatPower)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.metroTabPage1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.pannelSpace.ResumeLayout(false);
            this.pannelSpace.PerformLayout();
            this.tableLayoutPanel17.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.metroTabPage2.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.tableLayoutPanel19.ResumeLayout(false);
            this.tableLayoutPanel19.PerformLayout();
            this.tableLayoutPanel21.ResumeLayout(false);
            this.tableLayoutPanel21.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
