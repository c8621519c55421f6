/*
 * A Windows Forms dialog that reads and writes the settings stored under "WelteTia": UI language,
 * full-screen or windowed mode with a window size, and a name/serial registration pair. It can
 * also empty two image folders and start WelteTia.exe from its own folder. Nothing is saved in
 * bulk: each control's change handler writes its own key into appSettings at once. The Load
 * handler fills the controls from those same keys, and setting them fires the handlers, which
 * write the values back.
 */
using System;
using System.Drawing;
using System.Threading;

using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Globalization;

using LanbeTia.Configuration;

namespace WelteTia
{
	public class WelteTiaSettings : Form
	{
        private ComboBox comboBoxLanguage;
		private GroupBox groupBoxLanguage;
		private GroupBox groupBoxRegistration;
		private TextBox textBoxName;
		private Label labelName;
		private Label labelNumber;
		private TextBox textBoxSerial;
		private Button buttonRegister;
		private LinkLabel linkLabelRegister;
		private Button buttonClose;
		private GroupBox groupBox1;
		private RadioButton FullScreen;
		private RadioButton Window;
		private RadioButton mode1024x768;
		private RadioButton mode1600x1200;
		private RadioButton mode1280x1024;
		private GroupBox WindowModes;
		private Button StartWelteTia;
		private GroupBox groupBox2;
		private CheckBox RemoveUserImages;
		private CheckBox RemoveColouredImages;
		private Button Remove;

		ApplicationSettings   appSettings = new ApplicationSettings("WelteTia");
		/// <summary>
		/// The order matters because the combo box fills in this order, and its SelectedIndex is
		/// used directly as an index into this array.
		/// </summary>
		CultureInfo[] culturesInfo = {new CultureInfo("en"),
							         new CultureInfo("ru-RU")};
		/// <summary>
		/// GetString looks up the message in the current UI culture at the moment it is called, so
		/// messages follow SetCultureInfo.
		/// </summary>
		ResourceManager resourceManager
			= new ResourceManager("WelteTia_Settings.Strings", Assembly.GetExecutingAssembly());

		private System.ComponentModel.Container components = null;

