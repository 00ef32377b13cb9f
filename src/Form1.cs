/*
 * Drives a Windows Forms front end for a serial-connected converter by repainting controls every
 * 333 ms from the static Optim.State value. Device work runs on background threads started here
 * (Optim.Find, Data, Zero, Calibr, Change, Four, Twenty), and the form and those methods share
 * Optim.State and other Optim fields. A user action stops polling, waits for State to leave 3,
 * sets State 5 and shows a yes/no prompt; button_Yes_Click then starts the matching thread. The
 * current-loop +, - and save buttons write to Optim.Port directly on the UI thread.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Drawing;

namespace OptimUtilsV4
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Only builds the designer layout; timer_UpdateForm is enabled in the designer, so polling
        /// begins once the message loop runs, with no setup needed here or in Form1_Load.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired in the designer but empty; startup work comes from the first timer tick seeing
        /// State 0.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs on the UI thread every 333 ms (designer interval) and is the only place that maps
        /// Optim.State to the screen. States with no case below, such as 5, leave every control as
        /// the last handler set it.
        /// </summary>
        private void timer_UpdateForm_Tick(object sender, EventArgs e)
        {
            label_Time.Text = DateTime.Now.ToString("HH:mm:ss");

            // While State is 1 all eight status boxes are painted black, hiding flags from an
            // earlier connection; in every other state the boxes mirror Optim.SensorStatus.
            if (Optim.State == 1)
            {
                textBox_bit0.BackColor = Color.Black;
                textBox_bit1.BackColor = Color.Black;
                textBox_bit2.BackColor = Color.Black;
                textBox_bit3.BackColor = Color.Black;
                textBox_bit4.BackColor = Color.Black;
                textBox_bit5.BackColor = Color.Black;
                textBox_bit6.BackColor = Color.Black;
                textBox_bit7.BackColor = Color.Black;
            }
            else
            {
                // Flag i of SensorStatus drives textBox_bit i: true enables it on red, false
                // disables it on the system control colour. Indices 0 to 7 are read, so
                // SensorStatus needs at least eight entries whenever State is not 1.
                if (Optim.SensorStatus[0])
                {
                    textBox_bit0.Enabled = true;
                    textBox_bit0.BackColor = Color.Red;
                }
                else
                {
                    textBox_bit0.Enabled = false;
                    textBox_bit0.BackColor = SystemColors.Control;
                }
                if (Optim.SensorStatus[1])
                {
                    textBox_bit1.Enabled = true;
                    textBox_bit1.BackColor = Color.Red;
                }
                else
                {
                    textBox_bit1.Enabled = false;
                    textBox_bit1.BackColor = SystemColors.Control;
                }
                if (Optim.SensorStatus[2])
                {
                    textBox_bit2.Enabled = true;
                    textBox_bit2.BackColor = Color.Red;
                }
                else
                {
                    textBox_bit2.Enabled = false;
                    textBox_bit2.BackColor = SystemColors.Control;
                }
                if (Optim.SensorStatus[3])
                {
                    textBox_bit3.Enabled = true;
                    textBox_bit3.BackColor = Color.Red;
                }
                else
                {
                    textBox_bit3.Enabled = false;
                    textBox_bit3.BackColor = SystemColors.Control;
                }
                if (Optim.SensorStatus[4])
                {
                    textBox_bit4.Enabled = true;
                    textBox_bit4.BackColor = Color.Red;
                }
                else
                {
                    textBox_bit4.Enabled = false;
                    textBox_bit4.BackColor = SystemColors.Control;
                }
                if (Optim.SensorStatus[5])
                {
                    textBox_bit5.Enabled = true;
                    textBox_bit5.BackColor = Color.Red;
                }
                else
                {
                    textBox_bit5.Enabled = false;
                    textBox_bit5.BackColor = SystemColors.Control;
                }
                if (Optim.SensorStatus[6])
                {
                    textBox_bit6.Enabled = true;
                    textBox_bit6.BackColor = Color.Red;
                }
                else
                {
                    textBox_bit6.Enabled = false;
                    textBox_bit6.BackColor = SystemColors.Control;
                }
                if (Optim.SensorStatus[7])
                {
                    textBox_bit7.Enabled = true;
                    textBox_bit7.BackColor = Color.Red;
                }
                else
                {
                    textBox_bit7.Enabled = false;
                    textBox_bit7.BackColor = SystemColors.Control;
                }
            }

            

            // Each case renders one state; cases 7, 9, 11, 13 and 15 also consume the converter's
            // reply from Optim.Port, so results are read here on the UI thread rather than in the
            // worker threads.
            switch (Optim.State)
            {
                case 0: //Программа запущена , ожидание команды на запуск поиска преобразователей
                    {
                        #region

                        // Every command button is disabled and polling stopped, so no user command
                        // reaches the port until State moves on; the error paths of the +, - and
                        // save handlers come back here by setting State 0.
                        Btn_20ma.Enabled = false;
                        Btn_4ma.Enabled = false;
                        Btn_Calibr.Enabled = false;
                        Btn_Change.Enabled = false;
                        Btn_Minus.Enabled = false;
                        Btn_Plus.Enabled = false;
                        Btn_Save.Enabled = false;
                        Btn_Zero.Enabled = false;
                        timer_ToOptim.Enabled = false;

                        label_Status.ForeColor = Color.Red;
                        label_Status.Text = "Преобразователь отключен";
                        textBox_General.Enabled = false;
                        label_Gas.Text = "";
                        label_SN.Text = "";
                        label_NKPR.Text = "";
                        label_Ob.Text = "";

                        button_Yes.Visible = false;
                        button_No.Visible = false;

                        // Starts Optim.Find on a background thread, which does not keep the
                        // process alive after the form closes; this case runs on every tick for as
                        // long as State stays 0.
                        Thread FindThread = new Thread(Optim.Find);
                        FindThread.IsBackground = true;
                        FindThread.Start();

                        #endregion
                    }break;

                case 1: //идет поиск преобразователей
                    {
                        #region

                        label_Status.Text = "Поиск преобразователя ОПТИМ-01";
                        // Flipping the colour on every tick makes the status text blink with a 333
                        // ms period while searching.
                        if (label_Status.ForeColor == Color.Red) label_Status.ForeColor = Color.Lime; else label_Status.ForeColor = Color.Red;

                        textBox_General.Enabled = true;
                        textBox_General.Text = "Программа в автоматическом режиме осуществляет поиск преобразователя. Подключите преобразователь. Если преобразователь не обнаруживается - установите драйвер коммуникатора и проверьте правильность схемы подключения.";
                        
                        #endregion
                    }break;

                case 2: //преобразователь подключен и был определен в качестве ОПТИМ-01
                    {
                        #region

                        label_Status.ForeColor = Color.Lime;
                        label_Status.Text = "Преобразователь подключен";
                        textBox_General.Enabled = false;
                        textBox_General.Text = "";
                        // Zero, calibration, gas change and both current-loop entries become
                        // available, while +, - and save stay disabled; only cases 13 and 15
                        // enable those three, after a 4 mA or 20 mA mode has been accepted.
                        Btn_20ma.Enabled = true;
                        Btn_4ma.Enabled = true;
                        Btn_Calibr.Enabled = true;
                        Btn_Change.Enabled = true;
                        Btn_Minus.Enabled = false;
                        Btn_Plus.Enabled = false;
                        Btn_Save.Enabled = false;
                        Btn_Zero.Enabled = true;
                        // NKPR 440 is shown as methane and 170 as propane; any other value is
                        // printed raw. These exact label strings are compared in the converters,
                        // Btn_Change_Click and button_Yes_Click, so editing them here breaks those
                        // checks.
                        if (Optim.NKPR == 440) label_Gas.Text = "Газ: метан";
                        else if (Optim.NKPR == 170) label_Gas.Text = "Газ: пропан";
                        else label_Gas.Text = "Газ не распознан.  НКПР = " + Optim.NKPR;
                        label_SN.Text = "Серийный номер сенсора:" + Optim.Serial;

                        // Arms the 2 s poll timer; timer_ToOptim_Tick disables itself, so polling
                        // continues only because case 4 re-enables it after each reading.
                        timer_ToOptim.Enabled = true;
 
                        #endregion
                    }break;

                case 3: //запрос данных у преобразователя
                    {
                        #region

                        label_Status.Text = "Запрос данных";
                       
                        #endregion
                    }break;

                case 4: //прочитаны данные об концентрации
                    {
                        #region

                        label_Status.Text = "Данные обновлены";
                        // Stat "HOT" and "NOS" replace the readings with text messages; any other
                        // value shows the numbers.
                        if (Optim.Stat == "HOT")
                        {
                            label_Ob.Text = "Преобразователь";
                            label_NKPR.Text = "прогревается";
                        }
                        else if (Optim.Stat == "NOS")
                        {
                            label_Ob.Text = "Сенсор";
                            label_NKPR.Text = "не отвечает";
                        }
                        else
                        {
                            // Conc is treated as hundredths of a percent: Conc 220 shows 2.20 %ОБ.
                            // The second label scales by NKPR: 220 × 100 / 440 = 50.00 %НКПР for
                            // methane, while with NKPR 170 the same Conc gives 129.41.
                            label_Ob.Text = ((double)Optim.Conc / 100).ToString("F2") + " %ОБ";
                            label_NKPR.Text = ((float)(Optim.Conc * 100) / Optim.NKPR).ToString("F2") + " %НКПР";
                        }
                        if (Optim.NKPR == 440) label_Gas.Text = "Газ: метан";
                        else if (Optim.NKPR == 170) label_Gas.Text = "Газ: пропан";
                        else label_Gas.Text = "Газ не распознан.  НКПР = " + Optim.NKPR;

                        // Re-arms the one-shot poll timer, so the next request starts 2 s after
                        // this reading was shown.
                        timer_ToOptim.Enabled = true;
 
                        #endregion
                    }break;

                case 6: //установка нуля преобразователя
                    {
                        #region

                        label_Status.Text = "Установка нуля";
                        label_Ob.Text = "Выполняется";
                        label_NKPR.Text = "установка нуля"; 
                        #endregion
                    }break;

                case 7: //получен ответ после установки нуля
                    {
                        #region

                        label_Status.Text = "Принят ответ";
                        // The label text set in case 6 acts as a read-once guard: once the reply
                        // is read the label changes, so later ticks that still see State 7 neither
                        // read the port again nor overwrite the result.
                        if (label_NKPR.Text == "установка нуля")
                        {
                            // ReadExisting takes whatever bytes are buffered at this tick; only
                            // "OK" anywhere in them counts as success, and anything else, an empty
                            // buffer included, shows the error text.
                            if (Optim.Port.ReadExisting().Contains("OK")) label_NKPR.Text = "Ноль установлен";
                            else label_NKPR.Text = "ОШИБКА";
                        }
                        label_Ob.Text = "Результат:";
                        // Restarting polling and re-enabling the normal button set returns the
                        // form to the connected layout of case 2, after the prompt handlers had
                        // narrowed it to one button.
                        timer_ToOptim.Start();
                        Btn_20ma.Enabled = true;
                        Btn_4ma.Enabled = true;
                        Btn_Calibr.Enabled = true;
                        Btn_Change.Enabled = true;
                        Btn_Minus.Enabled = false;
                        Btn_Plus.Enabled = false;
                        Btn_Save.Enabled = false;
                        Btn_Zero.Enabled = true;
 
                        #endregion
                    }break;

                case 8: //калибровка сенсора
                    {
                        #region

                        label_Status.Text = "Калибровка";
                        label_Ob.Text = "Выполняется";
                        label_NKPR.Text = "калибровка";
                        #endregion
                    }break;

                case 9: //получен ответ после калибровки сенсора
                    {
                        #region

                        // Same read-once guard as case 7, keyed on the label text set in case 8.
                        if (label_NKPR.Text == "калибровка")
                        {
                            if (Optim.Port.ReadExisting().Contains("OK")) label_NKPR.Text = "Откалиброван";
                            else label_NKPR.Text = "ОШИБКА";
                        }
                        label_Ob.Text = "Результат:";
                        timer_ToOptim.Start();
                        Btn_20ma.Enabled = true;
                        Btn_4ma.Enabled = true;
                        Btn_Calibr.Enabled = true;
                        Btn_Change.Enabled = true;
                        Btn_Minus.Enabled = false;
                        Btn_Plus.Enabled = false;
                        Btn_Save.Enabled = false;
                        Btn_Zero.Enabled = true;

                        #endregion
                    }break;

                case 10: //преключение газа преобразователя
                    {
                        #region

                        label_Status.Text = "Смена газа";
                        label_Ob.Text = "Выполняется";
                        label_NKPR.Text = "cмена газа";

                        #endregion
                    }break;

                case 11: //получен ответ после смены газа
                    {
                        #region

                        // The guard text must stay identical to the text set in case 10, or the
                        // reply is never read.
                        if (label_NKPR.Text == "cмена газа")
                        {
                            if (Optim.Port.ReadExisting().Contains("OK")) label_NKPR.Text = "Газ сменён";
                            else label_NKPR.Text = "ОШИБКА";
                        }
                        label_Ob.Text = "Результат:";
                        timer_ToOptim.Start();
                        Btn_20ma.Enabled = true;
                        Btn_4ma.Enabled = true;
                        Btn_Calibr.Enabled = true;
                        Btn_Change.Enabled = true;
                        Btn_Minus.Enabled = false;
                        Btn_Plus.Enabled = false;
                        Btn_Save.Enabled = false;
                        Btn_Zero.Enabled = true;
 
                        #endregion
                    }break;

                case 12: //вход в режим 4 мА
                    {
                        #region

                        label_Status.Text = "4 mA";
                        label_Ob.Text = "Вход";
                        label_NKPR.Text = "в режим";

                        #endregion
                    }break;

                case 14: //вход в режим 20 мА
                    {
                        #region

                        label_Status.Text = "20 mA";
                        label_Ob.Text = "Вход";
                        label_NKPR.Text = "в режим";

                        #endregion
                    } break;

                case 13: //команда на вход в режим 4 мА подана - читаю результат и исхожу из этого

                    {
                        #region

                        // An empty textBox_General marks the reply as not yet handled; on success
                        // the instruction text fills it, so later ticks in State 13 skip the read
                        // and leave the adjustment buttons as they are.
                        if (textBox_General.Text == "")
                            if (Optim.Port.ReadExisting().Contains("OK"))
                            {
                                label_Status.Text = "4 mA";
                                label_Ob.Text = "";
                                label_NKPR.Text = "";
                                textBox_General.Enabled = true;
                                textBox_General.Text = Environment.NewLine + Environment.NewLine + Environment.NewLine + "Режим калибровки тока - 4мА. Выставите значение тока с помошью кнопок \"+\" и \"-\". Затем сохраните результат калибровки.";
                                // Only here do +, - and save become enabled, so they are usable
                                // solely after the converter has answered "OK" to the mode
                                // command.
                                Btn_Plus.Enabled = true;
                                Btn_Minus.Enabled = true;
                                Btn_Save.Enabled = true;
                            }
                            else
                            {
                                // On anything but "OK" the form falls back to the connected layout
                                // and restarts polling.
                                textBox_General.Enabled = false;
                                textBox_General.Text = "";
                                label_Status.Text = "4 mA";
                                label_Ob.Text = "Не удалось";
                                label_NKPR.Text = "установить режим";
                                Btn_20ma.Enabled = true;
                                Btn_4ma.Enabled = true;
                                Btn_Calibr.Enabled = true;
                                Btn_Change.Enabled = true;
                                Btn_Minus.Enabled = false;
                                Btn_Plus.Enabled = false;
                                Btn_Save.Enabled = false;
                                Btn_Zero.Enabled = true;
                                timer_ToOptim.Start();

                            }

                        #endregion
                    }break;

                case 15: //команда на вход в режим 20 мА подана - читаю результат и исхожу из этого

                    {
                        #region

                        // Same handling as case 13 for the 20 mA mode, with the same empty-text
                        // guard.
                        if (textBox_General.Text == "")
                            if (Optim.Port.ReadExisting().Contains("OK"))
                            {
                                label_Status.Text = "20 mA";
                                label_Ob.Text = "";
                                label_NKPR.Text = "";
                                textBox_General.Enabled = true;
                                textBox_General.Text = Environment.NewLine + Environment.NewLine + Environment.NewLine + "Режим калибровки тока - 20мА. Выставите значение тока с помошью кнопок \"+\" и \"-\". Затем сохраните результат калибровки.";
                                Btn_Plus.Enabled = true;
                                Btn_Minus.Enabled = true;
                                Btn_Save.Enabled = true;
                            }
                            else
                            {
                                textBox_General.Enabled = false;
                                textBox_General.Text = "";
                                label_Status.Text = "20 mA";
                                label_Ob.Text = "Не удалось";
                                label_NKPR.Text = "установить режим";
                                Btn_20ma.Enabled = true;
                                Btn_4ma.Enabled = true;
                                Btn_Calibr.Enabled = true;
                                Btn_Change.Enabled = true;
                                Btn_Minus.Enabled = false;
                                Btn_Plus.Enabled = false;
                                Btn_Save.Enabled = false;
                                Btn_Zero.Enabled = true;
                                timer_ToOptim.Start();

                            }

                        #endregion
                    }break;
            }
        }

        /// <summary>
        /// One-shot: the timer turns itself off before starting Optim.Data on a background thread,
        /// so each arming yields at most one request, and the next one waits until a state case
        /// re-enables the timer.
        /// </summary>
        private void timer_ToOptim_Tick(object sender, EventArgs e)
        {
            timer_ToOptim.Enabled = false;

            Thread DataThread = new Thread(Optim.Data);
            DataThread.IsBackground = true;
            DataThread.Start();
        }

        private void Ob_TextChanged(object sender, EventArgs e)
        {
            // Detaching the partner handler stops the NKPR assignment below from converting
            // straight back into Ob; it is reattached at the end.
            NKPR.TextChanged -= NKPR_TextChanged;
            // Ob keeps prompt and literal characters in Text (prompt '0'), so blank positions read
            // as zeros and an untouched field parses as 0.00.
            double d = Convert.ToDouble(Ob.Text);
            double n;
            // Percent by volume becomes percent of NKPR using 4.4 for methane and 1.7 for propane:
            // 2.20 %Об of methane gives 100 × 2.20 / 4.4 = 50.00, and 0.85 %Об of propane also
            // gives 50.00. With no recognised gas both fields are forced to zero.
            if (label_Gas.Text == "Газ: метан")
            {
                n = (100 * d) / 4.4;
            }
            else
                if (label_Gas.Text == "Газ: пропан")
                {
                    n = (100 * d) / 1.7;
                }
                else
                {
                    d = 0; n = 0;
                }
            // The format strings match the masks, three integer digits for NKPR and one for Ob, so
            // 50 is written as "050.00".
            NKPR.Text = n.ToString("000.00");
            Ob.Text = d.ToString("0.00");
            NKPR.TextChanged += NKPR_TextChanged;
        }

        /// <summary>
        /// Inverse of Ob_TextChanged: %НКПР becomes %Об by multiplying by 4.4 or 1.7 and dividing
        /// by 100, so 50.00 %НКПР of methane gives 4.4 × 50 / 100 = 2.20 %Об.
        /// </summary>
        private void NKPR_TextChanged(object sender, EventArgs e)
        {
            // Ob's handler is detached while Ob.Text is rewritten below, so the result does not
            // convert back into NKPR.
            Ob.TextChanged -= Ob_TextChanged;
            double d = Convert.ToDouble(NKPR.Text);
            double o;
            if (label_Gas.Text == "Газ: метан")
            {
                o = (4.4 * d) / 100;
            }
            else
                if (label_Gas.Text == "Газ: пропан")
                {
                    o = (1.7 * d) / 100;
                }
                else
                {
                    o = 0; d = 0;
                }
            // NKPR is rewritten in the mask's own format; with no recognised gas both fields reset
            // to zero.
            NKPR.Text = d.ToString("000.00");
            Ob.Text = o.ToString("0.00");
            Ob.TextChanged += Ob_TextChanged;
        }

        /// <summary>
        /// The five prompt handlers share one pattern: stop polling, wait until State leaves 3, set
        /// State 5, then leave only the clicked button enabled among Zero, Calibr, Change, 4ma and
        /// 20ma. That single enabled button is how button_Yes_Click tells which operation was
        /// confirmed.
        /// </summary>
        private void Btn_Zero_Click(object sender, EventArgs e)
        {
            label_Status.Text = "ВНИМАНИЕ!";
            timer_ToOptim.Stop();
            // Busy-waits on the UI thread with no sleep; it returns only when another thread moves
            // State off 3, and the form does not repaint or respond meanwhile.
            while (Optim.State == 3) { }
            // State 5 has no case in timer_UpdateForm_Tick, so the prompt shown below is not
            // overwritten by the periodic refresh.
            Optim.State = 5;
            
            Btn_20ma.Enabled = false;
            Btn_4ma.Enabled = false;
            Btn_Calibr.Enabled = false;
            Btn_Change.Enabled = false;
            Btn_Minus.Enabled = false;
            Btn_Plus.Enabled = false;
            Btn_Save.Enabled = false;
            // Btn_Zero alone stays enabled, marking the pending operation for button_Yes_Click.
            Btn_Zero.Enabled = true;
            label_Ob.Text = "";
            label_NKPR.Text = "";
            textBox_General.Enabled = true;
            textBox_General.Text = Environment.NewLine + Environment.NewLine + Environment.NewLine + "Вы действительно хотите установить ноль сенсора?";
            button_Yes.Visible = true;
            button_No.Visible = true;
        }

        /// <summary>
        /// Calibration prompt; the concentration shown is the Ob field value that button_Yes_Click
        /// sends if the user confirms.
        /// </summary>
        private void Btn_Calibr_Click(object sender, EventArgs e)
        {
            label_Status.Text = "ВНИМАНИЕ!";
            timer_ToOptim.Stop();
            while (Optim.State == 3) { }
            Optim.State = 5;

            Btn_20ma.Enabled = false;
            Btn_4ma.Enabled = false;
            Btn_Calibr.Enabled = true;
            Btn_Change.Enabled = false;
            Btn_Minus.Enabled = false;
            Btn_Plus.Enabled = false;
            Btn_Save.Enabled = false;
            Btn_Zero.Enabled = false;
            label_Ob.Text = "";
            label_NKPR.Text = "";
            textBox_General.Enabled = true;
            textBox_General.Text = Environment.NewLine + Environment.NewLine + Environment.NewLine + "Вы действительно хотите перекалибровать сенсор?" + Environment.NewLine
                + "Заданное значение концентрации = " + Ob.Text + " %Об";
            button_Yes.Visible = true;
            button_No.Visible = true;
        }

        /// <summary>
        /// Prompt text depends on label_Gas: methane offers propane, propane offers methane, and an
        /// unrecognised gas warns that methane will be set, which matches the value
        /// button_Yes_Click chooses.
        /// </summary>
        private void Btn_Change_Click(object sender, EventArgs e)
        {
            label_Status.Text = "ВНИМАНИЕ!";
            timer_ToOptim.Stop();
            while (Optim.State == 3) { }
            Optim.State = 5;

            Btn_20ma.Enabled = false;
            Btn_4ma.Enabled = false;
            Btn_Calibr.Enabled = false;
            Btn_Change.Enabled = true;
            Btn_Minus.Enabled = false;
            Btn_Plus.Enabled = false;
            Btn_Save.Enabled = false;
            Btn_Zero.Enabled = false;
            label_Ob.Text = "";
            label_NKPR.Text = "";
            textBox_General.Enabled = true;
            if (label_Gas.Text == "Газ: метан")
                textBox_General.Text = Environment.NewLine + Environment.NewLine + Environment.NewLine + "Вы действительно хотите сменить измеряемый преобразователем газ на Пропан? Внимание! После смены газа может потребоваться перекалибровка сенсора!";
            else
                if (label_Gas.Text == "Газ: пропан")
                    textBox_General.Text = Environment.NewLine + Environment.NewLine + Environment.NewLine + "Вы действительно хотите сменить измеряемый преобразователем газ на Mетан? Внимание! После смены газа может потребоваться перекалибровка сенсора!";
                else
                    textBox_General.Text = Environment.NewLine + Environment.NewLine + Environment.NewLine + "Газ не распознан! Преобразователь будет установлен на метан! Внимание! После смены газа может потребоваться перекалибровка сенсора!";
            button_Yes.Visible = true;
            button_No.Visible = true;
        }

        /// <summary>
        /// 4 mA entry prompt; only Btn_4ma stays enabled as the marker for button_Yes_Click.
        /// </summary>
        private void Btn_4ma_Click(object sender, EventArgs e)
        {
            label_Status.Text = "ВНИМАНИЕ!";
            timer_ToOptim.Stop();
            while (Optim.State == 3) { }
            Optim.State = 5;

            Btn_20ma.Enabled = false;
            Btn_4ma.Enabled = true;
            Btn_Calibr.Enabled = false;
            Btn_Change.Enabled = false;
            Btn_Minus.Enabled = false;
            Btn_Plus.Enabled = false;
            Btn_Save.Enabled = false;
            Btn_Zero.Enabled = false;
            label_Ob.Text = "";
            label_NKPR.Text = "";
            textBox_General.Enabled = true;
            textBox_General.Text = Environment.NewLine + Environment.NewLine + Environment.NewLine + "Вы действительно хотите откалибровать токовою петлю?";
            button_Yes.Visible = true;
            button_No.Visible = true;
        }

        /// <summary>
        /// 20 mA variant of the prompt, with Btn_20ma kept as the marker.
        /// </summary>
        private void Btn_20ma_Click(object sender, EventArgs e)
        {
            label_Status.Text = "ВНИМАНИЕ!";
            timer_ToOptim.Stop();
            while (Optim.State == 3) { }
            Optim.State = 5;

            Btn_20ma.Enabled = true;
            Btn_4ma.Enabled = false;
            Btn_Calibr.Enabled = false;
            Btn_Change.Enabled = false;
            Btn_Minus.Enabled = false;
            Btn_Plus.Enabled = false;
            Btn_Save.Enabled = false;
            Btn_Zero.Enabled = false;
            label_Ob.Text = "";
            label_NKPR.Text = "";
            textBox_General.Enabled = true;
            textBox_General.Text = Environment.NewLine + Environment.NewLine + Environment.NewLine + "Вы действительно хотите откалибровать токовою петлю?";
            button_Yes.Visible = true;
            button_No.Visible = true;
        }

        /// <summary>
        /// Declining restores the connected button layout and restarts the poll timer; Optim.State
        /// is not touched here, so it stays 5 until other code changes it.
        /// </summary>
        private void button_No_Click(object sender, EventArgs e)
        {
            label_Status.Text = "ВНИМАНИЕ!";
            Btn_20ma.Enabled = true;
            Btn_4ma.Enabled = true;
            Btn_Calibr.Enabled = true;
            Btn_Change.Enabled = true;
            Btn_Minus.Enabled = false;
            Btn_Plus.Enabled = false;
            Btn_Save.Enabled = false;
            Btn_Zero.Enabled = true;
            button_Yes.Visible = false;
            button_No.Visible = false;
            textBox_General.Text = "";
            textBox_General.Enabled = false;
            timer_ToOptim.Start();
        }

        private void button_Yes_Click(object sender, EventArgs e)
        {
            textBox_General.Text = "";
            textBox_General.Enabled = false;
            button_Yes.Visible = false;
            button_No.Visible = false;
            // The chain checks the buttons in a fixed order and acts on the first enabled one;
            // since each prompt handler left exactly one of them enabled, this picks the confirmed
            // operation, and that button is disabled before its thread starts.
            if (Btn_Zero.Enabled == true)
            {
                Btn_Zero.Enabled = false;
                Thread Zero = new Thread(Optim.Zero);
                Zero.IsBackground = true;
                Zero.Start();
            }
            else if(Btn_Calibr.Enabled == true)
            {
                Btn_Calibr.Enabled = false;
                // Builds the calibration digits from the Ob field: "2.20" formats as "02.20" and
                // both separators are stripped, giving "0220"; the comma replace covers cultures
                // whose decimal separator is a comma.
                Optim.DataBase.StringData = Convert.ToDouble(Ob.Text).ToString("00.00").Replace(",", "");
                Optim.DataBase.StringData = Optim.DataBase.StringData.Replace(".", "");
                Thread Calibr = new Thread(Optim.Calibr);
                Calibr.IsBackground = true;
                Calibr.Start();
            }
            else if(Btn_Change.Enabled == true)
            {
                Btn_Change.Enabled = false;
                // The target NKPR is the other gas's value, 170 when methane is shown and 440
                // otherwise, so an unrecognised gas is switched to methane.
                if (label_Gas.Text == "Газ: метан")
                    Optim.DataBase.Int16Data = 170;
                else
                    Optim.DataBase.Int16Data = 440;
                // The new value is placed in Optim.DataBase before the thread starts, as the
                // calibration string is above.
                Thread Change = new Thread(Optim.Change);
                Change.IsBackground = true;
                Change.Start();
            }
            else if(Btn_4ma.Enabled == true)
            {
                Btn_4ma.Enabled = false;
                Thread Four = new Thread(Optim.Four);
                Four.IsBackground = true;
                Four.Start();
            }
            else if(Btn_20ma.Enabled == true)
            {
                Btn_20ma.Enabled = false;
                Thread Twenty = new Thread(Optim.Twenty);
                Twenty.IsBackground = true;
                Twenty.Start();
            }
        }

        /// <summary>
        /// Sends one adjustment step synchronously on the UI thread: State 5 keeps the tick from
        /// redrawing, then RTS is raised, 50 ms pass, the command is written, RTS is dropped and a
        /// 200 ms pause follows. Any port exception sets State 0 and closes the port, so the next
        /// tick starts searching again.
        /// </summary>
        private void Btn_Plus_Click(object sender, EventArgs e)
        {
            Optim.State = 5;
            label_Status.Text = "Команда +";
            try
            {
                Optim.Port.RtsEnable = true;
            }
            catch
            {
                Optim.State = 0;
                Optim.Port.Close();
                return;
            }
            Thread.Sleep(50);
            try
            {
                Optim.Port.Write(Optim.COMAND_P_PLUS, 0, Optim.COMAND_P_PLUS.Length);
            }
            catch
            {
                Optim.State = 0;
                Optim.Port.Close();
                return;
            }
            // RTS is held 10 ms per command byte plus 20 ms after the write: a 7-byte command
            // keeps it raised another 90 ms.
            Thread.Sleep(10 * Optim.COMAND_P_PLUS.Length + 20);
            try
            {
                Optim.Port.RtsEnable = false;
            }
            catch
            {
                Optim.State = 0;
                Optim.Port.Close();
                return;
            }
            // This pause blocks the UI thread before the click handler returns.
            Thread.Sleep(200);
        }

        /// <summary>
        /// Same sequence as Btn_Plus_Click, sending the minus command instead.
        /// </summary>
        private void Btn_Minus_Click(object sender, EventArgs e)
        {
            Optim.State = 5;
            label_Status.Text = "Команда -";
            try
            {
                Optim.Port.RtsEnable = true;
            }
            catch
            {
                Optim.State = 0;
                Optim.Port.Close();
                return;
            }
            Thread.Sleep(50);
            try
            {
                Optim.Port.Write(Optim.COMAND_P_MINUS, 0, Optim.COMAND_P_MINUS.Length);
            }
            catch
            {
                Optim.State = 0;
                Optim.Port.Close();
                return;
            }
            Thread.Sleep(10 * Optim.COMAND_P_MINUS.Length + 20);
            try
            {
                Optim.Port.RtsEnable = false;
            }
            catch
            {
                Optim.State = 0;
                Optim.Port.Close();
                return;
            }
            Thread.Sleep(200);
        }

        /// <summary>
        /// Same transmit sequence with the save command, followed by a 2 s blocking wait before the
        /// reply is checked.
        /// </summary>
        private void Btn_Save_Click(object sender, EventArgs e)
        {
            Optim.State = 5;
            label_Status.Text = "Сохранение";
            try
            {
                Optim.Port.RtsEnable = true;
            }
            catch
            {
                Optim.State = 0;
                Optim.Port.Close();
                return;
            }
            Thread.Sleep(50);
            try
            {
                Optim.Port.Write(Optim.COMAND_P_SAVE, 0, Optim.COMAND_P_SAVE.Length);
            }
            catch
            {
                Optim.State = 0;
                Optim.Port.Close();
                return;
            }
            Thread.Sleep(10 * Optim.COMAND_P_SAVE.Length + 20);
            try
            {
                Optim.Port.RtsEnable = false;
            }
            catch
            {
                Optim.State = 0;
                Optim.Port.Close();
                return;
            }
            Thread.Sleep(2000);
            // Only bytes buffered by the end of the 2 s wait are checked for "OK"; success or not,
            // the form returns to the connected layout.
            if (Optim.Port.ReadExisting().Contains("OK")) label_Status.Text = "Сохранено";
            else label_Status.Text = "ОШИБКА";
            Btn_20ma.Enabled = true;
            Btn_4ma.Enabled = true;
            Btn_Calibr.Enabled = true;
            Btn_Change.Enabled = true;
            Btn_Minus.Enabled = false;
            Btn_Plus.Enabled = false;
            Btn_Save.Enabled = false;
            Btn_Zero.Enabled = true;
            button_Yes.Visible = false;
            button_No.Visible = false;

            textBox_General.Enabled = false;
            textBox_General.Text = "";
            // Restarting the poll timer is the only path back to regular data reads after
            // current-loop calibration.
            timer_ToOptim.Start();
        }

    }
}
