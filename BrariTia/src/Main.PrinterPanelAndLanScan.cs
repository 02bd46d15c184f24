/*
 * Printer, LAN scan and logo handlers on the main form. GetAllLanIpsAsync clears the list, pings
 * the LAN through LanScanner, removes this machine's own address firstIPFinded and lists the rest.
 * btn_getAllLanIps_Click disables both scan buttons around the scan and enables them again
 * afterwards.
 */
using System;
using System.Configuration.Assemblies;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using BrariTia.Model;
using BrariTia.myClass;

namespace BrariTia
{
    public partial class Main : myClass.BaseForm
    {
        private void rb_printerInControlPanel_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", "shell:::{A8A91A66-3A7D-4424-8D24-04E180695C7A}");
        }

        private void cb_print_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes are ignored until componentInit is true.
            if (!this.componentInit) return;
            if (cb_print_type.SelectedItem != null) {
                Program.RnadSetting.type_print = ((NameValue)cb_print_type.SelectedItem).name;
                // The print type is stored before selectDataForPrinterVersion runs.
                selectDataForPrinterVersion();
            }
        }

        private void btn_getAllLanIps_Click(object sender, EventArgs e)
        {
            Helper.SafeExecuteAsync(async () =>
            {
                this.InvokeIfRequired(new Action(() => { btn_getAllLanIps.Enabled = false; rb_launcherCallerID.Enabled = false; }));
                // GetAllLanIpsAsync catches its own errors, so the buttons are enabled again after
                // a failed scan too.
                await GetAllLanIpsAsync();
                this.InvokeIfRequired(new Action(() => { btn_getAllLanIps.Enabled = true; rb_launcherCallerID.Enabled = true; }));
            }, "btn_getAllLanIps_Click");
        }

        private async System.Threading.Tasks.Task GetAllLanIpsAsync()
        {
            try
            {
                listBox_allLanIps.InvokeIfRequired(new Action(() => listBox_allLanIps.Items.Clear()));

                // Only null stops the scan. An empty string passes, and the filter below then
                // removes nothing.
                if (firstIPFinded == null)
                {
                    this.InvokeIfRequired(new Action(() => MessageBox.Show("نتوانستم IP اصلی را پیدا کنم.")));
                    return;
                }


                // ✅ ۱) لیست آدرس‌هایی که ping واقعی آن‌ها جواب می‌دهد
                var reachable = await LanScanner.ScanReachableAsync(500, 128);

                // ✅ ۲) IP اصلی خودت را حذف کن
                reachable = reachable
                    .Where(ip => !ip.Equals(firstIPFinded, StringComparison.OrdinalIgnoreCase))
                    .ToList();

                // ✅ ۳) نمایش در لیست
                this.InvokeIfRequired(new Action(() =>
                {
                    foreach (var ip in reachable)
                        listBox_allLanIps.Items.Add(ip);
                }));
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, which keeps the caller's
                // re-enabling step reachable.
                this.InvokeIfRequired(new Action(() => MessageBox.Show("خطا: " + ex.Message)));
            }
        }

        private void btn_connectionManagement_Click(object sender, EventArgs e)
        {
            Helper.RequestAdminPrivilegesForDns();
        }

        private void pb_logo_Click(object sender, EventArgs e)
        {
            Helper.SafeExecuteAsync(() => selectImagefromPCAsync(), "pb_logo_Click");
        }
    }
}
