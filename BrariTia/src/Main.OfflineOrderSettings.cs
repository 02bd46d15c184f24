/*
 * Settings-tab handlers for offline orders: each checkbox or text box writes straight into
 * Program.RnadSetting, and two buttons prune the list of registered orders. Pruning keeps the grid
 * dgv_orderRegistered and the offlineOrderRegistered dictionary in step by applying the same split
 * to both, grid column 1 text "0" against orderIdServer 0. It then rewrites the encrypted cache
 * file from what is left in the dictionary. The pruning runs through Helper.SafeExecuteAsync, and
 * grid changes are marshalled with InvokeIfRequired. isCheckedOrder works out which notification
 * controls are enabled from two settings and runs again whenever the order-check box changes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using BrariTia.myClass;
using BrariTia.Model;

namespace BrariTia
{
    public partial class Main : myClass.BaseForm
    {
        private void tb_firstOfflineOrder_TextChanged(object sender, EventArgs e)
        {
            int number = 0;
            // Text that does not parse as an Int32 leaves the stored number as it was; for example
            // "12a" keeps the previous value, while "-5" is accepted and stored.
            if (Int32.TryParse(tb_firstOfflineOrder.Text.ToString(), out number))
            {
                Program.RnadSetting.first_of_offline_order_number = number;
            }
        }

        private void cb_active_first_code_offline_order_CheckedChanged(object sender, EventArgs e)
        {
            // The text box can be edited only while the feature is on, and the setting follows the
            // same checkbox state.
            tb_firstOfflineOrder.Enabled = cb_active_first_code_offline_order.Checked;
            Program.RnadSetting.is_active_first_of_offline_order_number = cb_active_first_code_offline_order.Checked;
        }

        private void btn_deleteSaved_Click(object sender, EventArgs e)
        {
            Helper.SafeExecuteAsync(() => deleteSavedOrdersAsync(), "btn_deleteSaved_Click");
        }

        /// <summary>
        /// Removes orders that already have a server id and keeps only those still waiting with id
        /// 0.
        /// </summary>
        private async System.Threading.Tasks.Task deleteSavedOrdersAsync()
        {
            dgv_orderRegistered.InvokeIfRequired(new Action(() => {
                // Walks from the last row down so that RemoveAt does not shift rows not yet
                // visited; a forward loop would skip the row after each removal. A row whose
                // column 1 is null compares unequal to "0", so it is removed here.
                for (int i = dgv_orderRegistered.Rows.Count - 1; i >= 0; i--) {
                    if (dgv_orderRegistered.Rows[i].Cells[1].Value?.ToString() != "0")
                        dgv_orderRegistered.Rows.RemoveAt(i);
                }
            }));

            // Keys are copied to a list first, so the query is not enumerating the dictionary
            // while entries are being removed from it.
            foreach (var kvp in offlineOrderRegistered.Where(kvp => kvp.Value.orderIdServer != 0).Select(kvp => kvp.Key).ToList()) {
                offlineOrderRegistered.TryRemove(kvp, out _);
            }

            // The whole remaining dictionary is serialized and overwrites the cache file, so the
            // deletions survive a restart. The in-memory removal has already happened before this
            // write.
            string orderRegJson = Helper.SerializeToJson(offlineOrderRegistered);
            await FilesHelper.WriteEncryptedFileAsync(Path.Combine(Program.pathFile, Program.cachePath, Program.jsonOfflineOrdersRegisteredPath), orderRegJson);
        }

        private void btn_deleteErroneousOrders_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves both the grid and the dictionary untouched.
            DialogResult dr = MessageBox.Show(brarifen.GlobalString.delete_erroneous_orders_confirm, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
            {
                Helper.SafeExecuteAsync(() => deleteErroneousOrdersAsync(), "btn_deleteErroneousOrders_Click");
            }
        }

        /// <summary>
        /// Mirror of deleteSavedOrdersAsync that drops orders without a server id. Here a row with
        /// a null column 1 is kept, because null does not equal "0".
        /// </summary>
        private async System.Threading.Tasks.Task deleteErroneousOrdersAsync()
        {
            dgv_orderRegistered.InvokeIfRequired(new Action(() => {
                for (int i = dgv_orderRegistered.Rows.Count - 1; i >= 0; i--) {
                    if (dgv_orderRegistered.Rows[i].Cells[1].Value?.ToString() == "0")
                        dgv_orderRegistered.Rows.RemoveAt(i);
                }
            }));

            foreach (var kvp in offlineOrderRegistered.Where(kvp => kvp.Value.orderIdServer == 0).Select(kvp => kvp.Key).ToList()) {
                offlineOrderRegistered.TryRemove(kvp, out _);
            }

            string orderRegJson = Helper.SerializeToJson(offlineOrderRegistered);
            await FilesHelper.WriteEncryptedFileAsync(Path.Combine(Program.pathFile, Program.cachePath, Program.jsonOfflineOrdersRegisteredPath), orderRegJson);
            // With no unregistered orders left, the warning label is hidden and the blink timer is
            // stopped, disposed and cleared. The null check lets this run when no timer was ever
            // started.
            this.InvokeIfRequired(new Action(() => {
                lbl_alertForOfflineOrderNotRegister.Visible = false;
                if (_timerBlinkUnregisteredOrder != null) {
                    _timerBlinkUnregisteredOrder.Stop();
                    _timerBlinkUnregisteredOrder.Dispose();
                    _timerBlinkUnregisteredOrder = null;
                }
            }));
        }

        private void btn_get_offline_panel_apis_Click(object sender, EventArgs e)
        {
            // همیشه بعد از کلیک کاربر، داده به‌روز از سرور دریافت شود
            myClass.FilesHelper.ClearApisCache();
            Helper.saveSecretaryApisAsync(btn_get_offline_panel_apis, pb_get_offline_panel_apis);
        }

        private void cb_showClmProductsProvider_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.cb_show_clm_products_provider = cb_showClmProductsProvider.Checked;
        }

        private void cb_checkOrders_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.cb_check_orders = cb_checkOrders.Checked;
            // isCheckedOrder reads the stored setting, not the checkbox, so the setting has to be
            // written before the call.
            isCheckedOrder();
        }

        private void isCheckedOrder()
        {
            // Both a positive time_check_alert and the checked setting are needed. For example,
            // with time_check_alert at 0 all four controls are disabled even when order checking
            // is on.
            if (Program.RnadSetting.time_check_alert > 0 && Program.RnadSetting.cb_check_orders)
            {
                cb_show_notification.Enabled = true;
                cb_active_auto_print.Enabled = true;
                cb_selectAlarmNotification.Enabled = true;
                cb_print_notification_in_printer.Enabled = true;
            }
            else
            {
                cb_show_notification.Enabled = false;
                cb_active_auto_print.Enabled = false;
                cb_selectAlarmNotification.Enabled = false;
                cb_print_notification_in_printer.Enabled = false;
            }
        }

        private void cb_print_notification_in_printer_CheckedChanged(object sender, EventArgs e)
        {
            Program.RnadSetting.print_notification_in_printer = cb_print_notification_in_printer.Checked;
        }
    }
}
