/*
 * Drives Form1 through its private handlers and timers against the converter on /dev/ttyUSB0, and
 * checks what it shows on its labels and boxes. Each test gets a fresh form, but Optim's static
 * state and the converter's zero, span, gas and loop codes carry over from test to test, so the
 * tests run in written order. The gas test switches back to methane, the loop tests undo their
 * step before saving, and zeroing comes last because it leaves the converter refusing calibration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace OptimUtilsV4.Tests
{
    /// <summary>
    /// Runs the tests in the order they are written. They share one converter stand-in
    /// (stubs/with-device.sh signal=250 flags=5), and setting zero leaves it unable to calibrate.
    /// </summary>
    public class InWrittenOrder : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            // OrderBy is stable, so the two InlineData rows of the Theory, which share one method
            // and so one token, keep the order xUnit gives them.
            return testCases.OrderBy(test => test.TestMethod.Method.ToRuntimeMethod().MetadataToken);
        }
    }

    /// <summary>
    /// Drives Form1 as its message loop would: the handlers are called in turn, and the two timers
    /// are ticked by Run, against the converter stand-in on /dev/ttyUSB0.
    /// </summary>
    [TestCaseOrderer("OptimUtilsV4.Tests.InWrittenOrder", "OptimUtilsV4.Tests")]
    public class Form1Tests : IDisposable
    {
        private readonly Form1 form;

        /// <summary>
        /// The previous test leaves the port open and State at 4 or so. Closing it and setting 0
        /// makes the form's first tick start a new search.
        /// </summary>
        public Form1Tests()
        {
            // Each test starts as the program does: no converter known.
            Optim.Port.Close();
            Optim.State = 0;
            form = new Form1();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// GetField gives null for an unknown name, so a mistyped field name ends in a
        /// NullReferenceException here rather than a clear message.
        /// </summary>
        private T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);
        }

        private string Text(string name)
        {
            return Field<Control>(name).Text;
        }

        private void Call(string handler)
        {
            // A handler's own exception comes out wrapped in a TargetInvocationException.
            typeof(Form1).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Ticks timer_UpdateForm every 100 ms, and timer_ToOptim whenever the form has armed it,
        /// until done holds after a redraw; fails after 10 s.
        /// </summary>
        private void Run(Func<bool> done)
        {
            // 100 rounds of 100 ms give the 10 s limit. done is checked right after the redraw and
            // before timer_ToOptim can start the next command, so it sees the state the form has
            // just drawn.
            for (int i = 0; i < 100; i++)
            {
                Thread.Sleep(100);
                Call("timer_UpdateForm_Tick");
                if (done()) return;
                if (Field<System.Windows.Forms.Timer>("timer_ToOptim").Enabled) Call("timer_ToOptim_Tick");
            }
            // The message carries what the form last showed, so a timeout tells where the exchange
            // stopped.
            throw new TimeoutException("state " + Optim.State + ", status " + Text("label_Status") + ", " + Text("label_Ob") + " " + Text("label_NKPR"));
        }

        private void Connect()
        {
            // The end-of-test Connect checks that polling came back after whatever the test did.
            Run(() => Text("label_Status") == "Данные обновлены");
        }

        [Fact]
        public void FirstTick_StartsSearch()
        {
            Call("timer_UpdateForm_Tick");
            // Spins until the form's worker has set State 1, which Find does first, so the next
            // tick draws the search status.
            while (Optim.State == 0) { }
            Call("timer_UpdateForm_Tick");
            Assert.Equal("Поиск преобразователя ОПТИМ-01", Text("label_Status"));
            // The status colour changes from one tick to the next while searching.
            Color first = Field<Label>("label_Status").ForeColor;
            Call("timer_UpdateForm_Tick");
            Assert.NotEqual(first, Field<Label>("label_Status").ForeColor);
            Assert.Equal(Color.Black, Field<TextBox>("textBox_bit5").BackColor);
            Connect();
        }

        [Fact]
        public void Converter_ConnectsAndShowsReading()
        {
            Run(() => Text("label_Status") == "Преобразователь подключен");
            Assert.Equal("Газ: метан", Text("label_Gas"));
            Assert.Equal("Серийный номер сенсора:1234567", Text("label_SN"));
            Connect();
            // Conc 250 hundredths of %vol gives 2.50. 250 / 440 * 100 = 56.818 gives 56.82 of the
            // methane lower explosive limit.
            Assert.Equal("2.50 %ОБ", Text("label_Ob"));
            Assert.Equal("56.82 %НКПР", Text("label_NKPR"));
            // flags=5: bits 0 and 2.
            Assert.Equal(Color.Red, Field<TextBox>("textBox_bit0").BackColor);
            Assert.Equal(SystemColors.Control, Field<TextBox>("textBox_bit1").BackColor);
            Assert.Equal(Color.Red, Field<TextBox>("textBox_bit2").BackColor);
        }

        [Fact]
        public void PortFailure_WhilePolling_SearchesAgain()
        {
            Connect();
            Optim.Port.Close();
            Run(() => Text("label_Status") == "Поиск преобразователя ОПТИМ-01");
            Connect();
        }

        [Fact]
        public void No_PutsButtonsBackAndPollingGoesOn()
        {
            Connect();
            Call("Btn_Calibr_Click");
            Assert.False(Field<Button>("Btn_Zero").Enabled);
            Call("button_No_Click");
            Assert.True(Field<Button>("Btn_Zero").Enabled);
            Assert.False(Field<Button>("button_Yes").Visible);
            Connect();
        }

        [Fact]
        public void Calibrate_AtConcentrationTypedInEitherBox()
        {
            Connect();
            MaskedTextBox Ob = Field<MaskedTextBox>("Ob");
            MaskedTextBox NKPR = Field<MaskedTextBox>("NKPR");
            // 1.10 / 4.40 * 100 = 25.00 %НКПР, and 50.00 % of 4.40 = 2.20 %vol. Typing in either
            // box fills the other.
            Ob.Text = "1.10";
            Assert.Equal("025.00", NKPR.Text);
            NKPR.Text = "050.00";
            Assert.Equal("2.20", Ob.Text);
            Call("Btn_Calibr_Click");
            Call("button_Yes_Click");
            Run(() => Text("label_NKPR") == "Откалиброван");
            // With span set to 220 / 250, the next reading of signal 250 comes back as 220, shown
            // as 2.20.
            Run(() => Text("label_Ob") == "2.20 %ОБ");
        }

        [Fact]
        public void UnrecognisedGas_ForcesBothBoxesToZero()
        {
            // No converter is needed: the boxes are worked out from the gas label alone, and an
            // unknown gas forces both to zero.
            Field<Label>("label_Gas").Text = "Газ не распознан.  НКПР = 300";
            Field<MaskedTextBox>("Ob").Text = "2.20";
            Assert.Equal("000.00", Text("NKPR"));
            Assert.Equal("0.00", Text("Ob"));
        }

        [Fact]
        public void ChangeGas_SwitchesMethaneAndPropane()
        {
            Connect();
            // Sending the gas change twice returns the converter to methane, which the later
            // tests' numbers rely on.
            Call("Btn_Change_Click");
            Call("button_Yes_Click");
            Run(() => Text("label_NKPR") == "Газ сменён");
            Run(() => Text("label_Gas") == "Газ: пропан" && Text("label_Status") == "Данные обновлены");
            Call("Btn_Change_Click");
            Call("button_Yes_Click");
            Run(() => Text("label_NKPR") == "Газ сменён");
            Run(() => Text("label_Gas") == "Газ: метан" && Text("label_Status") == "Данные обновлены");
        }

        [Theory]
        [InlineData("Btn_4ma_Click", "Режим калибровки тока - 4мА")]
        [InlineData("Btn_20ma_Click", "Режим калибровки тока - 20мА")]
        public void CurrentLoop_PointIsSetAndSaved(string point, string instruction)
        {
            Connect();
            Call(point);
            Call("button_Yes_Click");
            Run(() => Text("textBox_General").Contains(instruction));
            Assert.True(Field<Button>("Btn_Plus").Enabled);
            // P+ then P- leave the output code where it was, so the other row and later tests find
            // the same point.
            Call("Btn_Plus_Click");
            Call("Btn_Minus_Click");
            Call("Btn_Save_Click");
            Assert.Equal("Сохранено", Text("label_Status"));
            Connect();
        }

        [Fact]
        public void CurrentLoop_NoAnswer_ButtonsComeBackAndPollingGoesOn()
        {
            Connect();
            Call("Btn_4ma_Click");
            Call("button_Yes_Click");
            // The setting command has been sent and its answer is waiting in the port. Discarding
            // it makes the form's read find nothing.
            while (Optim.State != 13) { }
            // The converter's answer is lost.
            Optim.Port.DiscardInBuffer();
            Run(() => Text("label_NKPR") == "установить режим");
            Assert.True(Field<Button>("Btn_4ma").Enabled);
            Connect();
        }

        [Fact]
        public void Zero_ThenReadingsAreZeroAndCalibrationFails()
        {
            Connect();
            Call("Btn_Zero_Click");
            Call("button_Yes_Click");
            Run(() => Text("label_NKPR") == "Ноль установлен");
            // Zero takes the current signal as zero, so signal 250 now reads 0.
            Run(() => Text("label_Ob") == "0.00 %ОБ");
            Field<MaskedTextBox>("Ob").Text = "2.20";
            Call("Btn_Calibr_Click");
            Call("button_Yes_Click");
            // With signal minus zero at 0 the converter answers ER to CL, which the form shows as
            // an error.
            Run(() => Text("label_NKPR") == "ОШИБКА");
        }
    }
}