		public WelteTiaSettings()
		{
			// Must run before InitializeComponent, because every resources.GetString/GetObject
			// there resolves against CurrentUICulture. The form's layout and texts therefore load
			// in the stored language.
			SetCultureInfo();
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				appSettings.Dispose();

				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			ResourceManager resources = new System.Resources.ResourceManager(typeof(WelteTiaSettings));
			this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
			this.groupBoxLanguage = new System.Windows.Forms.GroupBox();
			this.groupBoxRegistration = new System.Windows.Forms.GroupBox();
			this.linkLabelRegister = new System.Windows.Forms.LinkLabel();
			this.buttonRegister = new System.Windows.Forms.Button();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelNumber = new System.Windows.Forms.Label();
			this.textBoxSerial = new System.Windows.Forms.TextBox();
			this.buttonClose = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.FullScreen = new System.Windows.Forms.RadioButton();
			this.Window = new System.Windows.Forms.RadioButton();
			this.mode1024x768 = new System.Windows.Forms.RadioButton();
			this.mode1600x1200 = new System.Windows.Forms.RadioButton();
			this.mode1280x1024 = new System.Windows.Forms.RadioButton();
			this.WindowModes = new System.Windows.Forms.GroupBox();
			this.StartWelteTia = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.Remove = new System.Windows.Forms.Button();
			this.RemoveColouredImages = new System.Windows.Forms.CheckBox();
			this.RemoveUserImages = new System.Windows.Forms.CheckBox();
			this.groupBoxLanguage.SuspendLayout();
			this.groupBoxRegistration.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.WindowModes.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboBoxLanguage
			// 
			this.comboBoxLanguage.AccessibleDescription = resources.GetString("comboBoxLanguage.AccessibleDescription");
			this.comboBoxLanguage.AccessibleName = resources.GetString("comboBoxLanguage.AccessibleName");
			this.comboBoxLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxLanguage.Anchor")));
			this.comboBoxLanguage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxLanguage.BackgroundImage")));
			this.comboBoxLanguage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxLanguage.Dock")));
			this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLanguage.Enabled = ((bool)(resources.GetObject("comboBoxLanguage.Enabled")));
			this.comboBoxLanguage.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxLanguage.Font")));
			this.comboBoxLanguage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxLanguage.ImeMode")));
			this.comboBoxLanguage.IntegralHeight = ((bool)(resources.GetObject("comboBoxLanguage.IntegralHeight")));
			this.comboBoxLanguage.ItemHeight = ((int)(resources.GetObject("comboBoxLanguage.ItemHeight")));
			this.comboBoxLanguage.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxLanguage.Location")));
			this.comboBoxLanguage.MaxDropDownItems = ((int)(resources.GetObject("comboBoxLanguage.MaxDropDownItems")));
			this.comboBoxLanguage.MaxLength = ((int)(resources.GetObject("comboBoxLanguage.MaxLength")));
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.comboBoxLanguage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxLanguage.RightToLeft")));
			this.comboBoxLanguage.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxLanguage.Size")));
			this.comboBoxLanguage.TabIndex = ((int)(resources.GetObject("comboBoxLanguage.TabIndex")));
			this.comboBoxLanguage.Text = resources.GetString("comboBoxLanguage.Text");
			this.comboBoxLanguage.Visible = ((bool)(resources.GetObject("comboBoxLanguage.Visible")));
			this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
			// 
			// groupBoxLanguage
			// 
			this.groupBoxLanguage.AccessibleDescription = resources.GetString("groupBoxLanguage.AccessibleDescription");
			this.groupBoxLanguage.AccessibleName = resources.GetString("groupBoxLanguage.AccessibleName");
			this.groupBoxLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxLanguage.Anchor")));
			this.groupBoxLanguage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxLanguage.BackgroundImage")));
			this.groupBoxLanguage.Controls.Add(this.comboBoxLanguage);
			this.groupBoxLanguage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxLanguage.Dock")));
			this.groupBoxLanguage.Enabled = ((bool)(resources.GetObject("groupBoxLanguage.Enabled")));
			this.groupBoxLanguage.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxLanguage.Font")));
			this.groupBoxLanguage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxLanguage.ImeMode")));
			this.groupBoxLanguage.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxLanguage.Location")));
			this.groupBoxLanguage.Name = "groupBoxLanguage";
			this.groupBoxLanguage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxLanguage.RightToLeft")));
			this.groupBoxLanguage.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxLanguage.Size")));
			this.groupBoxLanguage.TabIndex = ((int)(resources.GetObject("groupBoxLanguage.TabIndex")));
			this.groupBoxLanguage.TabStop = false;
			this.groupBoxLanguage.Text = resources.GetString("groupBoxLanguage.Text");
			this.groupBoxLanguage.Visible = ((bool)(resources.GetObject("groupBoxLanguage.Visible")));
			// 
			// groupBoxRegistration
			// 
			this.groupBoxRegistration.AccessibleDescription = resources.GetString("groupBoxRegistration.AccessibleDescription");
			this.groupBoxRegistration.AccessibleName = resources.GetString("groupBoxRegistration.AccessibleName");
			this.groupBoxRegistration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxRegistration.Anchor")));
			this.groupBoxRegistration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxRegistration.BackgroundImage")));
			this.groupBoxRegistration.Controls.Add(this.linkLabelRegister);
			this.groupBoxRegistration.Controls.Add(this.buttonRegister);
			this.groupBoxRegistration.Controls.Add(this.labelName);
			this.groupBoxRegistration.Controls.Add(this.textBoxName);
			this.groupBoxRegistration.Controls.Add(this.labelNumber);
			this.groupBoxRegistration.Controls.Add(this.textBoxSerial);
			this.groupBoxRegistration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxRegistration.Dock")));
			this.groupBoxRegistration.Enabled = ((bool)(resources.GetObject("groupBoxRegistration.Enabled")));
			this.groupBoxRegistration.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxRegistration.Font")));
			this.groupBoxRegistration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxRegistration.ImeMode")));
			this.groupBoxRegistration.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxRegistration.Location")));
			this.groupBoxRegistration.Name = "groupBoxRegistration";
			this.groupBoxRegistration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxRegistration.RightToLeft")));
			this.groupBoxRegistration.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxRegistration.Size")));
			this.groupBoxRegistration.TabIndex = ((int)(resources.GetObject("groupBoxRegistration.TabIndex")));
			this.groupBoxRegistration.TabStop = false;
			this.groupBoxRegistration.Text = resources.GetString("groupBoxRegistration.Text");
			this.groupBoxRegistration.Visible = ((bool)(resources.GetObject("groupBoxRegistration.Visible")));
			// 
			// linkLabelRegister
			// 
			this.linkLabelRegister.AccessibleDescription = resources.GetString("linkLabelRegister.AccessibleDescription");
			this.linkLabelRegister.AccessibleName = resources.GetString("linkLabelRegister.AccessibleName");
			this.linkLabelRegister.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabelRegister.Anchor")));
			this.linkLabelRegister.AutoSize = ((bool)(resources.GetObject("linkLabelRegister.AutoSize")));
			this.linkLabelRegister.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabelRegister.Dock")));
			this.linkLabelRegister.Enabled = ((bool)(resources.GetObject("linkLabelRegister.Enabled")));
			this.linkLabelRegister.Font = ((System.Drawing.Font)(resources.GetObject("linkLabelRegister.Font")));
			this.linkLabelRegister.Image = ((System.Drawing.Image)(resources.GetObject("linkLabelRegister.Image")));
			this.linkLabelRegister.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabelRegister.ImageAlign")));
			this.linkLabelRegister.ImageIndex = ((int)(resources.GetObject("linkLabelRegister.ImageIndex")));
			this.linkLabelRegister.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabelRegister.ImeMode")));
			this.linkLabelRegister.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabelRegister.LinkArea")));
			this.linkLabelRegister.Location = ((System.Drawing.Point)(resources.GetObject("linkLabelRegister.Location")));
			this.linkLabelRegister.Name = "linkLabelRegister";
			this.linkLabelRegister.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabelRegister.RightToLeft")));
			this.linkLabelRegister.Size = ((System.Drawing.Size)(resources.GetObject("linkLabelRegister.Size")));
			this.linkLabelRegister.TabIndex = ((int)(resources.GetObject("linkLabelRegister.TabIndex")));
			this.linkLabelRegister.TabStop = true;
			this.linkLabelRegister.Text = resources.GetString("linkLabelRegister.Text");
			this.linkLabelRegister.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabelRegister.TextAlign")));
			this.linkLabelRegister.Visible = ((bool)(resources.GetObject("linkLabelRegister.Visible")));
			this.linkLabelRegister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRegister_LinkClicked);
			// 
			// buttonRegister
			// 
			this.buttonRegister.AccessibleDescription = resources.GetString("buttonRegister.AccessibleDescription");
			this.buttonRegister.AccessibleName = resources.GetString("buttonRegister.AccessibleName");
			this.buttonRegister.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonRegister.Anchor")));
			this.buttonRegister.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRegister.BackgroundImage")));
			this.buttonRegister.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonRegister.Dock")));
			this.buttonRegister.Enabled = ((bool)(resources.GetObject("buttonRegister.Enabled")));
			this.buttonRegister.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonRegister.FlatStyle")));
			this.buttonRegister.Font = ((System.Drawing.Font)(resources.GetObject("buttonRegister.Font")));
			this.buttonRegister.Image = ((System.Drawing.Image)(resources.GetObject("buttonRegister.Image")));
			this.buttonRegister.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonRegister.ImageAlign")));
			this.buttonRegister.ImageIndex = ((int)(resources.GetObject("buttonRegister.ImageIndex")));
			this.buttonRegister.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonRegister.ImeMode")));
			this.buttonRegister.Location = ((System.Drawing.Point)(resources.GetObject("buttonRegister.Location")));
			this.buttonRegister.Name = "buttonRegister";
			this.buttonRegister.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonRegister.RightToLeft")));
			this.buttonRegister.Size = ((System.Drawing.Size)(resources.GetObject("buttonRegister.Size")));
			this.buttonRegister.TabIndex = ((int)(resources.GetObject("buttonRegister.TabIndex")));
			this.buttonRegister.Text = resources.GetString("buttonRegister.Text");
			this.buttonRegister.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonRegister.TextAlign")));
			this.buttonRegister.Visible = ((bool)(resources.GetObject("buttonRegister.Visible")));
			this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
			// 
			// labelName
			// 
			this.labelName.AccessibleDescription = resources.GetString("labelName.AccessibleDescription");
			this.labelName.AccessibleName = resources.GetString("labelName.AccessibleName");
			this.labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelName.Anchor")));
			this.labelName.AutoSize = ((bool)(resources.GetObject("labelName.AutoSize")));
			this.labelName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelName.Dock")));
			this.labelName.Enabled = ((bool)(resources.GetObject("labelName.Enabled")));
			this.labelName.Font = ((System.Drawing.Font)(resources.GetObject("labelName.Font")));
			this.labelName.Image = ((System.Drawing.Image)(resources.GetObject("labelName.Image")));
			this.labelName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelName.ImageAlign")));
			this.labelName.ImageIndex = ((int)(resources.GetObject("labelName.ImageIndex")));
			this.labelName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelName.ImeMode")));
			this.labelName.Location = ((System.Drawing.Point)(resources.GetObject("labelName.Location")));
			this.labelName.Name = "labelName";
			this.labelName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelName.RightToLeft")));
			this.labelName.Size = ((System.Drawing.Size)(resources.GetObject("labelName.Size")));
			this.labelName.TabIndex = ((int)(resources.GetObject("labelName.TabIndex")));
			this.labelName.Text = resources.GetString("labelName.Text");
			this.labelName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelName.TextAlign")));
			this.labelName.Visible = ((bool)(resources.GetObject("labelName.Visible")));
			// 
			// textBoxName
			// 
			this.textBoxName.AccessibleDescription = resources.GetString("textBoxName.AccessibleDescription");
			this.textBoxName.AccessibleName = resources.GetString("textBoxName.AccessibleName");
			this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxName.Anchor")));
			this.textBoxName.AutoSize = ((bool)(resources.GetObject("textBoxName.AutoSize")));
			this.textBoxName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxName.BackgroundImage")));
			this.textBoxName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxName.Dock")));
			this.textBoxName.Enabled = ((bool)(resources.GetObject("textBoxName.Enabled")));
			this.textBoxName.Font = ((System.Drawing.Font)(resources.GetObject("textBoxName.Font")));
			this.textBoxName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxName.ImeMode")));
			this.textBoxName.Location = ((System.Drawing.Point)(resources.GetObject("textBoxName.Location")));
			this.textBoxName.MaxLength = ((int)(resources.GetObject("textBoxName.MaxLength")));
			this.textBoxName.Multiline = ((bool)(resources.GetObject("textBoxName.Multiline")));
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.PasswordChar = ((char)(resources.GetObject("textBoxName.PasswordChar")));
			this.textBoxName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxName.RightToLeft")));
			this.textBoxName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxName.ScrollBars")));
			this.textBoxName.Size = ((System.Drawing.Size)(resources.GetObject("textBoxName.Size")));
			this.textBoxName.TabIndex = ((int)(resources.GetObject("textBoxName.TabIndex")));
			this.textBoxName.Text = resources.GetString("textBoxName.Text");
			this.textBoxName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxName.TextAlign")));
			this.textBoxName.Visible = ((bool)(resources.GetObject("textBoxName.Visible")));
			this.textBoxName.WordWrap = ((bool)(resources.GetObject("textBoxName.WordWrap")));
			this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// labelNumber
			// 
			this.labelNumber.AccessibleDescription = resources.GetString("labelNumber.AccessibleDescription");
			this.labelNumber.AccessibleName = resources.GetString("labelNumber.AccessibleName");
			this.labelNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelNumber.Anchor")));
			this.labelNumber.AutoSize = ((bool)(resources.GetObject("labelNumber.AutoSize")));
			this.labelNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelNumber.Dock")));
			this.labelNumber.Enabled = ((bool)(resources.GetObject("labelNumber.Enabled")));
			this.labelNumber.Font = ((System.Drawing.Font)(resources.GetObject("labelNumber.Font")));
			this.labelNumber.Image = ((System.Drawing.Image)(resources.GetObject("labelNumber.Image")));
			this.labelNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelNumber.ImageAlign")));
			this.labelNumber.ImageIndex = ((int)(resources.GetObject("labelNumber.ImageIndex")));
			this.labelNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelNumber.ImeMode")));
			this.labelNumber.Location = ((System.Drawing.Point)(resources.GetObject("labelNumber.Location")));
			this.labelNumber.Name = "labelNumber";
			this.labelNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelNumber.RightToLeft")));
			this.labelNumber.Size = ((System.Drawing.Size)(resources.GetObject("labelNumber.Size")));
			this.labelNumber.TabIndex = ((int)(resources.GetObject("labelNumber.TabIndex")));
			this.labelNumber.Text = resources.GetString("labelNumber.Text");
			this.labelNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelNumber.TextAlign")));
			this.labelNumber.Visible = ((bool)(resources.GetObject("labelNumber.Visible")));
			// 
			// textBoxSerial
			// 
			this.textBoxSerial.AccessibleDescription = resources.GetString("textBoxSerial.AccessibleDescription");
			this.textBoxSerial.AccessibleName = resources.GetString("textBoxSerial.AccessibleName");
			this.textBoxSerial.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxSerial.Anchor")));
			this.textBoxSerial.AutoSize = ((bool)(resources.GetObject("textBoxSerial.AutoSize")));
			this.textBoxSerial.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxSerial.BackgroundImage")));
			this.textBoxSerial.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxSerial.Dock")));
			this.textBoxSerial.Enabled = ((bool)(resources.GetObject("textBoxSerial.Enabled")));
			this.textBoxSerial.Font = ((System.Drawing.Font)(resources.GetObject("textBoxSerial.Font")));
			this.textBoxSerial.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxSerial.ImeMode")));
			this.textBoxSerial.Location = ((System.Drawing.Point)(resources.GetObject("textBoxSerial.Location")));
			this.textBoxSerial.MaxLength = ((int)(resources.GetObject("textBoxSerial.MaxLength")));
			this.textBoxSerial.Multiline = ((bool)(resources.GetObject("textBoxSerial.Multiline")));
			this.textBoxSerial.Name = "textBoxSerial";
			this.textBoxSerial.PasswordChar = ((char)(resources.GetObject("textBoxSerial.PasswordChar")));
			this.textBoxSerial.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxSerial.RightToLeft")));
			this.textBoxSerial.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxSerial.ScrollBars")));
			this.textBoxSerial.Size = ((System.Drawing.Size)(resources.GetObject("textBoxSerial.Size")));
			this.textBoxSerial.TabIndex = ((int)(resources.GetObject("textBoxSerial.TabIndex")));
			this.textBoxSerial.Text = resources.GetString("textBoxSerial.Text");
			this.textBoxSerial.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxSerial.TextAlign")));
			this.textBoxSerial.Visible = ((bool)(resources.GetObject("textBoxSerial.Visible")));
			this.textBoxSerial.WordWrap = ((bool)(resources.GetObject("textBoxSerial.WordWrap")));
			this.textBoxSerial.TextChanged += new System.EventHandler(this.textBoxSerial_TextChanged);
			// 
			// buttonClose
			// 
			this.buttonClose.AccessibleDescription = resources.GetString("buttonClose.AccessibleDescription");
			this.buttonClose.AccessibleName = resources.GetString("buttonClose.AccessibleName");
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonClose.Anchor")));
			this.buttonClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.BackgroundImage")));
			this.buttonClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonClose.Dock")));
			this.buttonClose.Enabled = ((bool)(resources.GetObject("buttonClose.Enabled")));
			this.buttonClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonClose.FlatStyle")));
			this.buttonClose.Font = ((System.Drawing.Font)(resources.GetObject("buttonClose.Font")));
			this.buttonClose.Image = ((System.Drawing.Image)(resources.GetObject("buttonClose.Image")));
			this.buttonClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonClose.ImageAlign")));
			this.buttonClose.ImageIndex = ((int)(resources.GetObject("buttonClose.ImageIndex")));
			this.buttonClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonClose.ImeMode")));
			this.buttonClose.Location = ((System.Drawing.Point)(resources.GetObject("buttonClose.Location")));
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonClose.RightToLeft")));
			this.buttonClose.Size = ((System.Drawing.Size)(resources.GetObject("buttonClose.Size")));
			this.buttonClose.TabIndex = ((int)(resources.GetObject("buttonClose.TabIndex")));
			this.buttonClose.Text = resources.GetString("buttonClose.Text");
			this.buttonClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonClose.TextAlign")));
			this.buttonClose.Visible = ((bool)(resources.GetObject("buttonClose.Visible")));
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.FullScreen);
			this.groupBox1.Controls.Add(this.Window);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// FullScreen
			// 
			this.FullScreen.AccessibleDescription = resources.GetString("FullScreen.AccessibleDescription");
			this.FullScreen.AccessibleName = resources.GetString("FullScreen.AccessibleName");
			this.FullScreen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FullScreen.Anchor")));
			this.FullScreen.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("FullScreen.Appearance")));
			this.FullScreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FullScreen.BackgroundImage")));
			this.FullScreen.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FullScreen.CheckAlign")));
			this.FullScreen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FullScreen.Dock")));
			this.FullScreen.Enabled = ((bool)(resources.GetObject("FullScreen.Enabled")));
			this.FullScreen.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("FullScreen.FlatStyle")));
			this.FullScreen.Font = ((System.Drawing.Font)(resources.GetObject("FullScreen.Font")));
			this.FullScreen.Image = ((System.Drawing.Image)(resources.GetObject("FullScreen.Image")));
			this.FullScreen.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FullScreen.ImageAlign")));
			this.FullScreen.ImageIndex = ((int)(resources.GetObject("FullScreen.ImageIndex")));
			this.FullScreen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FullScreen.ImeMode")));
			this.FullScreen.Location = ((System.Drawing.Point)(resources.GetObject("FullScreen.Location")));
			this.FullScreen.Name = "FullScreen";
			this.FullScreen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FullScreen.RightToLeft")));
			this.FullScreen.Size = ((System.Drawing.Size)(resources.GetObject("FullScreen.Size")));
			this.FullScreen.TabIndex = ((int)(resources.GetObject("FullScreen.TabIndex")));
			this.FullScreen.Text = resources.GetString("FullScreen.Text");
			this.FullScreen.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FullScreen.TextAlign")));
			this.FullScreen.Visible = ((bool)(resources.GetObject("FullScreen.Visible")));
			this.FullScreen.CheckedChanged += new System.EventHandler(this.FullScreen_CheckedChanged);
			// 
			// Window
			// 
			this.Window.AccessibleDescription = resources.GetString("Window.AccessibleDescription");
			this.Window.AccessibleName = resources.GetString("Window.AccessibleName");
			this.Window.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Window.Anchor")));
			this.Window.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("Window.Appearance")));
			this.Window.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Window.BackgroundImage")));
			this.Window.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Window.CheckAlign")));
			this.Window.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Window.Dock")));
			this.Window.Enabled = ((bool)(resources.GetObject("Window.Enabled")));
			this.Window.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Window.FlatStyle")));
			this.Window.Font = ((System.Drawing.Font)(resources.GetObject("Window.Font")));
			this.Window.Image = ((System.Drawing.Image)(resources.GetObject("Window.Image")));
			this.Window.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Window.ImageAlign")));
			this.Window.ImageIndex = ((int)(resources.GetObject("Window.ImageIndex")));
			this.Window.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Window.ImeMode")));
			this.Window.Location = ((System.Drawing.Point)(resources.GetObject("Window.Location")));
			this.Window.Name = "Window";
			this.Window.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Window.RightToLeft")));
			this.Window.Size = ((System.Drawing.Size)(resources.GetObject("Window.Size")));
			this.Window.TabIndex = ((int)(resources.GetObject("Window.TabIndex")));
			this.Window.Text = resources.GetString("Window.Text");
			this.Window.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Window.TextAlign")));
			this.Window.Visible = ((bool)(resources.GetObject("Window.Visible")));
			this.Window.CheckedChanged += new System.EventHandler(this.Window_CheckedChanged);
			// 
			// mode1024x768
			// 
			this.mode1024x768.AccessibleDescription = resources.GetString("mode1024x768.AccessibleDescription");
			this.mode1024x768.AccessibleName = resources.GetString("mode1024x768.AccessibleName");
			this.mode1024x768.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mode1024x768.Anchor")));
			this.mode1024x768.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mode1024x768.Appearance")));
			this.mode1024x768.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mode1024x768.BackgroundImage")));
			this.mode1024x768.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mode1024x768.CheckAlign")));
			this.mode1024x768.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mode1024x768.Dock")));
			this.mode1024x768.Enabled = ((bool)(resources.GetObject("mode1024x768.Enabled")));
			this.mode1024x768.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mode1024x768.FlatStyle")));
			this.mode1024x768.Font = ((System.Drawing.Font)(resources.GetObject("mode1024x768.Font")));
			this.mode1024x768.Image = ((System.Drawing.Image)(resources.GetObject("mode1024x768.Image")));
			this.mode1024x768.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mode1024x768.ImageAlign")));
			this.mode1024x768.ImageIndex = ((int)(resources.GetObject("mode1024x768.ImageIndex")));
			this.mode1024x768.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mode1024x768.ImeMode")));
			this.mode1024x768.Location = ((System.Drawing.Point)(resources.GetObject("mode1024x768.Location")));
			this.mode1024x768.Name = "mode1024x768";
			this.mode1024x768.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mode1024x768.RightToLeft")));
			this.mode1024x768.Size = ((System.Drawing.Size)(resources.GetObject("mode1024x768.Size")));
			this.mode1024x768.TabIndex = ((int)(resources.GetObject("mode1024x768.TabIndex")));
			this.mode1024x768.Text = resources.GetString("mode1024x768.Text");
			this.mode1024x768.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mode1024x768.TextAlign")));
			this.mode1024x768.Visible = ((bool)(resources.GetObject("mode1024x768.Visible")));
			this.mode1024x768.CheckedChanged += new System.EventHandler(this.mode1024x768_CheckedChanged);
			// 
			// mode1600x1200
			// 
			this.mode1600x1200.AccessibleDescription = resources.GetString("mode1600x1200.AccessibleDescription");
			this.mode1600x1200.AccessibleName = resources.GetString("mode1600x1200.AccessibleName");
			this.mode1600x1200.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mode1600x1200.Anchor")));
			this.mode1600x1200.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mode1600x1200.Appearance")));
			this.mode1600x1200.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mode1600x1200.BackgroundImage")));
			this.mode1600x1200.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mode1600x1200.CheckAlign")));
			this.mode1600x1200.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mode1600x1200.Dock")));
			this.mode1600x1200.Enabled = ((bool)(resources.GetObject("mode1600x1200.Enabled")));
			this.mode1600x1200.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mode1600x1200.FlatStyle")));
			this.mode1600x1200.Font = ((System.Drawing.Font)(resources.GetObject("mode1600x1200.Font")));
			this.mode1600x1200.Image = ((System.Drawing.Image)(resources.GetObject("mode1600x1200.Image")));
			this.mode1600x1200.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mode1600x1200.ImageAlign")));
			this.mode1600x1200.ImageIndex = ((int)(resources.GetObject("mode1600x1200.ImageIndex")));
			this.mode1600x1200.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mode1600x1200.ImeMode")));
			this.mode1600x1200.Location = ((System.Drawing.Point)(resources.GetObject("mode1600x1200.Location")));
			this.mode1600x1200.Name = "mode1600x1200";
			this.mode1600x1200.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mode1600x1200.RightToLeft")));
			this.mode1600x1200.Size = ((System.Drawing.Size)(resources.GetObject("mode1600x1200.Size")));
			this.mode1600x1200.TabIndex = ((int)(resources.GetObject("mode1600x1200.TabIndex")));
			this.mode1600x1200.Text = resources.GetString("mode1600x1200.Text");
			this.mode1600x1200.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mode1600x1200.TextAlign")));
			this.mode1600x1200.Visible = ((bool)(resources.GetObject("mode1600x1200.Visible")));
			this.mode1600x1200.CheckedChanged += new System.EventHandler(this.mode1600x1200_CheckedChanged);
			// 
			// mode1280x1024
			// 
			this.mode1280x1024.AccessibleDescription = resources.GetString("mode1280x1024.AccessibleDescription");
			this.mode1280x1024.AccessibleName = resources.GetString("mode1280x1024.AccessibleName");
			this.mode1280x1024.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mode1280x1024.Anchor")));
			this.mode1280x1024.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mode1280x1024.Appearance")));
			this.mode1280x1024.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mode1280x1024.BackgroundImage")));
			this.mode1280x1024.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mode1280x1024.CheckAlign")));
			this.mode1280x1024.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mode1280x1024.Dock")));
			this.mode1280x1024.Enabled = ((bool)(resources.GetObject("mode1280x1024.Enabled")));
			this.mode1280x1024.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mode1280x1024.FlatStyle")));
			this.mode1280x1024.Font = ((System.Drawing.Font)(resources.GetObject("mode1280x1024.Font")));
			this.mode1280x1024.Image = ((System.Drawing.Image)(resources.GetObject("mode1280x1024.Image")));
			this.mode1280x1024.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mode1280x1024.ImageAlign")));
			this.mode1280x1024.ImageIndex = ((int)(resources.GetObject("mode1280x1024.ImageIndex")));
			this.mode1280x1024.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mode1280x1024.ImeMode")));
			this.mode1280x1024.Location = ((System.Drawing.Point)(resources.GetObject("mode1280x1024.Location")));
			this.mode1280x1024.Name = "mode1280x1024";
			this.mode1280x1024.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mode1280x1024.RightToLeft")));
			this.mode1280x1024.Size = ((System.Drawing.Size)(resources.GetObject("mode1280x1024.Size")));
			this.mode1280x1024.TabIndex = ((int)(resources.GetObject("mode1280x1024.TabIndex")));
			this.mode1280x1024.Text = resources.GetString("mode1280x1024.Text");
			this.mode1280x1024.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mode1280x1024.TextAlign")));
			this.mode1280x1024.Visible = ((bool)(resources.GetObject("mode1280x1024.Visible")));
			this.mode1280x1024.CheckedChanged += new System.EventHandler(this.mode1280x1024_CheckedChanged);
			// 
			// WindowModes
			// 
			this.WindowModes.AccessibleDescription = resources.GetString("WindowModes.AccessibleDescription");
			this.WindowModes.AccessibleName = resources.GetString("WindowModes.AccessibleName");
			this.WindowModes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WindowModes.Anchor")));
			this.WindowModes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WindowModes.BackgroundImage")));
			this.WindowModes.Controls.Add(this.mode1024x768);
			this.WindowModes.Controls.Add(this.mode1280x1024);
			this.WindowModes.Controls.Add(this.mode1600x1200);
			this.WindowModes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WindowModes.Dock")));
			this.WindowModes.Enabled = ((bool)(resources.GetObject("WindowModes.Enabled")));
			this.WindowModes.Font = ((System.Drawing.Font)(resources.GetObject("WindowModes.Font")));
			this.WindowModes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WindowModes.ImeMode")));
			this.WindowModes.Location = ((System.Drawing.Point)(resources.GetObject("WindowModes.Location")));
			this.WindowModes.Name = "WindowModes";
			this.WindowModes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WindowModes.RightToLeft")));
			this.WindowModes.Size = ((System.Drawing.Size)(resources.GetObject("WindowModes.Size")));
			this.WindowModes.TabIndex = ((int)(resources.GetObject("WindowModes.TabIndex")));
			this.WindowModes.TabStop = false;
			this.WindowModes.Text = resources.GetString("WindowModes.Text");
			this.WindowModes.Visible = ((bool)(resources.GetObject("WindowModes.Visible")));
			// 
			// StartWelteTia
			// 
			this.StartWelteTia.AccessibleDescription = resources.GetString("StartWelteTia.AccessibleDescription");
			this.StartWelteTia.AccessibleName = resources.GetString("StartWelteTia.AccessibleName");
			this.StartWelteTia.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StartWelteTia.Anchor")));
			this.StartWelteTia.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StartWelteTia.BackgroundImage")));
			this.StartWelteTia.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StartWelteTia.Dock")));
			this.StartWelteTia.Enabled = ((bool)(resources.GetObject("StartWelteTia.Enabled")));
			this.StartWelteTia.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("StartWelteTia.FlatStyle")));
			this.StartWelteTia.Font = ((System.Drawing.Font)(resources.GetObject("StartWelteTia.Font")));
			this.StartWelteTia.Image = ((System.Drawing.Image)(resources.GetObject("StartWelteTia.Image")));
			this.StartWelteTia.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("StartWelteTia.ImageAlign")));
			this.StartWelteTia.ImageIndex = ((int)(resources.GetObject("StartWelteTia.ImageIndex")));
			this.StartWelteTia.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StartWelteTia.ImeMode")));
			this.StartWelteTia.Location = ((System.Drawing.Point)(resources.GetObject("StartWelteTia.Location")));
			this.StartWelteTia.Name = "StartWelteTia";
			this.StartWelteTia.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StartWelteTia.RightToLeft")));
			this.StartWelteTia.Size = ((System.Drawing.Size)(resources.GetObject("StartWelteTia.Size")));
			this.StartWelteTia.TabIndex = ((int)(resources.GetObject("StartWelteTia.TabIndex")));
			this.StartWelteTia.Text = resources.GetString("StartWelteTia.Text");
			this.StartWelteTia.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("StartWelteTia.TextAlign")));
			this.StartWelteTia.Visible = ((bool)(resources.GetObject("StartWelteTia.Visible")));
			this.StartWelteTia.Click += new System.EventHandler(this.StartWelteTia_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
			this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
			this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
			this.groupBox2.Controls.Add(this.Remove);
			this.groupBox2.Controls.Add(this.RemoveColouredImages);
			this.groupBox2.Controls.Add(this.RemoveUserImages);
			this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
			this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
			this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
			this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
			this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
			this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
			this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = resources.GetString("groupBox2.Text");
			this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
			// 
			// Remove
			// 
			this.Remove.AccessibleDescription = resources.GetString("Remove.AccessibleDescription");
			this.Remove.AccessibleName = resources.GetString("Remove.AccessibleName");
			this.Remove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Remove.Anchor")));
			this.Remove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Remove.BackgroundImage")));
			this.Remove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Remove.Dock")));
			this.Remove.Enabled = ((bool)(resources.GetObject("Remove.Enabled")));
			this.Remove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Remove.FlatStyle")));
			this.Remove.Font = ((System.Drawing.Font)(resources.GetObject("Remove.Font")));
			this.Remove.Image = ((System.Drawing.Image)(resources.GetObject("Remove.Image")));
			this.Remove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Remove.ImageAlign")));
			this.Remove.ImageIndex = ((int)(resources.GetObject("Remove.ImageIndex")));
			this.Remove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Remove.ImeMode")));
			this.Remove.Location = ((System.Drawing.Point)(resources.GetObject("Remove.Location")));
			this.Remove.Name = "Remove";
			this.Remove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Remove.RightToLeft")));
			this.Remove.Size = ((System.Drawing.Size)(resources.GetObject("Remove.Size")));
			this.Remove.TabIndex = ((int)(resources.GetObject("Remove.TabIndex")));
			this.Remove.Text = resources.GetString("Remove.Text");
			this.Remove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Remove.TextAlign")));
			this.Remove.Visible = ((bool)(resources.GetObject("Remove.Visible")));
			this.Remove.Click += new System.EventHandler(this.Remove_Click);
			// 
			// RemoveColouredImages
			// 
			this.RemoveColouredImages.AccessibleDescription = resources.GetString("RemoveColouredImages.AccessibleDescription");
			this.RemoveColouredImages.AccessibleName = resources.GetString("RemoveColouredImages.AccessibleName");
			this.RemoveColouredImages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RemoveColouredImages.Anchor")));
			this.RemoveColouredImages.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("RemoveColouredImages.Appearance")));
			this.RemoveColouredImages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RemoveColouredImages.BackgroundImage")));
			this.RemoveColouredImages.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RemoveColouredImages.CheckAlign")));
			this.RemoveColouredImages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RemoveColouredImages.Dock")));
			this.RemoveColouredImages.Enabled = ((bool)(resources.GetObject("RemoveColouredImages.Enabled")));
			this.RemoveColouredImages.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RemoveColouredImages.FlatStyle")));
			this.RemoveColouredImages.Font = ((System.Drawing.Font)(resources.GetObject("RemoveColouredImages.Font")));
			this.RemoveColouredImages.Image = ((System.Drawing.Image)(resources.GetObject("RemoveColouredImages.Image")));
			this.RemoveColouredImages.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RemoveColouredImages.ImageAlign")));
			this.RemoveColouredImages.ImageIndex = ((int)(resources.GetObject("RemoveColouredImages.ImageIndex")));
			this.RemoveColouredImages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RemoveColouredImages.ImeMode")));
			this.RemoveColouredImages.Location = ((System.Drawing.Point)(resources.GetObject("RemoveColouredImages.Location")));
			this.RemoveColouredImages.Name = "RemoveColouredImages";
			this.RemoveColouredImages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RemoveColouredImages.RightToLeft")));
			this.RemoveColouredImages.Size = ((System.Drawing.Size)(resources.GetObject("RemoveColouredImages.Size")));
			this.RemoveColouredImages.TabIndex = ((int)(resources.GetObject("RemoveColouredImages.TabIndex")));
			this.RemoveColouredImages.Text = resources.GetString("RemoveColouredImages.Text");
			this.RemoveColouredImages.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RemoveColouredImages.TextAlign")));
			this.RemoveColouredImages.Visible = ((bool)(resources.GetObject("RemoveColouredImages.Visible")));
			this.RemoveColouredImages.CheckedChanged += new System.EventHandler(this.RemoveColouredImages_CheckedChanged);
			// 
			// RemoveUserImages
			// 
			this.RemoveUserImages.AccessibleDescription = resources.GetString("RemoveUserImages.AccessibleDescription");
			this.RemoveUserImages.AccessibleName = resources.GetString("RemoveUserImages.AccessibleName");
			this.RemoveUserImages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RemoveUserImages.Anchor")));
			this.RemoveUserImages.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("RemoveUserImages.Appearance")));
			this.RemoveUserImages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RemoveUserImages.BackgroundImage")));
			this.RemoveUserImages.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RemoveUserImages.CheckAlign")));
			this.RemoveUserImages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RemoveUserImages.Dock")));
			this.RemoveUserImages.Enabled = ((bool)(resources.GetObject("RemoveUserImages.Enabled")));
			this.RemoveUserImages.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RemoveUserImages.FlatStyle")));
			this.RemoveUserImages.Font = ((System.Drawing.Font)(resources.GetObject("RemoveUserImages.Font")));
			this.RemoveUserImages.Image = ((System.Drawing.Image)(resources.GetObject("RemoveUserImages.Image")));
			this.RemoveUserImages.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RemoveUserImages.ImageAlign")));
			this.RemoveUserImages.ImageIndex = ((int)(resources.GetObject("RemoveUserImages.ImageIndex")));
			this.RemoveUserImages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RemoveUserImages.ImeMode")));
			this.RemoveUserImages.Location = ((System.Drawing.Point)(resources.GetObject("RemoveUserImages.Location")));
			this.RemoveUserImages.Name = "RemoveUserImages";
			this.RemoveUserImages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RemoveUserImages.RightToLeft")));
			this.RemoveUserImages.Size = ((System.Drawing.Size)(resources.GetObject("RemoveUserImages.Size")));
			this.RemoveUserImages.TabIndex = ((int)(resources.GetObject("RemoveUserImages.TabIndex")));
			this.RemoveUserImages.Text = resources.GetString("RemoveUserImages.Text");
			this.RemoveUserImages.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RemoveUserImages.TextAlign")));
			this.RemoveUserImages.Visible = ((bool)(resources.GetObject("RemoveUserImages.Visible")));
			this.RemoveUserImages.CheckedChanged += new System.EventHandler(this.RemoveUserImages_CheckedChanged);
			// 
			// WelteTiaSettings
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.StartWelteTia);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.groupBoxRegistration);
			this.Controls.Add(this.groupBoxLanguage);
			this.Controls.Add(this.WindowModes);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "WelteTiaSettings";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.WelteTiaSettings_Load);
			this.groupBoxLanguage.ResumeLayout(false);
			this.groupBoxRegistration.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.WindowModes.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		[STAThread]
		static void Main() 
		{
			Application.EnableVisualStyles();

			Application.Run(new WelteTiaSettings());
		}

		private void WelteTiaSettings_Load(object sender, System.EventArgs e)
		{
			SetCultureInfo();

			int selectedIndex = 0;
			for (int i = 0; i < culturesInfo.GetLength(0); ++i)
			{
				CultureInfo culture = culturesInfo[i];
				comboBoxLanguage.Items.Add(culture.DisplayName);
				// Matches on the culture name. A stored "ru-RU" selects index 1; any other value,
				// including the invariant fallback, leaves index 0.
				if(Thread.CurrentThread.CurrentUICulture.Name == culture.Name)
					selectedIndex = i;
			}
			// Setting SelectedIndex fires comboBoxLanguage_SelectedIndexChanged, which writes the
			// name back. An unknown stored culture is thus replaced by "en".
			if (comboBoxLanguage.Items.Count>0)
				comboBoxLanguage.SelectedIndex = selectedIndex;

			string screenMode = appSettings.GetValue("ScreenMode");
			// Any value other than "WindowMode", including a missing one, means full screen.
			// Checking a radio fires its handler, which writes ScreenMode again.
			bool windowMode = screenMode == "WindowMode";
			if (windowMode)
				Window.Checked = true;
			else
				FullScreen.Checked = true;
			// Passing true here is the only path that reads the stored size. A missing or unknown
			// size falls back to 1024x768.
			SetWindowModeRadio(windowMode, true);


			string name   = appSettings.GetValue("Name");
			string serial = appSettings.GetValue("Serial");
			// Setting the Text properties fires the TextChanged handlers, which re-enable
			// buttonRegister. That is why Enabled is set to false last.
			if (UserInfo.IsCorrect(name, serial))
			{
				textBoxName.Text = name;
				textBoxName.ReadOnly = true;

				textBoxSerial.Text = serial;
				textBoxSerial.ReadOnly = true;

				buttonRegister.Enabled = false;
			}
		}

		private void comboBoxLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only stores the name, e.g. "ru-RU". The texts on screen change only after
			// SetCultureInfo runs, in the constructor or Load.
			appSettings.SetValue("CultureInfo", culturesInfo[comboBoxLanguage.SelectedIndex].Name);
		}

		private void linkLabelRegister_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.registration.example");
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonRegister_Click(object sender, System.EventArgs e)
		{
			string name   = textBoxName.Text;
			string serial = textBoxSerial.Text;

			string message;
			// On success the pair is saved, but the fields stay editable until the next Load finds
			// the stored pair valid.
			if (UserInfo.IsCorrect(name, serial))
			{
				appSettings.SetValue("Name", name);
				appSettings.SetValue("Serial", serial);

				message = resourceManager.GetString("RegistrationComplete");

				MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				message = resourceManager.GetString("RegistrationFail");

				MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private bool buttonRegisterEnabled()
		{
			// Both fields must be non-empty. For example, a name with an empty serial leaves the
			// button disabled.
			return textBoxName.Text.Length != 0 && textBoxSerial.Text.Length != 0;
		}

		private void textBoxName_TextChanged(object sender, System.EventArgs e)
		{
			buttonRegister.Enabled = buttonRegisterEnabled();
		}

		private void textBoxSerial_TextChanged(object sender, System.EventArgs e)
		{
			buttonRegister.Enabled = buttonRegisterEnabled();
		}

		private void SetCultureInfo()
		{
			string cultureInfo = appSettings.GetValue("CultureInfo");
			try
			{
				// A missing or unknown culture name makes the CultureInfo constructor throw. The
				// catch falls back to the invariant culture.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureInfo);
			}
			catch (System.Exception)
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("");
			}
		}

		/// <summary>
		/// The window-size radios are usable only in window mode. When initialization is false,
		/// whichever size is checked stays as it is.
		/// </summary>
		private void SetWindowModeRadio(bool windowMode, bool initialization)
		{
			mode1024x768.Enabled = windowMode;
			mode1280x1024.Enabled = windowMode;
			mode1600x1200.Enabled = windowMode;

			if (windowMode)
			{
				if (initialization)
				{
					string windowModeString = appSettings.GetValue("WindowMode");
					if (windowModeString == "1600x1200")
						mode1600x1200.Checked = true;
					else if (windowModeString == "1280x1024")
						mode1280x1024.Checked = true;
					else
						mode1024x768.Checked = true;
				}
			}
		}

		private void Window_CheckedChanged(object sender, System.EventArgs e)
		{
			const bool windowMode = true;
			// False keeps the user's current size choice rather than reloading it from settings.
			SetWindowModeRadio(windowMode, false);
			appSettings.SetValue("ScreenMode", "WindowMode");
		}

		private void FullScreen_CheckedChanged(object sender, System.EventArgs e)
		{
			const bool windowMode = false;
			SetWindowModeRadio(windowMode, false);
			appSettings.SetValue("ScreenMode", "FullScreenMode");
		}

		private void mode1024x768_CheckedChanged(object sender, System.EventArgs e)
		{
			appSettings.SetValue("WindowMode", "1024x768");
		}

		private void mode1280x1024_CheckedChanged(object sender, System.EventArgs e)
		{
			appSettings.SetValue("WindowMode", "1280x1024");
		}

		private void mode1600x1200_CheckedChanged(object sender, System.EventArgs e)
		{
			appSettings.SetValue("WindowMode", "1600x1200");
		}

		private void StartWelteTia_Click(object sender, System.EventArgs e)
		{
			const string executable     = "WelteTia.exe";
			string       welteTiaPath    = Application.StartupPath;
			// For example, a startup path "C:\App" gives "C:\App/WelteTia.exe". Windows accepts
			// the mixed separators.
			string       welteTiaFile    = welteTiaPath + "/" + executable;

			try
			{
				System.Diagnostics.Process.Start(welteTiaFile);

				Close();
			}
			catch (System.Exception ex)
			{
				// On failure the dialog stays open, and the path is added to the message so the
				// missing file can be located.
				MessageBox.Show(ex.Message + " (" + welteTiaFile + ")", 
					            Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void UpdateRemoveButton()
		{
			bool enabled = true;
			// Remove is enabled only while at least one of the two boxes is ticked.
			if (!RemoveUserImages.Checked && !RemoveColouredImages.Checked)
				enabled = false;

			Remove.Enabled = enabled;
		}

		private void RemoveUserImages_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateRemoveButton();
		}

		private void RemoveColouredImages_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateRemoveButton();
		}

		private void Remove_Click(object sender, System.EventArgs e)
		{
			string message = resourceManager.GetString("RemoveSelectedImagesMessage");
			DialogResult result = MessageBox.Show(message, "", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.No)
				return;

			try
			{
				if (RemoveColouredImages.Checked)
				{
					string path = Settings.StoredImagesFolder;
					// Each folder is deleted recursively and recreated empty. If the coloured
					// folder succeeds and the user folder then fails, the first is already gone.
					System.IO.Directory.Delete(path, true);
					System.IO.Directory.CreateDirectory(path);
				}

				if (RemoveUserImages.Checked)
				{
					string path = Settings.UserImagesFolder;
					System.IO.Directory.Delete(path, true);
					System.IO.Directory.CreateDirectory(path);
				}
			}
			catch(System.Exception ex)
			{
				// The error is shown and the boxes stay ticked, so the removal can be tried again.
				MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Unticking fires the CheckedChanged handlers, which also refresh the Remove button.
			RemoveUserImages.Checked = false;
			RemoveColouredImages.Checked = false;

			UpdateRemoveButton();
		}
	}
}
