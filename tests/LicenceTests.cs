/*
 * Tests the activation dialog through TestUi. It snapshots four licence values under
 * MainForm.registryKeyPath and opens ActiveForm on the UI thread. It checks the machine-code
 * format, then enters an empty code and two invalid codes, each of which must raise its message
 * while the form stays open. Finally it confirms the registry values are unchanged and that Cancel
 * closes the dialog with DialogResult.Cancel.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace 三电极熔接系统.Tests
{
    /// <summary>
    /// The licence: the activation dialog refuses an empty and a wrong registration code
    /// with a message, stays open and writes nothing to the registry; Cancel closes it.
    /// </summary>
    public class LicenceTests
    {
        private static readonly string[] valueNames = { "firstUseDate", "lastUseDate", "RemainTime", "useDays" };

        private static object[] RegistryValues()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(MainForm.registryKeyPath))
            {
                // If the key does not exist, key is null and every entry becomes null, so the
                // before/after comparison still works on a machine with no licence data.
                return valueNames.Select(n => key?.GetValue(n)).ToArray();
            }
        }

        /* 点击确定，等待新的提示框出现并被关闭 */
        private static void ClickOkAndExpect(ActiveForm form, string code, string message)
        {
            // The message count taken before the click lets WaitForMessage match only prompts
            // raised by this click.
            int seen = TestUi.MessageCount();
            TestUi.Run(() => TestUi.Find(form, "txtRegisterCode").Text = code);
            TestUi.Click(form, "btnOK");
            Assert.True(TestUi.WaitForMessage(message, since: seen));
            Assert.True(TestUi.WaitFor(() => !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")));
            // A refused code must leave the dialog shown, undisposed and without an OK result.
            Assert.True(TestUi.Run(() => form.Visible && !form.IsDisposed && form.DialogResult != DialogResult.OK));
        }

        [Fact]
        public void EmptyOrWrongCodeIsRefused()
        {
            object[] before = RegistryValues();
            ActiveForm form = TestUi.Run(() => { ActiveForm f = new ActiveForm(); f.Show(); return f; });
            // The machine code must be four groups of four upper-case hex digits joined by
            // hyphens.
            Assert.Matches(new Regex("^[0-9A-F]{4}(-[0-9A-F]{4}){3}$"), TestUi.Run(() => TestUi.Find(form, "txtMachineCode").Text));

            ClickOkAndExpect(form, "", "请输入注册码");
            // A digit-shaped code and free text must both get the same invalid-code message.
            ClickOkAndExpect(form, "30-0000000000000000", "注册码无效");
            ClickOkAndExpect(form, "not a code", "注册码无效");
            // Compares element by element, so any value written, changed or removed by a refusal
            // fails here.
            Assert.Equal(before, RegistryValues());

            TestUi.Click(form, "btnCancel");
            Assert.True(TestUi.WaitFor(() => form.IsDisposed || !form.Visible));
            Assert.Equal(DialogResult.Cancel, TestUi.Run(() => form.DialogResult));
        }
    }
}
