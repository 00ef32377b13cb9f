using System;
using System.Windows.Forms;

namespace OptimUtilsV4
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox_Tool = new System.Windows.Forms.GroupBox();
            this.groupBox_Informacion = new System.Windows.Forms.GroupBox();
            this.textBox_bit6 = new System.Windows.Forms.TextBox();
            this.textBox_bit0 = new System.Windows.Forms.TextBox();
            this.textBox_bit4 = new System.Windows.Forms.TextBox();
            this.textBox_bit5 = new System.Windows.Forms.TextBox();
            this.textBox_bit7 = new System.Windows.Forms.TextBox();
            this.textBox_bit3 = new System.Windows.Forms.TextBox();
            this.textBox_bit2 = new System.Windows.Forms.TextBox();
            this.textBox_bit1 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timer_UpdateForm = new System.Windows.Forms.Timer(this.components);
            this.panel_Text = new System.Windows.Forms.Panel();
            this.label_Time = new System.Windows.Forms.Label();
            this.label_Status = new System.Windows.Forms.Label();
            this.textBox_General = new System.Windows.Forms.TextBox();
            this.label_Ob = new System.Windows.Forms.Label();
            this.label_NKPR = new System.Windows.Forms.Label();
            this.label_SN = new System.Windows.Forms.Label();
            this.label_Gas = new System.Windows.Forms.Label();
            this.button_Yes = new System.Windows.Forms.Button();
            this.button_No = new System.Windows.Forms.Button();
            this.timer_ToOptim = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.Btn_Zero = new System.Windows.Forms.Button();
            this.Btn_Calibr = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.Ob = new System.Windows.Forms.MaskedTextBox();
            this.NKPR = new System.Windows.Forms.MaskedTextBox();
            this.label_ObUnit = new System.Windows.Forms.Label();
            this.label_NKPRUnit = new System.Windows.Forms.Label();
            this.Btn_Change = new System.Windows.Forms.Button();
            this.Btn_4ma = new System.Windows.Forms.Button();
            this.Btn_20ma = new System.Windows.Forms.Button();
            this.Btn_Plus = new System.Windows.Forms.Button();
            this.Btn_Minus = new System.Windows.Forms.Button();
            this.Btn_Save = new System.Windows.Forms.Button();
            this.groupBox_Tool.SuspendLayout();
            this.groupBox_Informacion.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_Text.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Tool
            // 
            this.groupBox_Tool.Controls.Add(this.tabControl1);
            this.groupBox_Tool.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox_Tool.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Tool.Name = "groupBox_Tool";
            this.groupBox_Tool.Size = new System.Drawing.Size(271, 442);
            this.groupBox_Tool.TabIndex = 0;
            this.groupBox_Tool.TabStop = false;
            this.groupBox_Tool.Text = "Управление";
            // 
            // groupBox_Informacion
            // 
            this.groupBox_Informacion.Controls.Add(this.panel_Text);
            this.groupBox_Informacion.Controls.Add(this.panel1);
            this.groupBox_Informacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Informacion.Location = new System.Drawing.Point(271, 0);
            this.groupBox_Informacion.Name = "groupBox_Informacion";
            this.groupBox_Informacion.Size = new System.Drawing.Size(435, 442);
            this.groupBox_Informacion.TabIndex = 1;
            this.groupBox_Informacion.TabStop = false;
            this.groupBox_Informacion.Text = "Информация о преобразователе";
            // 
            // textBox_bit6
            // 
            this.textBox_bit6.Location = new System.Drawing.Point(215, 79);
            this.textBox_bit6.Multiline = true;
            this.textBox_bit6.Name = "textBox_bit6";
            this.textBox_bit6.ReadOnly = true;
            this.textBox_bit6.Size = new System.Drawing.Size(100, 70);
            this.textBox_bit6.TabIndex = 6;
            this.textBox_bit6.Text = "Превышение границ температурного диапазона";
            // 
            // textBox_bit0
            // 
            this.textBox_bit0.Location = new System.Drawing.Point(3, 3);
            this.textBox_bit0.Multiline = true;
            this.textBox_bit0.Name = "textBox_bit0";
            this.textBox_bit0.ReadOnly = true;
            this.textBox_bit0.Size = new System.Drawing.Size(100, 70);
            this.textBox_bit0.TabIndex = 0;
            this.textBox_bit0.Text = "Режим самодиагностики";
            // 
            // textBox_bit4
            // 
            this.textBox_bit4.Location = new System.Drawing.Point(3, 79);
            this.textBox_bit4.Multiline = true;
            this.textBox_bit4.Name = "textBox_bit4";
            this.textBox_bit4.ReadOnly = true;
            this.textBox_bit4.Size = new System.Drawing.Size(100, 70);
            this.textBox_bit4.TabIndex = 4;
            this.textBox_bit4.Text = "Динамический температурный режим";
            // 
            // textBox_bit5
            // 
            this.textBox_bit5.Location = new System.Drawing.Point(109, 79);
            this.textBox_bit5.Multiline = true;
            this.textBox_bit5.Name = "textBox_bit5";
            this.textBox_bit5.ReadOnly = true;
            this.textBox_bit5.Size = new System.Drawing.Size(100, 70);
            this.textBox_bit5.TabIndex = 5;
            this.textBox_bit5.Text = "Резкий перепад температур";
            // 
            // textBox_bit7
            // 
            this.textBox_bit7.Location = new System.Drawing.Point(321, 79);
            this.textBox_bit7.Multiline = true;
            this.textBox_bit7.Name = "textBox_bit7";
            this.textBox_bit7.ReadOnly = true;
            this.textBox_bit7.Size = new System.Drawing.Size(100, 70);
            this.textBox_bit7.TabIndex = 7;
            this.textBox_bit7.Text = "Сбой програмного обеспечения";
            // 
            // textBox_bit3
            // 
            this.textBox_bit3.Location = new System.Drawing.Point(321, 3);
            this.textBox_bit3.Multiline = true;
            this.textBox_bit3.Name = "textBox_bit3";
            this.textBox_bit3.ReadOnly = true;
            this.textBox_bit3.Size = new System.Drawing.Size(100, 70);
            this.textBox_bit3.TabIndex = 3;
            this.textBox_bit3.Text = "Нестатический температурный режим";
            // 
            // textBox_bit2
            // 
            this.textBox_bit2.Location = new System.Drawing.Point(215, 3);
            this.textBox_bit2.Multiline = true;
            this.textBox_bit2.Name = "textBox_bit2";
            this.textBox_bit2.ReadOnly = true;
            this.textBox_bit2.Size = new System.Drawing.Size(100, 70);
            this.textBox_bit2.TabIndex = 2;
            this.textBox_bit2.Text = "Проверка уровней сигналов";
            // 
            // textBox_bit1
            // 
            this.textBox_bit1.Location = new System.Drawing.Point(109, 3);
            this.textBox_bit1.Multiline = true;
            this.textBox_bit1.Name = "textBox_bit1";
            this.textBox_bit1.ReadOnly = true;
            this.textBox_bit1.Size = new System.Drawing.Size(100, 70);
            this.textBox_bit1.TabIndex = 1;
            this.textBox_bit1.Text = "Резкое изменение сигналов";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.textBox_bit0);
            this.panel1.Controls.Add(this.textBox_bit7);
            this.panel1.Controls.Add(this.textBox_bit4);
            this.panel1.Controls.Add(this.textBox_bit6);
            this.panel1.Controls.Add(this.textBox_bit1);
            this.panel1.Controls.Add(this.textBox_bit5);
            this.panel1.Controls.Add(this.textBox_bit2);
            this.panel1.Controls.Add(this.textBox_bit3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(429, 158);
            this.panel1.TabIndex = 8;
            // 
            // timer_UpdateForm
            // 
            this.timer_UpdateForm.Enabled = true;
            this.timer_UpdateForm.Interval = 333;
            this.timer_UpdateForm.Tick += new System.EventHandler(this.timer_UpdateForm_Tick);
            // 
            // panel_Text
            // 
            this.panel_Text.BackColor = System.Drawing.Color.Black;
            this.panel_Text.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_Text.Controls.Add(this.button_No);
            this.panel_Text.Controls.Add(this.button_Yes);
            this.panel_Text.Controls.Add(this.label_Gas);
            this.panel_Text.Controls.Add(this.label_SN);
            this.panel_Text.Controls.Add(this.label_NKPR);
            this.panel_Text.Controls.Add(this.label_Ob);
            this.panel_Text.Controls.Add(this.textBox_General);
            this.panel_Text.Controls.Add(this.label_Status);
            this.panel_Text.Controls.Add(this.label_Time);
            this.panel_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Text.ForeColor = System.Drawing.Color.Black;
            this.panel_Text.Location = new System.Drawing.Point(3, 174);
            this.panel_Text.Name = "panel_Text";
            this.panel_Text.Size = new System.Drawing.Size(429, 265);
            this.panel_Text.TabIndex = 9;
            // 
            // label_Time
            // 
            this.label_Time.AutoSize = true;
            this.label_Time.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Time.ForeColor = System.Drawing.Color.Lime;
            this.label_Time.Location = new System.Drawing.Point(3, 1);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(90, 22);
            this.label_Time.TabIndex = 0;
            this.label_Time.Text = "--:--:--";
            // 
            // label_Status
            // 
            this.label_Status.AutoSize = true;
            this.label_Status.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Status.ForeColor = System.Drawing.Color.Lime;
            this.label_Status.Location = new System.Drawing.Point(105, 1);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(250, 22);
            this.label_Status.TabIndex = 1;
            this.label_Status.Text = "Преобразователь отключен";
            // 
            // textBox_General
            // 
            this.textBox_General.BackColor = System.Drawing.Color.Navy;
            this.textBox_General.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_General.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBox_General.ForeColor = System.Drawing.Color.Lime;
            this.textBox_General.Location = new System.Drawing.Point(7, 26);
            this.textBox_General.Multiline = true;
            this.textBox_General.Name = "textBox_General";
            this.textBox_General.ReadOnly = true;
            this.textBox_General.Size = new System.Drawing.Size(411, 228);
            this.textBox_General.TabIndex = 2;
            // 
            // label_Ob
            // 
            this.label_Ob.AutoSize = true;
            this.label_Ob.Font = new System.Drawing.Font("Consolas", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_Ob.ForeColor = System.Drawing.Color.Lime;
            this.label_Ob.Location = new System.Drawing.Point(64, 101);
            this.label_Ob.Name = "label_Ob";
            this.label_Ob.Size = new System.Drawing.Size(285, 28);
            this.label_Ob.TabIndex = 3;
            this.label_Ob.Text = "Объёмная концентрация";
            // 
            // label_NKPR
            // 
            this.label_NKPR.AutoSize = true;
            this.label_NKPR.Font = new System.Drawing.Font("Consolas", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_NKPR.ForeColor = System.Drawing.Color.Lime;
            this.label_NKPR.Location = new System.Drawing.Point(64, 145);
            this.label_NKPR.Name = "label_NKPR";
            this.label_NKPR.Size = new System.Drawing.Size(233, 28);
            this.label_NKPR.TabIndex = 4;
            this.label_NKPR.Text = "Концентрация НКПР";
            // 
            // label_SN
            // 
            this.label_SN.AutoSize = true;
            this.label_SN.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SN.ForeColor = System.Drawing.Color.Lime;
            this.label_SN.Location = new System.Drawing.Point(13, 37);
            this.label_SN.Name = "label_SN";
            this.label_SN.Size = new System.Drawing.Size(30, 22);
            this.label_SN.TabIndex = 5;
            this.label_SN.Text = "SN";
            // 
            // label_Gas
            // 
            this.label_Gas.AutoSize = true;
            this.label_Gas.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Gas.ForeColor = System.Drawing.Color.Lime;
            this.label_Gas.Location = new System.Drawing.Point(13, 59);
            this.label_Gas.Name = "label_Gas";
            this.label_Gas.Size = new System.Drawing.Size(60, 22);
            this.label_Gas.TabIndex = 6;
            this.label_Gas.Text = "Метан";
            // 
            // button_Yes
            // 
            this.button_Yes.BackColor = System.Drawing.SystemColors.Control;
            this.button_Yes.Location = new System.Drawing.Point(222, 222);
            this.button_Yes.Name = "button_Yes";
            this.button_Yes.Size = new System.Drawing.Size(75, 23);
            this.button_Yes.TabIndex = 7;
            this.button_Yes.Text = "ДА";
            this.button_Yes.UseVisualStyleBackColor = true;
            this.button_Yes.Click += new System.EventHandler(this.button_Yes_Click);
            // 
            // button_No
            // 
            this.button_No.BackColor = System.Drawing.SystemColors.Control;
            this.button_No.Location = new System.Drawing.Point(109, 222);
            this.button_No.Name = "button_No";
            this.button_No.Size = new System.Drawing.Size(75, 23);
            this.button_No.TabIndex = 8;
            this.button_No.Text = "НЕТ";
            this.button_No.UseVisualStyleBackColor = true;
            this.button_No.Click += new System.EventHandler(this.button_No_Click);
            // 
            // timer_ToOptim
            // 
            this.timer_ToOptim.Interval = 2000;
            this.timer_ToOptim.Tick += new System.EventHandler(this.timer_ToOptim_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 16);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(265, 423);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.Btn_Change);
            this.tabPage1.Controls.Add(this.label_NKPRUnit);
            this.tabPage1.Controls.Add(this.label_ObUnit);
            this.tabPage1.Controls.Add(this.NKPR);
            this.tabPage1.Controls.Add(this.Ob);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.Btn_Calibr);
            this.tabPage1.Controls.Add(this.Btn_Zero);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(257, 397);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Сенсор";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.Btn_Save);
            this.tabPage2.Controls.Add(this.Btn_Minus);
            this.tabPage2.Controls.Add(this.Btn_Plus);
            this.tabPage2.Controls.Add(this.Btn_20ma);
            this.tabPage2.Controls.Add(this.Btn_4ma);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(257, 397);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Токовая петля";
            // 
            // Btn_Zero
            // 
            this.Btn_Zero.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Zero.Font = new System.Drawing.Font("Consolas", 15.25F);
            this.Btn_Zero.Location = new System.Drawing.Point(4, 6);
            this.Btn_Zero.Name = "Btn_Zero";
            this.Btn_Zero.Size = new System.Drawing.Size(247, 79);
            this.Btn_Zero.TabIndex = 4;
            this.Btn_Zero.Text = "Установить ноль";
            this.Btn_Zero.UseVisualStyleBackColor = true;
            this.Btn_Zero.Click += new System.EventHandler(this.Btn_Zero_Click);
            // 
            // Btn_Calibr
            // 
            this.Btn_Calibr.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Calibr.Font = new System.Drawing.Font("Consolas", 15.25F);
            this.Btn_Calibr.Location = new System.Drawing.Point(4, 91);
            this.Btn_Calibr.Name = "Btn_Calibr";
            this.Btn_Calibr.Size = new System.Drawing.Size(247, 79);
            this.Btn_Calibr.TabIndex = 5;
            this.Btn_Calibr.Text = "Калибровать";
            this.Btn_Calibr.UseVisualStyleBackColor = true;
            this.Btn_Calibr.Click += new System.EventHandler(this.Btn_Calibr_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Consolas", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(21, 186);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(214, 24);
            this.label1.TabIndex = 14;
            this.label1.Text = "Концентрация ПГС:";
            // 
            // Ob
            // 
            this.Ob.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludePrompt;
            this.Ob.Font = new System.Drawing.Font("Consolas", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Ob.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.Ob.Location = new System.Drawing.Point(6, 213);
            this.Ob.Mask = "0.00";
            this.Ob.Name = "Ob";
            this.Ob.PromptChar = '0';
            this.Ob.Size = new System.Drawing.Size(103, 41);
            this.Ob.TabIndex = 15;
            this.Ob.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.Ob.TextChanged += new System.EventHandler(this.Ob_TextChanged);
            // 
            // NKPR
            // 
            this.NKPR.Font = new System.Drawing.Font("Consolas", 22.25F);
            this.NKPR.Location = new System.Drawing.Point(128, 213);
            this.NKPR.Mask = "000.00";
            this.NKPR.Name = "NKPR";
            this.NKPR.PromptChar = '0';
            this.NKPR.Size = new System.Drawing.Size(123, 42);
            this.NKPR.TabIndex = 16;
            this.NKPR.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.NKPR.TextChanged += new System.EventHandler(this.NKPR_TextChanged);
            // 
            // label_ObUnit
            // 
            this.label_ObUnit.AutoSize = true;
            this.label_ObUnit.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_ObUnit.Location = new System.Drawing.Point(19, 257);
            this.label_ObUnit.Name = "label_ObUnit";
            this.label_ObUnit.Size = new System.Drawing.Size(60, 32);
            this.label_ObUnit.TabIndex = 17;
            this.label_ObUnit.Text = "%Об";
            // 
            // label_NKPRUnit
            // 
            this.label_NKPRUnit.AutoSize = true;
            this.label_NKPRUnit.Font = new System.Drawing.Font("Consolas", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_NKPRUnit.Location = new System.Drawing.Point(145, 258);
            this.label_NKPRUnit.Name = "label_NKPRUnit";
            this.label_NKPRUnit.Size = new System.Drawing.Size(90, 32);
            this.label_NKPRUnit.TabIndex = 18;
            this.label_NKPRUnit.Text = "%НКПР";
            // 
            // Btn_Change
            // 
            this.Btn_Change.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Change.Font = new System.Drawing.Font("Consolas", 15.25F);
            this.Btn_Change.Location = new System.Drawing.Point(3, 319);
            this.Btn_Change.Name = "Btn_Change";
            this.Btn_Change.Size = new System.Drawing.Size(247, 72);
            this.Btn_Change.TabIndex = 20;
            this.Btn_Change.Text = "Изменить газ метан/пропан";
            this.Btn_Change.UseVisualStyleBackColor = true;
            this.Btn_Change.Click += new System.EventHandler(this.Btn_Change_Click);
            // 
            // Btn_4ma
            // 
            this.Btn_4ma.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_4ma.Font = new System.Drawing.Font("Consolas", 15.25F);
            this.Btn_4ma.Location = new System.Drawing.Point(4, 6);
            this.Btn_4ma.Name = "Btn_4ma";
            this.Btn_4ma.Size = new System.Drawing.Size(247, 66);
            this.Btn_4ma.TabIndex = 5;
            this.Btn_4ma.Text = "Установить 4мА";
            this.Btn_4ma.UseVisualStyleBackColor = true;
            this.Btn_4ma.Click += new System.EventHandler(this.Btn_4ma_Click);
            // 
            // Btn_20ma
            // 
            this.Btn_20ma.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_20ma.Font = new System.Drawing.Font("Consolas", 15.25F);
            this.Btn_20ma.Location = new System.Drawing.Point(5, 78);
            this.Btn_20ma.Name = "Btn_20ma";
            this.Btn_20ma.Size = new System.Drawing.Size(247, 61);
            this.Btn_20ma.TabIndex = 6;
            this.Btn_20ma.Text = "Установить 20mA";
            this.Btn_20ma.UseVisualStyleBackColor = true;
            this.Btn_20ma.Click += new System.EventHandler(this.Btn_20ma_Click);
            // 
            // Btn_Plus
            // 
            this.Btn_Plus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Plus.Font = new System.Drawing.Font("Consolas", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Btn_Plus.Location = new System.Drawing.Point(6, 175);
            this.Btn_Plus.Name = "Btn_Plus";
            this.Btn_Plus.Size = new System.Drawing.Size(105, 70);
            this.Btn_Plus.TabIndex = 8;
            this.Btn_Plus.Text = "+";
            this.Btn_Plus.UseVisualStyleBackColor = true;
            this.Btn_Plus.Click += new System.EventHandler(this.Btn_Plus_Click);
            // 
            // Btn_Minus
            // 
            this.Btn_Minus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Minus.Font = new System.Drawing.Font("Consolas", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Btn_Minus.Location = new System.Drawing.Point(146, 175);
            this.Btn_Minus.Name = "Btn_Minus";
            this.Btn_Minus.Size = new System.Drawing.Size(105, 70);
            this.Btn_Minus.TabIndex = 9;
            this.Btn_Minus.Text = "-";
            this.Btn_Minus.UseVisualStyleBackColor = true;
            this.Btn_Minus.Click += new System.EventHandler(this.Btn_Minus_Click);
            // 
            // Btn_Save
            // 
            this.Btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Save.Font = new System.Drawing.Font("Consolas", 15.25F);
            this.Btn_Save.Location = new System.Drawing.Point(4, 282);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(247, 110);
            this.Btn_Save.TabIndex = 10;
            this.Btn_Save.Text = "Записать результат калибровки в преобразователь";
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 442);
            this.Controls.Add(this.groupBox_Informacion);
            this.Controls.Add(this.groupBox_Tool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.RightToLeftLayout = true;
            this.Text = "OptimUtils_v3";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox_Tool.ResumeLayout(false);
            this.groupBox_Informacion.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_Text.ResumeLayout(false);
            this.panel_Text.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Tool;
        private System.Windows.Forms.GroupBox groupBox_Informacion;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.TextBox textBox_bit0;
        public System.Windows.Forms.TextBox textBox_bit7;
        public System.Windows.Forms.TextBox textBox_bit4;
        public System.Windows.Forms.TextBox textBox_bit6;
        public System.Windows.Forms.TextBox textBox_bit1;
        public System.Windows.Forms.TextBox textBox_bit5;
        public System.Windows.Forms.TextBox textBox_bit2;
        public System.Windows.Forms.TextBox textBox_bit3;
        private System.Windows.Forms.Timer timer_UpdateForm;
        private System.Windows.Forms.Panel panel_Text;
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.Label label_Status;
        private System.Windows.Forms.TextBox textBox_General;
        private System.Windows.Forms.Label label_Gas;
        private System.Windows.Forms.Label label_SN;
        private System.Windows.Forms.Label label_NKPR;
        private System.Windows.Forms.Label label_Ob;
        private System.Windows.Forms.Button button_No;
        private System.Windows.Forms.Button button_Yes;
        private System.Windows.Forms.Timer timer_ToOptim;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.Button Btn_Change;
        private System.Windows.Forms.Label label_NKPRUnit;
        private System.Windows.Forms.Label label_ObUnit;
        private System.Windows.Forms.MaskedTextBox NKPR;
        public System.Windows.Forms.MaskedTextBox Ob;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Btn_Calibr;
        private System.Windows.Forms.Button Btn_Zero;
        private System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.Button Btn_Save;
        public System.Windows.Forms.Button Btn_Minus;
        public System.Windows.Forms.Button Btn_Plus;
        public System.Windows.Forms.Button Btn_20ma;
        public System.Windows.Forms.Button Btn_4ma;

    }
}
