namespace MouseTrackerOverlay
{
    partial class SettingsForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            TextColorDialog = new ColorDialog();
            LineColorDialog = new ColorDialog();
            BackgroundColorDialog = new ColorDialog();
            FontDialog = new FontDialog();
            SaveButton = new Button();
            FocusPositionButton = new Button();
            MinimizeButton = new Button();
            ExitButton = new Button();
            ShowTextCheckBox = new CheckBox();
            FontButton = new Button();
            ColorTextButton = new Button();
            ColorBackgroundButton = new Button();
            LineWidthSelectorBox = new NumericUpDown();
            LineColorButton = new Button();
            ResetFullButton = new Button();
            ResetTextButton = new Button();
            ResetLineButton = new Button();
            ResetHotkeyButton = new Button();
            HotkeyCustomizerTextBox = new TextBox();
            tlLabel = new Label();
            dtLabel = new Label();
            hkLabel = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel3 = new TableLayoutPanel();
            tableLayoutPanel6 = new TableLayoutPanel();
            UsageTipLabel = new Label();
            WindowNameLabel = new Label();
            TrayIcon = new NotifyIcon(components);
            TrayMenu = new ContextMenuStrip(components);
            Settings = new ToolStripMenuItem();
            Exit = new ToolStripMenuItem();
            SupportLinkButton = new Button();
            ((System.ComponentModel.ISupportInitialize)LineWidthSelectorBox).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            TrayMenu.SuspendLayout();
            SuspendLayout();
            // 
            // FontDialog
            // 
            FontDialog.Font = new Font("Arial Narrow", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            // 
            // SaveButton
            // 
            SaveButton.Anchor = AnchorStyles.Bottom;
            SaveButton.AutoSize = true;
            SaveButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            SaveButton.BackColor = Color.Gold;
            SaveButton.FlatStyle = FlatStyle.Popup;
            SaveButton.Font = new Font("Arial Rounded MT Bold", 12F);
            SaveButton.Location = new Point(330, 545);
            SaveButton.Name = "SaveButton";
            SaveButton.Size = new Size(68, 33);
            SaveButton.TabIndex = 1;
            SaveButton.Text = "Save";
            SaveButton.UseVisualStyleBackColor = false;
            SaveButton.Click += SaveButton_Click;
            SaveButton.Paint += DisabledButton_Paint;
            SaveButton.MouseEnter += SaveButton_MouseEnter;
            SaveButton.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // FocusPositionButton
            // 
            FocusPositionButton.Anchor = AnchorStyles.Bottom;
            FocusPositionButton.AutoSize = true;
            FocusPositionButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FocusPositionButton.BackColor = Color.Lime;
            FocusPositionButton.FlatStyle = FlatStyle.Flat;
            FocusPositionButton.Font = new Font("Arial Rounded MT Bold", 13.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FocusPositionButton.Location = new Point(183, 3);
            FocusPositionButton.Margin = new Padding(10, 3, 10, 3);
            FocusPositionButton.Name = "FocusPositionButton";
            FocusPositionButton.Size = new Size(187, 39);
            FocusPositionButton.TabIndex = 3;
            FocusPositionButton.Text = "Focus Position";
            FocusPositionButton.UseVisualStyleBackColor = false;
            FocusPositionButton.Click += FocusChangeButton_Click;
            FocusPositionButton.MouseEnter += FocusPositionButton_MouseEnter;
            FocusPositionButton.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // MinimizeButton
            // 
            MinimizeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            MinimizeButton.AutoSize = true;
            MinimizeButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            MinimizeButton.BackColor = SystemColors.ActiveCaption;
            MinimizeButton.FlatStyle = FlatStyle.Popup;
            MinimizeButton.Font = new Font("Arial Rounded MT Bold", 12F);
            MinimizeButton.Location = new Point(368, 12);
            MinimizeButton.Name = "MinimizeButton";
            MinimizeButton.Size = new Size(104, 33);
            MinimizeButton.TabIndex = 4;
            MinimizeButton.Text = "Minimize";
            MinimizeButton.UseVisualStyleBackColor = false;
            MinimizeButton.Click += MinimizeButton_Click;
            MinimizeButton.MouseEnter += MinimizeButton_MouseEnter;
            MinimizeButton.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // ExitButton
            // 
            ExitButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ExitButton.AutoSize = true;
            ExitButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ExitButton.BackColor = Color.Firebrick;
            ExitButton.FlatStyle = FlatStyle.Popup;
            ExitButton.Font = new Font("Arial Rounded MT Bold", 12F);
            ExitButton.ForeColor = SystemColors.ButtonHighlight;
            ExitButton.Location = new Point(487, 12);
            ExitButton.Name = "ExitButton";
            ExitButton.Size = new Size(100, 33);
            ExitButton.TabIndex = 5;
            ExitButton.Text = "Exit App";
            ExitButton.UseVisualStyleBackColor = false;
            ExitButton.Click += ExitButton_Click;
            ExitButton.MouseEnter += ExitButton_MouseEnter;
            ExitButton.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // ShowTextCheckBox
            // 
            ShowTextCheckBox.Anchor = AnchorStyles.Bottom;
            ShowTextCheckBox.AutoSize = true;
            ShowTextCheckBox.Checked = true;
            ShowTextCheckBox.CheckState = CheckState.Checked;
            ShowTextCheckBox.Font = new Font("Arial Rounded MT Bold", 13.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ShowTextCheckBox.ForeColor = Color.Lime;
            ShowTextCheckBox.Location = new Point(252, 9);
            ShowTextCheckBox.Margin = new Padding(10, 3, 3, 5);
            ShowTextCheckBox.Name = "ShowTextCheckBox";
            ShowTextCheckBox.Size = new Size(163, 31);
            ShowTextCheckBox.TabIndex = 6;
            ShowTextCheckBox.Text = "Show Text?";
            ShowTextCheckBox.TextAlign = ContentAlignment.MiddleCenter;
            ShowTextCheckBox.UseVisualStyleBackColor = true;
            ShowTextCheckBox.CheckedChanged += ShowTextCheckBox_CheckedChanged;
            ShowTextCheckBox.MouseEnter += ShowTextCheckBox_MouseEnter;
            ShowTextCheckBox.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // FontButton
            // 
            FontButton.Anchor = AnchorStyles.Bottom;
            FontButton.AutoSize = true;
            FontButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FontButton.BackColor = Color.Lime;
            FontButton.FlatStyle = FlatStyle.Flat;
            FontButton.Font = new Font("Arial Rounded MT Bold", 13.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FontButton.Location = new Point(10, 3);
            FontButton.Margin = new Padding(10, 3, 10, 3);
            FontButton.Name = "FontButton";
            FontButton.Size = new Size(74, 39);
            FontButton.TabIndex = 8;
            FontButton.Text = "Font";
            FontButton.UseVisualStyleBackColor = false;
            FontButton.Click += FontChangeButton_Click;
            FontButton.Paint += DisabledButton_Paint;
            FontButton.MouseEnter += FontButton_MouseEnter;
            FontButton.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // ColorTextButton
            // 
            ColorTextButton.Anchor = AnchorStyles.Bottom;
            ColorTextButton.AutoSize = true;
            ColorTextButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ColorTextButton.BackColor = Color.Lime;
            ColorTextButton.FlatStyle = FlatStyle.Flat;
            ColorTextButton.Font = new Font("Arial Rounded MT Bold", 12F);
            ColorTextButton.Image = (Image)resources.GetObject("ColorTextButton.Image");
            ColorTextButton.Location = new Point(104, 4);
            ColorTextButton.Margin = new Padding(10, 3, 10, 3);
            ColorTextButton.Name = "ColorTextButton";
            ColorTextButton.Size = new Size(58, 38);
            ColorTextButton.TabIndex = 9;
            ColorTextButton.UseVisualStyleBackColor = false;
            ColorTextButton.Click += ColorTextButton_Click;
            ColorTextButton.Paint += DisabledButton_Paint;
            ColorTextButton.MouseEnter += ColorTextButton_MouseEnter;
            ColorTextButton.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // ColorBackgroundButton
            // 
            ColorBackgroundButton.Anchor = AnchorStyles.Bottom;
            ColorBackgroundButton.AutoSize = true;
            ColorBackgroundButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ColorBackgroundButton.BackColor = Color.Lime;
            ColorBackgroundButton.FlatStyle = FlatStyle.Flat;
            ColorBackgroundButton.Font = new Font("Arial Rounded MT Bold", 12F);
            ColorBackgroundButton.Image = (Image)resources.GetObject("ColorBackgroundButton.Image");
            ColorBackgroundButton.Location = new Point(182, 4);
            ColorBackgroundButton.Margin = new Padding(10, 3, 10, 3);
            ColorBackgroundButton.Name = "ColorBackgroundButton";
            ColorBackgroundButton.Size = new Size(50, 38);
            ColorBackgroundButton.TabIndex = 12;
            ColorBackgroundButton.UseVisualStyleBackColor = false;
            ColorBackgroundButton.Click += ColorBackgroundButton_Click;
            ColorBackgroundButton.Paint += DisabledButton_Paint;
            ColorBackgroundButton.MouseEnter += ColorBackgroundButton_MouseEnter;
            ColorBackgroundButton.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // LineWidthSelectorBox
            // 
            LineWidthSelectorBox.Anchor = AnchorStyles.Bottom;
            LineWidthSelectorBox.BackColor = Color.Lime;
            LineWidthSelectorBox.Font = new Font("Arial Rounded MT Bold", 13.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LineWidthSelectorBox.Location = new Point(10, 6);
            LineWidthSelectorBox.Margin = new Padding(10, 3, 10, 5);
            LineWidthSelectorBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            LineWidthSelectorBox.Name = "LineWidthSelectorBox";
            LineWidthSelectorBox.Size = new Size(80, 34);
            LineWidthSelectorBox.TabIndex = 11;
            LineWidthSelectorBox.TextAlign = HorizontalAlignment.Center;
            LineWidthSelectorBox.Value = new decimal(new int[] { 1, 0, 0, 0 });
            LineWidthSelectorBox.ValueChanged += LineWidthSelectorBox_ValueChanged;
            // 
            // LineColorButton
            // 
            LineColorButton.Anchor = AnchorStyles.Bottom;
            LineColorButton.AutoSize = true;
            LineColorButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            LineColorButton.BackColor = Color.Lime;
            LineColorButton.FlatStyle = FlatStyle.Flat;
            LineColorButton.Font = new Font("Arial Rounded MT Bold", 12F);
            LineColorButton.Image = (Image)resources.GetObject("LineColorButton.Image");
            LineColorButton.Location = new Point(110, 4);
            LineColorButton.Margin = new Padding(10, 3, 10, 3);
            LineColorButton.Name = "LineColorButton";
            LineColorButton.Size = new Size(53, 38);
            LineColorButton.TabIndex = 13;
            LineColorButton.UseVisualStyleBackColor = false;
            LineColorButton.Click += LineColorButton_Click;
            LineColorButton.MouseEnter += LineColorButton_MouseEnter;
            LineColorButton.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // ResetFullButton
            // 
            ResetFullButton.Anchor = AnchorStyles.Bottom;
            ResetFullButton.AutoSize = true;
            ResetFullButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ResetFullButton.BackColor = Color.Red;
            ResetFullButton.FlatStyle = FlatStyle.Popup;
            ResetFullButton.Font = new Font("Arial Rounded MT Bold", 12F);
            ResetFullButton.ForeColor = SystemColors.ButtonHighlight;
            ResetFullButton.Location = new Point(202, 545);
            ResetFullButton.Name = "ResetFullButton";
            ResetFullButton.Size = new Size(76, 33);
            ResetFullButton.TabIndex = 0;
            ResetFullButton.Text = "Reset";
            ResetFullButton.UseVisualStyleBackColor = false;
            ResetFullButton.Click += ResetFullButton_Click;
            ResetFullButton.Paint += DisabledButton_Paint;
            ResetFullButton.MouseEnter += ResetFullButton_MouseEnter;
            ResetFullButton.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // ResetTextButton
            // 
            ResetTextButton.Anchor = AnchorStyles.Bottom;
            ResetTextButton.AutoSize = true;
            ResetTextButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ResetTextButton.FlatStyle = FlatStyle.Flat;
            ResetTextButton.Font = new Font("Arial Rounded MT Bold", 12F);
            ResetTextButton.Image = (Image)resources.GetObject("ResetTextButton.Image");
            ResetTextButton.Location = new Point(428, 4);
            ResetTextButton.Margin = new Padding(10, 3, 10, 3);
            ResetTextButton.Name = "ResetTextButton";
            ResetTextButton.Size = new Size(38, 38);
            ResetTextButton.TabIndex = 10;
            ResetTextButton.UseVisualStyleBackColor = true;
            ResetTextButton.Click += ResetTextButton_Click;
            ResetTextButton.MouseEnter += ResetTextButton_MouseEnter;
            ResetTextButton.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // ResetLineButton
            // 
            ResetLineButton.Anchor = AnchorStyles.Bottom;
            ResetLineButton.AutoSize = true;
            ResetLineButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ResetLineButton.FlatStyle = FlatStyle.Flat;
            ResetLineButton.Font = new Font("Arial Rounded MT Bold", 12F);
            ResetLineButton.Image = (Image)resources.GetObject("ResetLineButton.Image");
            ResetLineButton.Location = new Point(409, 4);
            ResetLineButton.Margin = new Padding(10, 3, 10, 3);
            ResetLineButton.Name = "ResetLineButton";
            ResetLineButton.Size = new Size(38, 38);
            ResetLineButton.TabIndex = 13;
            ResetLineButton.UseVisualStyleBackColor = true;
            ResetLineButton.Click += ResetLineButton_Click;
            ResetLineButton.MouseEnter += ResetLineButton_MouseEnter;
            ResetLineButton.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // ResetHotkeyButton
            // 
            ResetHotkeyButton.Anchor = AnchorStyles.Bottom;
            ResetHotkeyButton.AutoSize = true;
            ResetHotkeyButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ResetHotkeyButton.FlatStyle = FlatStyle.Flat;
            ResetHotkeyButton.Font = new Font("Arial Rounded MT Bold", 12F);
            ResetHotkeyButton.Image = (Image)resources.GetObject("ResetHotkeyButton.Image");
            ResetHotkeyButton.Location = new Point(399, 3);
            ResetHotkeyButton.Margin = new Padding(10, 3, 10, 3);
            ResetHotkeyButton.Name = "ResetHotkeyButton";
            ResetHotkeyButton.Size = new Size(38, 38);
            ResetHotkeyButton.TabIndex = 13;
            ResetHotkeyButton.UseVisualStyleBackColor = true;
            ResetHotkeyButton.Click += ResetHotkeyButton_Click;
            ResetHotkeyButton.MouseEnter += ResetHotkeyButton_MouseEnter;
            ResetHotkeyButton.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // HotkeyCustomizerTextBox
            // 
            HotkeyCustomizerTextBox.BackColor = Color.Lime;
            HotkeyCustomizerTextBox.BorderStyle = BorderStyle.FixedSingle;
            HotkeyCustomizerTextBox.Font = new Font("Arial Rounded MT Bold", 13.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            HotkeyCustomizerTextBox.Location = new Point(10, 3);
            HotkeyCustomizerTextBox.Margin = new Padding(10, 3, 10, 3);
            HotkeyCustomizerTextBox.Name = "HotkeyCustomizerTextBox";
            HotkeyCustomizerTextBox.ReadOnly = true;
            HotkeyCustomizerTextBox.Size = new Size(340, 34);
            HotkeyCustomizerTextBox.TabIndex = 14;
            HotkeyCustomizerTextBox.TabStop = false;
            HotkeyCustomizerTextBox.TextAlign = HorizontalAlignment.Center;
            HotkeyCustomizerTextBox.WordWrap = false;
            HotkeyCustomizerTextBox.Click += HotkeyCustomizerTextBox_Click;
            HotkeyCustomizerTextBox.MouseEnter += HotkeyCustomizerTextBox_MouseEnter;
            HotkeyCustomizerTextBox.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // tlLabel
            // 
            tlLabel.Dock = DockStyle.Fill;
            tlLabel.Font = new Font("Arial Rounded MT Bold", 13.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tlLabel.ForeColor = Color.White;
            tlLabel.Location = new Point(3, 247);
            tlLabel.Margin = new Padding(3, 5, 3, 5);
            tlLabel.Name = "tlLabel";
            tlLabel.Size = new Size(476, 57);
            tlLabel.TabIndex = 15;
            tlLabel.Text = "Customize the Tracker Line to have the best visibility for you!";
            // 
            // dtLabel
            // 
            dtLabel.Dock = DockStyle.Fill;
            dtLabel.Font = new Font("Arial Rounded MT Bold", 13.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dtLabel.ForeColor = Color.White;
            dtLabel.Location = new Point(3, 125);
            dtLabel.Margin = new Padding(3, 5, 3, 5);
            dtLabel.Name = "dtLabel";
            dtLabel.Size = new Size(476, 57);
            dtLabel.TabIndex = 16;
            dtLabel.Text = "Customize the Distance Text and This Window to have the best visibility for you!";
            // 
            // hkLabel
            // 
            hkLabel.Dock = DockStyle.Fill;
            hkLabel.Font = new Font("Arial Rounded MT Bold", 13.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            hkLabel.ForeColor = Color.White;
            hkLabel.Location = new Point(3, 369);
            hkLabel.Margin = new Padding(3, 5, 3, 5);
            hkLabel.Name = "hkLabel";
            hkLabel.Size = new Size(476, 57);
            hkLabel.TabIndex = 15;
            hkLabel.Text = "Set a Custom Global Hotkey for toggling the Tracker Line on/off!";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(FontButton, 0, 0);
            tableLayoutPanel1.Controls.Add(ResetTextButton, 4, 0);
            tableLayoutPanel1.Controls.Add(ShowTextCheckBox, 3, 0);
            tableLayoutPanel1.Controls.Add(ColorBackgroundButton, 2, 0);
            tableLayoutPanel1.Controls.Add(ColorTextButton, 1, 0);
            tableLayoutPanel1.Location = new Point(3, 192);
            tableLayoutPanel1.Margin = new Padding(3, 5, 3, 5);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(476, 45);
            tableLayoutPanel1.TabIndex = 15;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 4;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(ResetLineButton, 3, 0);
            tableLayoutPanel2.Controls.Add(LineWidthSelectorBox, 0, 0);
            tableLayoutPanel2.Controls.Add(LineColorButton, 1, 0);
            tableLayoutPanel2.Controls.Add(FocusPositionButton, 2, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 314);
            tableLayoutPanel2.Margin = new Padding(3, 5, 3, 5);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(476, 45);
            tableLayoutPanel2.TabIndex = 14;
            tableLayoutPanel2.MouseLeave += UsageTipLabel_ResetToDefault;
            tableLayoutPanel2.MouseMove += Form_MouseMove;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(dtLabel, 0, 1);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel1, 0, 2);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel6, 0, 6);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel2, 0, 4);
            tableLayoutPanel3.Controls.Add(hkLabel, 0, 5);
            tableLayoutPanel3.Controls.Add(tlLabel, 0, 3);
            tableLayoutPanel3.Controls.Add(UsageTipLabel, 0, 0);
            tableLayoutPanel3.Location = new Point(59, 53);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 7;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.Size = new Size(482, 485);
            tableLayoutPanel3.TabIndex = 17;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.AutoSize = true;
            tableLayoutPanel6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 360F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tableLayoutPanel6.Controls.Add(ResetHotkeyButton, 1, 0);
            tableLayoutPanel6.Controls.Add(HotkeyCustomizerTextBox, 0, 0);
            tableLayoutPanel6.Dock = DockStyle.Fill;
            tableLayoutPanel6.Location = new Point(3, 436);
            tableLayoutPanel6.Margin = new Padding(3, 5, 3, 5);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 1;
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel6.Size = new Size(476, 44);
            tableLayoutPanel6.TabIndex = 14;
            // 
            // UsageTipLabel
            // 
            UsageTipLabel.Dock = DockStyle.Fill;
            UsageTipLabel.Font = new Font("Arial Rounded MT Bold", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            UsageTipLabel.ForeColor = Color.Lime;
            UsageTipLabel.Location = new Point(10, 10);
            UsageTipLabel.Margin = new Padding(10);
            UsageTipLabel.Name = "UsageTipLabel";
            UsageTipLabel.Size = new Size(462, 100);
            UsageTipLabel.TabIndex = 17;
            UsageTipLabel.Text = "Project Mouse Tracker by Better Drarenix Mouse over me if you have a question";
            UsageTipLabel.TextAlign = ContentAlignment.MiddleCenter;
            UsageTipLabel.MouseEnter += UsageTipLabel_MouseEnter;
            UsageTipLabel.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // WindowNameLabel
            // 
            WindowNameLabel.BackColor = Color.Transparent;
            WindowNameLabel.CausesValidation = false;
            WindowNameLabel.Enabled = false;
            WindowNameLabel.Font = new Font("Arial Rounded MT Bold", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            WindowNameLabel.ForeColor = Color.Lime;
            WindowNameLabel.Location = new Point(20, 15);
            WindowNameLabel.Name = "WindowNameLabel";
            WindowNameLabel.Size = new Size(245, 23);
            WindowNameLabel.TabIndex = 18;
            WindowNameLabel.Text = "Mouse Tracker Overlay ";
            WindowNameLabel.TextAlign = ContentAlignment.MiddleCenter;
            WindowNameLabel.Paint += CustomPaintLabel_Paint;
            // 
            // TrayIcon
            // 
            TrayIcon.BalloonTipText = "Mouse Tracker Overlay";
            TrayIcon.ContextMenuStrip = TrayMenu;
            TrayIcon.Icon = (Icon)resources.GetObject("TrayIcon.Icon");
            TrayIcon.Text = "Mouse Tracker Overlay";
            TrayIcon.Visible = true;
            TrayIcon.DoubleClick += TrayIcon_DoubleClick;
            // 
            // TrayMenu
            // 
            TrayMenu.BackColor = Color.Brown;
            TrayMenu.Font = new Font("Arial Rounded MT Bold", 19.800001F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TrayMenu.ImageScalingSize = new Size(20, 20);
            TrayMenu.Items.AddRange(new ToolStripItem[] { Settings, Exit });
            TrayMenu.Name = "trayMenu";
            TrayMenu.RenderMode = ToolStripRenderMode.Professional;
            TrayMenu.ShowImageMargin = false;
            TrayMenu.Size = new Size(189, 92);
            TrayMenu.Opening += TrayMenu_Opening;
            // 
            // Settings
            // 
            Settings.ForeColor = SystemColors.ActiveCaptionText;
            Settings.Name = "Settings";
            Settings.ShowShortcutKeys = false;
            Settings.Size = new Size(188, 44);
            Settings.Text = "Settings";
            Settings.ToolTipText = "Open the Settings Window";
            Settings.Click += OpenSettings_Click;
            // 
            // Exit
            // 
            Exit.ForeColor = SystemColors.ActiveCaptionText;
            Exit.Name = "Exit";
            Exit.ShowShortcutKeys = false;
            Exit.Size = new Size(188, 44);
            Exit.Text = "Exit";
            Exit.ToolTipText = "Close the App";
            Exit.Click += Exit_Click;
            // 
            // SupportLinkButton
            // 
            SupportLinkButton.Anchor = AnchorStyles.Bottom;
            SupportLinkButton.BackColor = Color.Black;
            SupportLinkButton.FlatStyle = FlatStyle.Flat;
            SupportLinkButton.Font = new Font("Arial Rounded MT Bold", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            SupportLinkButton.ForeColor = Color.Lime;
            SupportLinkButton.Location = new Point(20, 545);
            SupportLinkButton.Name = "SupportLinkButton";
            SupportLinkButton.Size = new Size(132, 39);
            SupportLinkButton.TabIndex = 20;
            SupportLinkButton.Text = "Support Us";
            SupportLinkButton.UseVisualStyleBackColor = false;
            SupportLinkButton.Click += SupportLinkButton_Click;
            SupportLinkButton.MouseEnter += SupportLinkButton_MouseEnter;
            SupportLinkButton.MouseLeave += UsageTipLabel_ResetToDefault;
            // 
            // SettingsForm
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Black;
            BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(600, 600);
            ControlBox = false;
            Controls.Add(SupportLinkButton);
            Controls.Add(WindowNameLabel);
            Controls.Add(tableLayoutPanel3);
            Controls.Add(ExitButton);
            Controls.Add(MinimizeButton);
            Controls.Add(SaveButton);
            Controls.Add(ResetFullButton);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Name = "SettingsForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SettingsForm";
            MouseDown += PanelTitleBar_MouseDown;
            Resize += SettingsForm_Resize;
            ((System.ComponentModel.ISupportInitialize)LineWidthSelectorBox).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            TrayMenu.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ColorDialog LineColorDialog;
        private ColorDialog TextColorDialog;
        private ColorDialog BackgroundColorDialog;
        private FontDialog FontDialog;
        private CheckBox ShowTextCheckBox;
        private NumericUpDown LineWidthSelectorBox;
        private TextBox HotkeyCustomizerTextBox;
        private Label UsageTipLabel;
        private Button ResetFullButton;
        private Button ResetTextButton;
        private Button ResetLineButton;
        private Button ResetHotkeyButton;
        private Button SaveButton;
        private Button FocusPositionButton;
        private Button FontButton;
        private Button ColorTextButton;
        private Button ColorBackgroundButton;
        private Button MinimizeButton;
        private Button ExitButton;
        private Button LineColorButton;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel6;
        private Label tlLabel;
        private Label dtLabel;
        private Label hkLabel;
        private Label WindowNameLabel;
        private NotifyIcon TrayIcon;
        private ContextMenuStrip TrayMenu;
        private ToolStripMenuItem Settings;
        private ToolStripMenuItem Exit;
        private Label SupportLinkLabel;
        private Button SupportLinkButton;
    }
}
