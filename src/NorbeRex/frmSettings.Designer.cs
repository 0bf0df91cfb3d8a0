using A3Launcher;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NorbeRex
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmSettings : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("cmdApply")]
        private Button _cmdApply;
        [AccessedThroughProperty("cmdCancel")]
        private Button _cmdCancel;
        [AccessedThroughProperty("GroupBox1")]
        private GroupBox _GroupBox1;
        [AccessedThroughProperty("Opt_Model_Low")]
        private RadioButton _Opt_Model_Low;
        [AccessedThroughProperty("Opt_Model_High")]
        private RadioButton _Opt_Model_High;
        [AccessedThroughProperty("GroupBox2")]
        private GroupBox _GroupBox2;
        [AccessedThroughProperty("Opt_Color_16Bit")]
        private RadioButton _Opt_Color_16Bit;
        [AccessedThroughProperty("Opt_Color_32Bit")]
        private RadioButton _Opt_Color_32Bit;
        [AccessedThroughProperty("GroupBox3")]
        private GroupBox _GroupBox3;
        [AccessedThroughProperty("Opt_Texture_Low")]
        private RadioButton _Opt_Texture_Low;
        [AccessedThroughProperty("Opt_Texture_High")]
        private RadioButton _Opt_Texture_High;
        [AccessedThroughProperty("GroupBox4")]
        private GroupBox _GroupBox4;
        [AccessedThroughProperty("Opt_Map_Low")]
        private RadioButton _Opt_Map_Low;
        [AccessedThroughProperty("Opt_Map_High")]
        private RadioButton _Opt_Map_High;
        [AccessedThroughProperty("GroupBox5")]
        private GroupBox _GroupBox5;
        [AccessedThroughProperty("Opt_Shadow_ON")]
        private RadioButton _Opt_Shadow_ON;
        [AccessedThroughProperty("Opt_Shadow_OFF")]
        private RadioButton _Opt_Shadow_OFF;
        [AccessedThroughProperty("GroupBox6")]
        private GroupBox _GroupBox6;
        [AccessedThroughProperty("Opt_Preset_AllLow")]
        private RadioButton _Opt_Preset_AllLow;
        [AccessedThroughProperty("Opt_Preset_AllHigh")]
        private RadioButton _Opt_Preset_AllHigh;
        [AccessedThroughProperty("GroupBox7")]
        private GroupBox _GroupBox7;
        [AccessedThroughProperty("cmbResolution")]
        private ComboBox _cmbResolution;
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        [AccessedThroughProperty("chk_Vsync")]
        private CheckBox _chk_Vsync;
        [AccessedThroughProperty("chk_SpecialArmor")]
        private CheckBox _chk_SpecialArmor;
        [AccessedThroughProperty("chk_Aniso")]
        private CheckBox _chk_Aniso;
        [AccessedThroughProperty("Label3")]
        private Label _Label3;
        [AccessedThroughProperty("cmbRenderer")]
        private ComboBox _cmbRenderer;
        [AccessedThroughProperty("Label2")]
        private Label _Label2;
        [AccessedThroughProperty("cmbMonitor")]
        private ComboBox _cmbMonitor;
        [AccessedThroughProperty("chkAA")]
        private CheckBox _chkAA;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            _cmdApply = new Button();
            _cmdApply.Click += new EventHandler(cmdApply_Click);
            _cmdCancel = new Button();
            _cmdCancel.Click += new EventHandler(cmdCancel_Click);
            _GroupBox1 = new GroupBox();
            _Opt_Model_Low = new RadioButton();
            _Opt_Model_High = new RadioButton();
            _GroupBox2 = new GroupBox();
            _Opt_Color_16Bit = new RadioButton();
            _Opt_Color_32Bit = new RadioButton();
            _GroupBox3 = new GroupBox();
            _Opt_Texture_Low = new RadioButton();
            _Opt_Texture_High = new RadioButton();
            _GroupBox4 = new GroupBox();
            _Opt_Map_Low = new RadioButton();
            _Opt_Map_High = new RadioButton();
            _GroupBox5 = new GroupBox();
            _Opt_Shadow_ON = new RadioButton();
            _Opt_Shadow_OFF = new RadioButton();
            _GroupBox6 = new GroupBox();
            _Opt_Preset_AllLow = new RadioButton();
            _Opt_Preset_AllLow.CheckedChanged += new EventHandler(this.Opt_Preset_AllLow_CheckedChanged);
            _Opt_Preset_AllLow.Click += new EventHandler(this.Opt_Preset_AllLow_Click);
            _Opt_Preset_AllHigh = new RadioButton();
            _Opt_Preset_AllHigh.Click += new EventHandler(this.Opt_Preset_AllHigh_Click);
            _Opt_Preset_AllHigh.CheckedChanged += new EventHandler(this.Opt_Preset_AllHigh_CheckedChanged);
            _GroupBox7 = new GroupBox();
            _chk_Aniso = new CheckBox();
            _chk_Vsync = new CheckBox();
            _chk_SpecialArmor = new CheckBox();
            _Label1 = new Label();
            _cmbResolution = new ComboBox();
            _chkAA = new CheckBox();
            _Label2 = new Label();
            _cmbMonitor = new ComboBox();
            _Label3 = new Label();
            _cmbRenderer = new ComboBox();
            _GroupBox1.SuspendLayout();
            _GroupBox2.SuspendLayout();
            _GroupBox3.SuspendLayout();
            _GroupBox4.SuspendLayout();
            _GroupBox5.SuspendLayout();
            _GroupBox6.SuspendLayout();
            _GroupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdApply
            // 
            _cmdApply.BackColor = Color.FromArgb(35, 54, 84);
            _cmdApply.FlatAppearance.BorderColor = Color.FromArgb(35, 54, 84);
            _cmdApply.FlatAppearance.BorderSize = 0;
            _cmdApply.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _cmdApply.ForeColor = Color.White;
            _cmdApply.Location = new System.Drawing.Point(78, 349);
            _cmdApply.Name = "cmdApply";
            _cmdApply.Size = new System.Drawing.Size(90, 42);
            _cmdApply.TabIndex = 0;
            _cmdApply.Text = "Apply";
            _cmdApply.UseVisualStyleBackColor = false;
            // 
            // cmdCancel
            // 
            _cmdCancel.BackColor = Color.FromArgb(35, 54, 84);
            _cmdCancel.FlatAppearance.BorderColor = Color.FromArgb(35, 54, 84);
            _cmdCancel.FlatAppearance.BorderSize = 0;
            _cmdCancel.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _cmdCancel.ForeColor = Color.White;
            _cmdCancel.Location = new System.Drawing.Point(275, 349);
            _cmdCancel.Name = "cmdCancel";
            _cmdCancel.Size = new System.Drawing.Size(90, 42);
            _cmdCancel.TabIndex = 1;
            _cmdCancel.Text = "Cancel";
            _cmdCancel.UseVisualStyleBackColor = false;
            // 
            // GroupBox1
            // 
            _GroupBox1.BackColor = Color.FromArgb(35, 54, 84);
            _GroupBox1.Controls.Add(_Opt_Model_Low);
            _GroupBox1.Controls.Add(_Opt_Model_High);
            _GroupBox1.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _GroupBox1.ForeColor = Color.White;
            _GroupBox1.Location = new System.Drawing.Point(15, 39);
            _GroupBox1.Name = "GroupBox1";
            _GroupBox1.Size = new System.Drawing.Size(205, 50);
            _GroupBox1.TabIndex = 2;
            _GroupBox1.TabStop = false;
            _GroupBox1.Text = "Model Detail";
            // 
            // Opt_Model_Low
            // 
            _Opt_Model_Low.AutoSize = true;
            _Opt_Model_Low.Location = new System.Drawing.Point(12, 21);
            _Opt_Model_Low.Name = "Opt_Model_Low";
            _Opt_Model_Low.Size = new System.Drawing.Size(51, 18);
            _Opt_Model_Low.TabIndex = 1;
            _Opt_Model_Low.TabStop = true;
            _Opt_Model_Low.Text = "Low";
            _Opt_Model_Low.UseVisualStyleBackColor = true;
            // 
            // Opt_Model_High
            // 
            _Opt_Model_High.AutoSize = true;
            _Opt_Model_High.Location = new System.Drawing.Point(131, 21);
            _Opt_Model_High.Name = "Opt_Model_High";
            _Opt_Model_High.Size = new System.Drawing.Size(53, 18);
            _Opt_Model_High.TabIndex = 0;
            _Opt_Model_High.TabStop = true;
            _Opt_Model_High.Text = "High";
            _Opt_Model_High.UseVisualStyleBackColor = true;
            // 
            // GroupBox2
            // 
            _GroupBox2.BackColor = Color.FromArgb(35, 54, 84);
            _GroupBox2.Controls.Add(_Opt_Color_16Bit);
            _GroupBox2.Controls.Add(_Opt_Color_32Bit);
            _GroupBox2.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _GroupBox2.ForeColor = Color.White;
            _GroupBox2.Location = new System.Drawing.Point(15, 95);
            _GroupBox2.Name = "GroupBox2";
            _GroupBox2.Size = new System.Drawing.Size(205, 50);
            _GroupBox2.TabIndex = 3;
            _GroupBox2.TabStop = false;
            _GroupBox2.Text = "Color Detail (May Not Work)";
            // 
            // Opt_Color_16Bit
            // 
            _Opt_Color_16Bit.AutoSize = true;
            _Opt_Color_16Bit.Location = new System.Drawing.Point(12, 21);
            _Opt_Color_16Bit.Name = "Opt_Color_16Bit";
            _Opt_Color_16Bit.Size = new System.Drawing.Size(57, 18);
            _Opt_Color_16Bit.TabIndex = 1;
            _Opt_Color_16Bit.TabStop = true;
            _Opt_Color_16Bit.Text = "16Bit";
            _Opt_Color_16Bit.UseVisualStyleBackColor = true;
            // 
            // Opt_Color_32Bit
            // 
            _Opt_Color_32Bit.AutoSize = true;
            _Opt_Color_32Bit.Location = new System.Drawing.Point(131, 21);
            _Opt_Color_32Bit.Name = "Opt_Color_32Bit";
            _Opt_Color_32Bit.Size = new System.Drawing.Size(57, 18);
            _Opt_Color_32Bit.TabIndex = 0;
            _Opt_Color_32Bit.TabStop = true;
            _Opt_Color_32Bit.Text = "32Bit";
            _Opt_Color_32Bit.UseVisualStyleBackColor = true;
            // 
            // GroupBox3
            // 
            _GroupBox3.BackColor = Color.FromArgb(35, 54, 84);
            _GroupBox3.Controls.Add(_Opt_Texture_Low);
            _GroupBox3.Controls.Add(_Opt_Texture_High);
            _GroupBox3.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _GroupBox3.ForeColor = Color.White;
            _GroupBox3.Location = new System.Drawing.Point(223, 95);
            _GroupBox3.Name = "GroupBox3";
            _GroupBox3.Size = new System.Drawing.Size(205, 50);
            _GroupBox3.TabIndex = 4;
            _GroupBox3.TabStop = false;
            _GroupBox3.Text = "Texture Detail";
            // 
            // Opt_Texture_Low
            // 
            _Opt_Texture_Low.AutoSize = true;
            _Opt_Texture_Low.Location = new System.Drawing.Point(12, 21);
            _Opt_Texture_Low.Name = "Opt_Texture_Low";
            _Opt_Texture_Low.Size = new System.Drawing.Size(51, 18);
            _Opt_Texture_Low.TabIndex = 1;
            _Opt_Texture_Low.TabStop = true;
            _Opt_Texture_Low.Text = "Low";
            _Opt_Texture_Low.UseVisualStyleBackColor = true;
            // 
            // Opt_Texture_High
            // 
            _Opt_Texture_High.AutoSize = true;
            _Opt_Texture_High.Location = new System.Drawing.Point(128, 21);
            _Opt_Texture_High.Name = "Opt_Texture_High";
            _Opt_Texture_High.Size = new System.Drawing.Size(53, 18);
            _Opt_Texture_High.TabIndex = 0;
            _Opt_Texture_High.TabStop = true;
            _Opt_Texture_High.Text = "High";
            _Opt_Texture_High.UseVisualStyleBackColor = true;
            // 
            // GroupBox4
            // 
            _GroupBox4.BackColor = Color.FromArgb(35, 54, 84);
            _GroupBox4.Controls.Add(_Opt_Map_Low);
            _GroupBox4.Controls.Add(_Opt_Map_High);
            _GroupBox4.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _GroupBox4.ForeColor = Color.White;
            _GroupBox4.Location = new System.Drawing.Point(15, 151);
            _GroupBox4.Name = "GroupBox4";
            _GroupBox4.Size = new System.Drawing.Size(205, 50);
            _GroupBox4.TabIndex = 4;
            _GroupBox4.TabStop = false;
            _GroupBox4.Text = "Map Texture Filtering";
            // 
            // Opt_Map_Low
            // 
            _Opt_Map_Low.AutoSize = true;
            _Opt_Map_Low.Location = new System.Drawing.Point(12, 21);
            _Opt_Map_Low.Name = "Opt_Map_Low";
            _Opt_Map_Low.Size = new System.Drawing.Size(51, 18);
            _Opt_Map_Low.TabIndex = 1;
            _Opt_Map_Low.TabStop = true;
            _Opt_Map_Low.Text = "Low";
            _Opt_Map_Low.UseVisualStyleBackColor = true;
            // 
            // Opt_Map_High
            // 
            _Opt_Map_High.AutoSize = true;
            _Opt_Map_High.Location = new System.Drawing.Point(131, 21);
            _Opt_Map_High.Name = "Opt_Map_High";
            _Opt_Map_High.Size = new System.Drawing.Size(53, 18);
            _Opt_Map_High.TabIndex = 0;
            _Opt_Map_High.TabStop = true;
            _Opt_Map_High.Text = "High";
            _Opt_Map_High.UseVisualStyleBackColor = true;
            // 
            // GroupBox5
            // 
            _GroupBox5.BackColor = Color.FromArgb(35, 54, 84);
            _GroupBox5.Controls.Add(_Opt_Shadow_ON);
            _GroupBox5.Controls.Add(_Opt_Shadow_OFF);
            _GroupBox5.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _GroupBox5.ForeColor = Color.White;
            _GroupBox5.Location = new System.Drawing.Point(223, 151);
            _GroupBox5.Name = "GroupBox5";
            _GroupBox5.Size = new System.Drawing.Size(205, 50);
            _GroupBox5.TabIndex = 4;
            _GroupBox5.TabStop = false;
            _GroupBox5.Text = "Shadows";
            // 
            // Opt_Shadow_ON
            // 
            _Opt_Shadow_ON.AutoSize = true;
            _Opt_Shadow_ON.Location = new System.Drawing.Point(12, 21);
            _Opt_Shadow_ON.Name = "Opt_Shadow_ON";
            _Opt_Shadow_ON.Size = new System.Drawing.Size(43, 18);
            _Opt_Shadow_ON.TabIndex = 1;
            _Opt_Shadow_ON.TabStop = true;
            _Opt_Shadow_ON.Text = "On";
            _Opt_Shadow_ON.UseVisualStyleBackColor = true;
            // 
            // Opt_Shadow_OFF
            // 
            _Opt_Shadow_OFF.AutoSize = true;
            _Opt_Shadow_OFF.Location = new System.Drawing.Point(128, 21);
            _Opt_Shadow_OFF.Name = "Opt_Shadow_OFF";
            _Opt_Shadow_OFF.Size = new System.Drawing.Size(43, 18);
            _Opt_Shadow_OFF.TabIndex = 0;
            _Opt_Shadow_OFF.TabStop = true;
            _Opt_Shadow_OFF.Text = "Off";
            _Opt_Shadow_OFF.UseVisualStyleBackColor = true;
            // 
            // GroupBox6
            // 
            _GroupBox6.BackColor = Color.FromArgb(35, 54, 84);
            _GroupBox6.Controls.Add(_Opt_Preset_AllLow);
            _GroupBox6.Controls.Add(_Opt_Preset_AllHigh);
            _GroupBox6.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _GroupBox6.ForeColor = Color.Red;
            _GroupBox6.Location = new System.Drawing.Point(223, 39);
            _GroupBox6.Name = "GroupBox6";
            _GroupBox6.Size = new System.Drawing.Size(205, 50);
            _GroupBox6.TabIndex = 5;
            _GroupBox6.TabStop = false;
            _GroupBox6.Text = "Pre-Set Settings";
            // 
            // Opt_Preset_AllLow
            // 
            _Opt_Preset_AllLow.AutoSize = true;
            _Opt_Preset_AllLow.Location = new System.Drawing.Point(12, 21);
            _Opt_Preset_AllLow.Name = "Opt_Preset_AllLow";
            _Opt_Preset_AllLow.Size = new System.Drawing.Size(69, 18);
            _Opt_Preset_AllLow.TabIndex = 1;
            _Opt_Preset_AllLow.TabStop = true;
            _Opt_Preset_AllLow.Text = "All Low";
            _Opt_Preset_AllLow.UseVisualStyleBackColor = true;
            // 
            // Opt_Preset_AllHigh
            // 
            _Opt_Preset_AllHigh.AutoSize = true;
            _Opt_Preset_AllHigh.Location = new System.Drawing.Point(128, 21);
            _Opt_Preset_AllHigh.Name = "Opt_Preset_AllHigh";
            _Opt_Preset_AllHigh.Size = new System.Drawing.Size(71, 18);
            _Opt_Preset_AllHigh.TabIndex = 0;
            _Opt_Preset_AllHigh.TabStop = true;
            _Opt_Preset_AllHigh.Text = "All High";
            _Opt_Preset_AllHigh.UseVisualStyleBackColor = true;
            // 
            // GroupBox7
            // 
            _GroupBox7.BackColor = Color.FromArgb(35, 54, 84);
            _GroupBox7.Controls.Add(_Label3);
            _GroupBox7.Controls.Add(_cmbRenderer);
            _GroupBox7.Controls.Add(_Label2);
            _GroupBox7.Controls.Add(_cmbMonitor);
            _GroupBox7.Controls.Add(_chkAA);
            _GroupBox7.Controls.Add(_chk_Aniso);
            _GroupBox7.Controls.Add(_chk_Vsync);
            _GroupBox7.Controls.Add(_chk_SpecialArmor);
            _GroupBox7.Controls.Add(_Label1);
            _GroupBox7.Controls.Add(_cmbResolution);
            _GroupBox7.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _GroupBox7.ForeColor = Color.White;
            _GroupBox7.Location = new System.Drawing.Point(15, 205);
            _GroupBox7.Name = "GroupBox7";
            _GroupBox7.Size = new System.Drawing.Size(412, 138);
            _GroupBox7.TabIndex = 5;
            _GroupBox7.TabStop = false;
            _GroupBox7.Text = "Video Settings";
            // 
            // chk_Aniso
            // 
            _chk_Aniso.AutoSize = true;
            _chk_Aniso.BackColor = Color.FromArgb(35, 54, 84);
            _chk_Aniso.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _chk_Aniso.ForeColor = Color.White;
            _chk_Aniso.Location = new System.Drawing.Point(254, 107);
            _chk_Aniso.Name = "chk_Aniso";
            _chk_Aniso.Size = new System.Drawing.Size(146, 18);
            _chk_Aniso.TabIndex = 12;
            _chk_Aniso.Text = "Anisotropic filtering";
            _chk_Aniso.UseVisualStyleBackColor = false;
            // 
            // chk_Vsync
            // 
            _chk_Vsync.AutoSize = true;
            _chk_Vsync.BackColor = Color.FromArgb(35, 54, 84);
            _chk_Vsync.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _chk_Vsync.ForeColor = Color.White;
            _chk_Vsync.Location = new System.Drawing.Point(18, 107);
            _chk_Vsync.Name = "chk_Vsync";
            _chk_Vsync.Size = new System.Drawing.Size(62, 18);
            _chk_Vsync.TabIndex = 8;
            _chk_Vsync.Text = "Vsync";
            _chk_Vsync.UseVisualStyleBackColor = false;
            // 
            // chk_SpecialArmor
            // 
            _chk_SpecialArmor.AutoSize = true;
            _chk_SpecialArmor.BackColor = Color.FromArgb(35, 54, 84);
            _chk_SpecialArmor.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _chk_SpecialArmor.ForeColor = Color.White;
            _chk_SpecialArmor.Location = new System.Drawing.Point(18, 83);
            _chk_SpecialArmor.Name = "chk_SpecialArmor";
            _chk_SpecialArmor.Size = new System.Drawing.Size(170, 18);
            _chk_SpecialArmor.TabIndex = 7;
            _chk_SpecialArmor.Text = "Low Resolution Armors";
            _chk_SpecialArmor.UseVisualStyleBackColor = false;
            // 
            // Label1
            // 
            _Label1.AutoSize = true;
            _Label1.Location = new System.Drawing.Point(9, 21);
            _Label1.Name = "Label1";
            _Label1.Size = new System.Drawing.Size(82, 14);
            _Label1.TabIndex = 2;
            _Label1.Text = "Resolution: ";
            // 
            // cmbResolution
            // 
            _cmbResolution.DropDownStyle = ComboBoxStyle.DropDownList;
            _cmbResolution.FormattingEnabled = true;
            _cmbResolution.Location = new System.Drawing.Point(97, 17);
            _cmbResolution.Name = "cmbResolution";
            _cmbResolution.Size = new System.Drawing.Size(108, 22);
            _cmbResolution.TabIndex = 1;
            // 
            // chkAA
            // 
            _chkAA.AutoSize = true;
            _chkAA.BackColor = Color.FromArgb(35, 54, 84);
            _chkAA.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _chkAA.ForeColor = Color.White;
            _chkAA.Location = new System.Drawing.Point(254, 83);
            _chkAA.Name = "chkAA";
            _chkAA.Size = new System.Drawing.Size(102, 18);
            _chkAA.TabIndex = 15;
            _chkAA.Text = "Anti Aliasing";
            _chkAA.UseVisualStyleBackColor = false;
            // 
            // Label2
            // 
            _Label2.AutoSize = true;
            _Label2.Location = new System.Drawing.Point(28, 49);
            _Label2.Name = "Label2";
            _Label2.Size = new System.Drawing.Size(59, 14);
            _Label2.TabIndex = 17;
            _Label2.Text = "Monitor:";
            // 
            // cmbMonitor
            // 
            _cmbMonitor.DropDownStyle = ComboBoxStyle.DropDownList;
            _cmbMonitor.Font = new System.Drawing.Font("Verdana", 9f);
            _cmbMonitor.FormattingEnabled = true;
            _cmbMonitor.Location = new System.Drawing.Point(97, 45);
            _cmbMonitor.Name = "cmbMonitor";
            _cmbMonitor.Size = new System.Drawing.Size(305, 22);
            _cmbMonitor.TabIndex = 16;
            // 
            // Label3
            // 
            _Label3.AutoSize = true;
            _Label3.Location = new System.Drawing.Point(216, 22);
            _Label3.Name = "Label3";
            _Label3.Size = new System.Drawing.Size(70, 14);
            _Label3.TabIndex = 19;
            _Label3.Text = "Renderer:";
            // 
            // cmbRenderer
            // 
            _cmbRenderer.DropDownStyle = ComboBoxStyle.DropDownList;
            _cmbRenderer.FormattingEnabled = true;
            _cmbRenderer.Items.AddRange(new object[] { "DirectX", "Vulkan" });
            _cmbRenderer.Location = new System.Drawing.Point(294, 18);
            _cmbRenderer.Name = "cmbRenderer";
            _cmbRenderer.Size = new System.Drawing.Size(108, 22);
            _cmbRenderer.TabIndex = 18;
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DimGray;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(440, 400);
            this.Controls.Add(_GroupBox7);
            this.Controls.Add(_GroupBox6);
            this.Controls.Add(_GroupBox5);
            this.Controls.Add(_GroupBox4);
            this.Controls.Add(_GroupBox3);
            this.Controls.Add(_GroupBox2);
            this.Controls.Add(_GroupBox1);
            this.Controls.Add(_cmdCancel);
            this.Controls.Add(_cmdApply);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "frmSettings";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PrireTra Settings";
            this.TransparencyKey = Color.DimGray;
            this._GroupBox1.ResumeLayout(false);
            this._GroupBox1.PerformLayout();
            this._GroupBox2.ResumeLayout(false);
            this._GroupBox2.PerformLayout();
            this._GroupBox3.ResumeLayout(false);
            this._GroupBox3.PerformLayout();
            this._GroupBox4.ResumeLayout(false);
            this._GroupBox4.PerformLayout();
            this._GroupBox5.ResumeLayout(false);
            this._GroupBox5.PerformLayout();
            this._GroupBox6.ResumeLayout(false);
            this._GroupBox6.PerformLayout();
            this._GroupBox7.ResumeLayout(false);
            this._GroupBox7.PerformLayout();
            this.ResumeLayout(false);
        }

        internal virtual Button cmdApply
        {
            get
            {
                return _cmdApply;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = cmdApply_Click;
                if (_cmdApply != null)
                {
                    _cmdApply.Click -= handler;
                }

                _cmdApply = value;
                if (_cmdApply != null)
                {
                    _cmdApply.Click += handler;
                }
            }
        }

        internal virtual Button cmdCancel
        {
            get
            {
                return _cmdCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = cmdCancel_Click;
                if (_cmdCancel != null)
                {
                    _cmdCancel.Click -= handler;
                }

                _cmdCancel = value;
                if (_cmdCancel != null)
                {
                    _cmdCancel.Click += handler;
                }
            }
        }

        internal virtual GroupBox GroupBox1
        {
            get
            {
                return _GroupBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox1 = value;
            }
        }

        internal virtual RadioButton Opt_Model_Low
        {
            get
            {
                return _Opt_Model_Low;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Opt_Model_Low = value;
            }
        }

        internal virtual RadioButton Opt_Model_High
        {
            get
            {
                return _Opt_Model_High;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Opt_Model_High = value;
            }
        }

        internal virtual GroupBox GroupBox2
        {
            get
            {
                return _GroupBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox2 = value;
            }
        }

        internal virtual RadioButton Opt_Color_16Bit
        {
            get
            {
                return _Opt_Color_16Bit;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Opt_Color_16Bit = value;
            }
        }

        internal virtual RadioButton Opt_Color_32Bit
        {
            get
            {
                return _Opt_Color_32Bit;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Opt_Color_32Bit = value;
            }
        }

        internal virtual GroupBox GroupBox3
        {
            get
            {
                return _GroupBox3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox3 = value;
            }
        }

        internal virtual RadioButton Opt_Texture_Low
        {
            get
            {
                return _Opt_Texture_Low;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Opt_Texture_Low = value;
            }
        }

        internal virtual RadioButton Opt_Texture_High
        {
            get
            {
                return _Opt_Texture_High;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Opt_Texture_High = value;
            }
        }

        internal virtual GroupBox GroupBox4
        {
            get
            {
                return _GroupBox4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox4 = value;
            }
        }

        internal virtual RadioButton Opt_Map_Low
        {
            get
            {
                return _Opt_Map_Low;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Opt_Map_Low = value;
            }
        }

        internal virtual RadioButton Opt_Map_High
        {
            get
            {
                return _Opt_Map_High;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Opt_Map_High = value;
            }
        }

        internal virtual GroupBox GroupBox5
        {
            get
            {
                return _GroupBox5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox5 = value;
            }
        }

        internal virtual RadioButton Opt_Shadow_ON
        {
            get
            {
                return _Opt_Shadow_ON;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Opt_Shadow_ON = value;
            }
        }

        internal virtual RadioButton Opt_Shadow_OFF
        {
            get
            {
                return _Opt_Shadow_OFF;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Opt_Shadow_OFF = value;
            }
        }

        internal virtual GroupBox GroupBox6
        {
            get
            {
                return _GroupBox6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox6 = value;
            }
        }

        internal virtual RadioButton Opt_Preset_AllLow
        {
            get
            {
                return _Opt_Preset_AllLow;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Opt_Preset_AllLow_CheckedChanged;
                EventHandler handler1 = Opt_Preset_AllLow_Click;
                if (_Opt_Preset_AllLow != null)
                {
                    _Opt_Preset_AllLow.CheckedChanged -= handler;
                    _Opt_Preset_AllLow.Click -= handler1;
                }

                _Opt_Preset_AllLow = value;
                if (_Opt_Preset_AllLow != null)
                {
                    _Opt_Preset_AllLow.CheckedChanged += handler;
                    _Opt_Preset_AllLow.Click += handler1;
                }
            }
        }

        internal virtual RadioButton Opt_Preset_AllHigh
        {
            get
            {
                return _Opt_Preset_AllHigh;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Opt_Preset_AllHigh_Click;
                EventHandler handler1 = Opt_Preset_AllHigh_CheckedChanged;
                if (_Opt_Preset_AllHigh != null)
                {
                    _Opt_Preset_AllHigh.Click -= handler;
                    _Opt_Preset_AllHigh.CheckedChanged -= handler1;
                }

                _Opt_Preset_AllHigh = value;
                if (_Opt_Preset_AllHigh != null)
                {
                    _Opt_Preset_AllHigh.Click += handler;
                    _Opt_Preset_AllHigh.CheckedChanged += handler1;
                }
            }
        }

        internal virtual GroupBox GroupBox7
        {
            get
            {
                return _GroupBox7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox7 = value;
            }
        }

        internal virtual ComboBox cmbResolution
        {
            get
            {
                return _cmbResolution;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmbResolution = value;
            }
        }

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual CheckBox chk_Vsync
        {
            get
            {
                return _chk_Vsync;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chk_Vsync = value;
            }
        }

        internal virtual CheckBox chk_SpecialArmor
        {
            get
            {
                return _chk_SpecialArmor;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chk_SpecialArmor = value;
            }
        }

        internal virtual CheckBox chk_Aniso
        {
            get
            {
                return _chk_Aniso;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chk_Aniso = value;
            }
        }

        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual ComboBox cmbRenderer
        {
            get
            {
                return _cmbRenderer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmbRenderer = value;
            }
        }

        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual ComboBox cmbMonitor
        {
            get
            {
                return _cmbMonitor;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmbMonitor = value;
            }
        }

        internal virtual CheckBox chkAA
        {
            get
            {
                return _chkAA;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chkAA = value;
            }
        }

        [global::System.Runtime.InteropServices.DllImport("user32", EntryPoint = "ReleaseCapture", ExactSpelling = true, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        private static extern void ReleaseCapture();

        [global::System.Runtime.InteropServices.DllImport("user32", EntryPoint = "SendMessageA", ExactSpelling = true, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        private static extern void SendMessage(int hWnd, int wMsg, int wParam, int lParam);
        private IniFile clsINI;
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HTCAPTION = 0x2;


        [global::System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "EnumDisplayDevices", CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern bool EnumDisplayDevices(string lpDevice, int iDevNum, ref DISPLAY_DEVICE lpDisplayDevice, int dwFlags);

        public frmSettings()
        {
            this.MouseDown += frmSettings_MouseDown;
            this.Load += frmSettings_Load;
            this.InitializeComponent();
        }

        private void frmSettings_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //  These  two  API  methods  below  allow  this  borderless  window  to  be  dragged
                ReleaseCapture();
                SendMessage(this.Handle.ToInt32(), WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        public struct DISPLAY_DEVICE
        {
            public int cb;
            [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
            public string DeviceName;
            [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceString;
            public int StateFlags;
            [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceID;
            [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceKey;
        }

        private void PopulateMonitors()
        {
            // Clear the dynamic monitor items
            cmbMonitor.Items.Clear();

            // Enumerate display adapters
            int deviceIndex = 0;
            DISPLAY_DEVICE device = new DISPLAY_DEVICE();
            device.cb = Marshal.SizeOf(device);

            // Populate all monitors
            while (EnumDisplayDevices(null, deviceIndex, ref device, 0))
            {
                int monitorIndex = 0;
                DISPLAY_DEVICE monitor = new DISPLAY_DEVICE();
                monitor.cb = Marshal.SizeOf(monitor);

                while (EnumDisplayDevices(device.DeviceName, monitorIndex, ref monitor, 0))
                {
                    if ((monitor.StateFlags & 0x00000001) != 0)
                    {
                        string displayText = $"Monitor {(cmbMonitor.Items.Count + 1)} - {monitor.DeviceString}";
                        cmbMonitor.Items.Add(displayText);
                    }

                    monitorIndex += 1;
                    monitor.cb = Marshal.SizeOf(monitor);
                }

                deviceIndex += 1;
                device.cb = Marshal.SizeOf(device);
            }

            // Select the first monitor by default if available
            if (cmbMonitor.Items.Count > 0)
            {
                cmbMonitor.SelectedIndex = 0;
            }
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            PopulateMonitors();

            int index = 0;
            int defaultResolution = 0;

            var newsourse = new Dictionary<Resolution.ResolutionObject, string>();
            // load supported resolution
            foreach (var supportedresolution in Resolution.SupportedResolutionList)
            {
                string key = supportedresolution.width + "x" + supportedresolution.height;
                newsourse.Add(supportedresolution, key);

                if (Resolution.SelectedResolution.height == supportedresolution.height & Resolution.SelectedResolution.width == supportedresolution.width)
                {
                    defaultResolution = index;
                }
                index = index + 1;
            }

            cmbResolution.DataSource = new System.Windows.Forms.BindingSource(newsourse, null);
            cmbResolution.DisplayMember = "Value";
            cmbResolution.ValueMember = "Key";

            cmbResolution.SelectedIndex = defaultResolution;

            if (!System.IO.File.Exists(Application.StartupPath + @"\setup.ini"))
            {
                Interaction.MsgBox("Setup.ini file is not found. Cannot Continue.", Microsoft.VisualBasic.MsgBoxStyle.Critical, null);
                Close();
                return;
            }

            clsINI = new IniFile(Application.StartupPath + @"\setup.ini");

            {
                byte modelDetail = Conversions.ToByte(clsINI.GetString("A3Options", "TI_Model_On_Off", "1"));
                if (modelDetail == 0)
                {
                    this.Opt_Model_Low.Checked = true;
                }
                else
                {
                    this.Opt_Model_High.Checked = true;
                }
            }
            {
                byte shadows = Conversions.ToByte(clsINI.GetString("A3Options", "Show_Shadow_On_Off", "1"));
                if (shadows == 0)
                {
                    this.Opt_Shadow_OFF.Checked = true;
                }
                else
                {
                    this.Opt_Shadow_ON.Checked = true;
                }
            }
            {
                byte textureDetail = Conversions.ToByte(clsINI.GetString("A3Options", "Detail_Texture_On_Off", "1"));
                if (textureDetail == 0)
                {
                    this.Opt_Texture_Low.Checked = true;
                }
                else
                {
                    this.Opt_Texture_High.Checked = true;
                }
            }
            {
                byte colorDepth = Conversions.ToByte(clsINI.GetString("A3Options", "Color_Depth", "1"));
                if (colorDepth == 0)
                {
                    this.Opt_Color_16Bit.Checked = true;
                }
                else
                {
                    this.Opt_Color_32Bit.Checked = true;
                }
            }
            {
                byte mapFiltering = Conversions.ToByte(clsINI.GetString("A3Options", "Filter", "1"));
                if (mapFiltering == 0)
                {
                    this.Opt_Map_Low.Checked = true;
                }
                else
                {
                    this.Opt_Map_High.Checked = true;
                }
            }
            {
                byte specialArmor = Conversions.ToByte(clsINI.GetString("A3Options", "Dx6_Device", "1"));
                if (specialArmor == 0)
                {
                    this.chk_SpecialArmor.Checked = false;
                }
                else
                {
                    this.chk_SpecialArmor.Checked = true;
                }
            }
            {
                byte vsync = Conversions.ToByte(clsINI.GetString("A3OptionsEx", "Vsync", "0"));
                if (vsync == 0)
                {
                    this.chk_Vsync.Checked = false;
                }
                else
                {
                    this.chk_Vsync.Checked = true;
                }
            }
            {
                byte aniso = Conversions.ToByte(clsINI.GetString("A3OptionsEx", "Aniso", "1"));
                if (aniso == 0)
                {
                    this.chk_Aniso.Checked = false;
                }
                else
                {
                    this.chk_Aniso.Checked = true;
                }
            }
            {
                byte antiAliasing = Conversions.ToByte(clsINI.GetString("A3OptionsEx", "AA", "1"));
                if (antiAliasing == 0)
                {
                    this.chkAA.Checked = false;
                }
                else
                {
                    this.chkAA.Checked = true;
                }
            }
            {
                int monitor = Conversions.ToInteger(clsINI.GetString("A3OptionsEx", "Monitor", "0"));
                if (monitor >= 0 && monitor < cmbMonitor.Items.Count)
                {
                    this.cmbMonitor.SelectedIndex = monitor;
                }
            }
            {
                int renderer = Conversions.ToInteger(clsINI.GetString("A3OptionsEx", "Renderer", "0"));
                if (renderer >= 0 && renderer < cmbRenderer.Items.Count)
                {
                    this.cmbRenderer.SelectedIndex = renderer;
                }
            }
        }

        private void cmdApply_Click(object sender, EventArgs e)
        {
            byte Temp;
            // Special Models
            if (this.chk_SpecialArmor.Checked == true)
            {
                Temp = 1;
            }
            else
            {
                Temp = 0;
            }
            clsINI.WriteString("A3Options", "Dx6_Device", Conversions.ToString(Temp));

            // 3D Model Detail Level
            if (this.Opt_Model_Low.Checked == true)
            {
                Temp = 0;
            }
            else
            {
                Temp = 1;
            }
            clsINI.WriteString("A3Options", "TI_Model_On_Off", Conversions.ToString(Temp));

            // Map Texture Filtering
            if (this.Opt_Map_Low.Checked == true)
            {
                Temp = 0;
            }
            else
            {
                Temp = 1;
            }
            clsINI.WriteString("A3Options", "Filter", Conversions.ToString(Temp));

            // Color Depth
            if (this.Opt_Color_16Bit.Checked == true)
            {
                Temp = 0;
            }
            else
            {
                Temp = 1;
            }
            clsINI.WriteString("A3Options", "Color_Depth", Conversions.ToString(Temp));

            // Texture Detail
            if (this.Opt_Texture_Low.Checked == true)
            {
                Temp = 0;
            }
            else
            {
                Temp = 1;
            }
            clsINI.WriteString("A3Options", "Detail_Texture_On_Off", Conversions.ToString(Temp));

            // Shadow Detail
            if (this.Opt_Shadow_OFF.Checked == true)
            {
                Temp = 0;
            }
            else
            {
                Temp = 1;
            }
            clsINI.WriteString("A3Options", "Show_Shadow_On_Off", Conversions.ToString(Temp));

            // VSync Setting
            if (this.chk_Vsync.Checked == true)
            {
                Temp = 1;
            }
            else
            {
                Temp = 0;
            }
            clsINI.WriteString("A3OptionsEx", "Vsync", Conversions.ToString(Temp));

            // resolution
            KeyValuePair<Resolution.ResolutionObject, string> selectedResolution = (KeyValuePair<Resolution.ResolutionObject, string>)cmbResolution.SelectedItem;
            var resolutionObject = selectedResolution.Key;
            Resolution.SelectedResolution.height = resolutionObject.height;
            Resolution.SelectedResolution.width = resolutionObject.width;
            clsINI.WriteString("A3OptionsEx", "ScreenRes", Conversions.ToString(resolutionObject.GetSaveValue()));

            // Anisotropic filtering
            if (this.chk_Aniso.Checked == true)
            {
                Temp = 1;
            }
            else
            {
                Temp = 0;
            }
            clsINI.WriteString("A3OptionsEx", "Aniso", Conversions.ToString(Temp));

            // AA
            if (this.chkAA.Checked == true)
            {
                Temp = 1;
            }
            else
            {
                Temp = 0;
            }
            clsINI.WriteString("A3OptionsEx", "AA", Conversions.ToString(Temp));

            // Monitor
            clsINI.WriteString("A3OptionsEx", "Monitor", Conversions.ToString(cmbMonitor.SelectedIndex));

            // Renderer
            clsINI.WriteString("A3OptionsEx", "Renderer", Conversions.ToString(cmbRenderer.SelectedIndex));

            // Close the form
            this.Close();
        }

        private void Opt_Preset_AllHigh_Click(object sender, EventArgs e)
        {
            this.Opt_Model_High.Checked = true;
            this.Opt_Map_High.Checked = true;
            this.Opt_Color_32Bit.Checked = true;
            this.Opt_Shadow_ON.Checked = true;
            this.Opt_Texture_High.Checked = true;
            this.chk_SpecialArmor.Checked = false;
            this.chk_Aniso.Checked = true;
            this.chkAA.Checked = true;
        }

        private void Opt_Preset_AllLow_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Opt_Preset_AllLow_Click(object sender, EventArgs e)
        {
            this.Opt_Model_Low.Checked = true;
            this.Opt_Map_Low.Checked = true;
            this.Opt_Color_16Bit.Checked = true;
            this.Opt_Shadow_OFF.Checked = true;
            this.Opt_Texture_Low.Checked = true;
            this.chk_SpecialArmor.Checked = true;
            this.chk_Aniso.Checked = false;
            this.chkAA.Checked = false;
        }

        private void Opt_Preset_AllHigh_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
