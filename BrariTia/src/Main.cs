/*
 * Main form setup: initForm copies each stored value in Program.TelnetecSetting into the matching
 * control and builds the lists the form offers, which are DNS entries, sounds, voice languages,
 * printers, fonts and time zones. It also registers the form as the caller ID result handler,
 * settles which server IPs to show, reloads cached offline and registered orders, and fills the
 * backup restore buttons. Only after all of that does it set componentInit, start the local
 * server, check for an update and load the logo. The setting fields and Program.localServer are
 * shared with the rest of the program, and some steps here write settings back as well as reading
 * them.
 */
using BrariTia.Model;
using BrariTia.myClass;
using brarifen;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static BrariTia.Helper;


namespace BrariTia
{
    public partial class Main :  BaseForm, CallerIdRes, OfflineOrderInterFace
    {
        
        private void initForm()
        {
            // From here to the tooltips, most lines only move a stored setting into a control; the
            // writes back to settings happen later, in the DNS clamp, the IP selection and the
            // offline port default.
            cb_mergeTotalPrice.Checked=Program.TelnetecSetting.merge_tax_and_price;
            cb_showPriceInProvider.Checked=Program.TelnetecSetting.show_price_in_provider;
            cb_show_firstname.Checked = Program.TelnetecSetting.show_firstname;
            cb_show_discount_for_each_product.Checked=Program.TelnetecSetting.cb_show_discount_for_each_product;
            cb_showCreditInPrinter.Checked=Program.TelnetecSetting.dont_show_credit_if_zero;
            cb_type_address_for_provider.Checked= Program.TelnetecSetting.type_address_for_provider;
            cb_showNumberOfUserOrdersInSecretary.Checked = Program.TelnetecSetting.showNumberOfUserOrdersSecretary;
            cb_showNumberOfUserOrdersInProvider.Checked = Program.TelnetecSetting.showNumberOfUserOrdersProvider;
            cb_silentUpdate.Checked = Program.TelnetecSetting.silentUpdate;
            cb_showCustomerNameProvider.Checked = Program.TelnetecSetting.show_customer_name_provider;
            cb_showJust3NumberOfOrderCode.Checked = Program.TelnetecSetting.show_just_3_number_of_order_code_secretary;
            cb_showJust3NumberOfOrderCodeProviders.Checked = Program.TelnetecSetting.show_just_3_number_of_order_code_provider;
            cb_showBarcode.Checked = Program.TelnetecSetting.show_barcode;
            cb_showBranchName.Checked = Program.TelnetecSetting.show_branch_name;
            cbSelectFont.Text = Program.TelnetecSetting.font;
            cb_show_editPoductProviderExternal.Checked = Program.TelnetecSetting.show_product_edit_provider_show_external;
            cb_show_editPoductProviderSender.Checked = Program.TelnetecSetting.show_product_edit_provider_show_sender;
            cb_show_editPoductProviderSalon.Checked= Program.TelnetecSetting.show_product_edit_provider_show_salon;
            tb_server_port.Text = Program.TelnetecSetting.local_server_port;
            cb_dont_show_deliveryman_price.Checked = Program.TelnetecSetting.dont_show_deliveryman_price;
            cb_dont_show_tax.Checked = Program.TelnetecSetting.dont_show_tax;
            cb_dont_show_commission.Checked = Program.TelnetecSetting.dont_show_commission;
            cb_dont_show_discount.Checked = Program.TelnetecSetting.dont_show_discount;
            cb_dont_show_unit.Checked = Program.TelnetecSetting.dont_show_unit;
            cb_active_auto_print.Checked = Program.TelnetecSetting.active_auto_print;
            cb_show_notification.Checked = Program.TelnetecSetting.show_notification;
            cb_show_tax_in_product.Checked = Program.TelnetecSetting.show_price_with_tax;
            rb_printerBottomText.Text = Program.TelnetecSetting.contact_text;
            cb_show_discount_for_each_product.Checked = Program.TelnetecSetting.cb_show_discount_for_each_product;
            tb_orderNumberSeparatorCharacter.Text= Program.TelnetecSetting.split3numberForOrderId;
            tb_cityCode.Text = Program.TelnetecSetting.city_code ?? "";
            cb_showOperator.Checked = Program.TelnetecSetting.show_operator;
            cb_saveCallerIdLogs.Checked=Program.TelnetecSetting.isSaveCallerIdLog;
            cb_enableCallerIDOjSegal.Checked=Program.TelnetecSetting.usePOSCallerID;
            tb_marginRightProvider.Text = Program.TelnetecSetting.printer_spacefrom_right_provider + "" ?? "";
            tb_marginLeftProvider.Text = Program.TelnetecSetting.printer_spacefrom_left_provider + "" ?? "";
            tb_marginRightCustomer.Text = Program.TelnetecSetting.printer_spacefrom_right_customer + "" ?? "";
            tb_marginLeftCustomer.Text = Program.TelnetecSetting.printer_spacefrom_left_customer + "" ?? "";
            lbl_shopName.Text =Program.TelnetecSetting.branch_name;
            // Builds the header as name, a space, family, then the phone in parentheses, so the
            // parts First, Last and Phone give "First Last(Phone)".
            lbl_userInfo.Text = Program.TelnetecSetting.name + " " + Program.TelnetecSetting.family + "(" + Program.TelnetecSetting.phone_number + ")";
            tb_blankProviderAtTop.Text = Program.TelnetecSetting.number_line_blank_for_kitchen + "";
            cb_autoStartUp.Checked = Program.TelnetecSetting.autoStartApp;
            lbl_offlineSettingNotInstall.Location=new Point(431,33);
            lbl_offlineSettingNotInstall.Visible = false;
            // The offline flag drives both mode buttons. When offline, the online-mode button is
            // shown and the toggle turns green with the go-online text. When online, that button
            // is hidden and the toggle turns gray with the go-offline text.
            if (Program.TelnetecSetting.is_offline)
            {
                rb_switchingOnlineMode.Visible = true;
                rb_switchingOfflineMode2.BorderColor = Color.ForestGreen;
                rb_switchingOfflineMode2.BackColor = Color.ForestGreen;
                rb_switchingOfflineMode2.Text = GlobalString.go_to_online_mode;
            }
            else
            {
                rb_switchingOnlineMode.Visible = false;
                rb_switchingOfflineMode2.BorderColor = Color.Gray;
                rb_switchingOfflineMode2.BackColor = Color.Gray;
                rb_switchingOfflineMode2.Text = GlobalString.go_to_offline_mode;
            }

            cb_locationAddress.Checked=Program.TelnetecSetting.show_address_location;
            cb_manualAddress.Checked=Program.TelnetecSetting.show_address_manual;
            cb_showLogo.Checked=Program.TelnetecSetting.show_logo;
            cb_playNumberSound.Checked=Program.TelnetecSetting.pager_play_number_sound;
            cb_2secSpaceAtEnd.Checked=Program.TelnetecSetting.pager_play2sec_space_at_end;
            tb_numberPagerVoice.Text=Program.TelnetecSetting.pager_number;
            cb_hereYouAreAtLast.Checked = Program.TelnetecSetting.pager_play_here_you_are_at_last;
            cb_showPriceInToman.Checked=Program.TelnetecSetting.replace_rial_with_toman;
            cb_showPriceInRial.Checked = Program.TelnetecSetting.replace_toman_with_rial;
            btn_get_offline_panel_apis.Text= Helper.getTextDonwloadApis();
            cb_showClmProductsProvider.Checked=Program.TelnetecSetting.cb_show_clm_products_provider;
            cb_print_notification_in_printer.Checked = Program.TelnetecSetting.print_notification_in_printer;
            cb_checkOrders.Checked=Program.TelnetecSetting.cb_check_orders;
            // The label template holds a {time} placeholder that is replaced by time_check_alert,
            // so a value of 5 puts "5" where {time} was.
            cb_checkOrders.Text = GlobalString.cb_check_order.Replace("{time}", Program.TelnetecSetting.time_check_alert+"");
            tb_firstOfflineOrder.Text= Program.TelnetecSetting.first_of_offline_order_number + "";
            // The first-offline-order-number box is editable only while that feature is switched
            // on, and the checkbox below shows the same flag.
            tb_firstOfflineOrder.Enabled = Program.TelnetecSetting.is_active_first_of_offline_order_number;
            cb_active_first_code_offline_order.Checked = Program.TelnetecSetting.is_active_first_of_offline_order_number;
            cb_active_first_code_offline_order.Checked = Program.TelnetecSetting.is_active_first_of_offline_order_number;

            lbl_establishingConnection.Text = GlobalString.reconnecting;
            // The timer is built and wired here but not started; each tick every 600 ms advances
            // the dot animation on the reconnecting label.
            animationTimerReconnecting = new System.Windows.Forms.Timer();
            animationTimerReconnecting.Interval = 600;
            animationTimerReconnecting.Tick += AnimationTimerReconnecting_Tick;
            // Each URL maps to a CheckUrlNet holding its display name, two flags and the button
            // that shows its result. The list joins fixed public sites with the server's own
            // domain and the release info address, and only two entries set the second flag to
            // true.
            urlChecks = new Dictionary<string, CheckUrlNet> {
                 {"https://"+Program.TelnetecSetting.domain,new CheckUrlNet(GlobalString.dns_name_your_server,false,false,btn_mi_checkNet_yourServer)  },
                { "https://www.arvancloud.ir",new CheckUrlNet(GlobalString.dns_name_arvancloud,false,false,btn_mi_checkNet_arvancloud) },
                { "https://google.com",new CheckUrlNet(GlobalString.dns_name_google,false,false,btn_mi_checkNet_google) },
                { "https://www.aparat.com",new CheckUrlNet(GlobalString.dns_name_aparat,false,false,btn_mi_checkNet_aparat) },
                { "https://www.tci.ir",new CheckUrlNet(GlobalString.dns_name_tci,false,true,btn_mi_checkNet_tci)},
                { "https://www.irancell.ir",new CheckUrlNet(GlobalString.dns_name_irancell,false,true,btn_mi_checkNet_irancell) },
                 { Program.releaseInfo,new CheckUrlNet(GlobalString.dns_name_telnetec,false,false,btn_mi_checkNet_telnetec) },
                 
            };

            // A stored DNS index past the end of Program.allDns falls back to 0. For example, an
            // index of 5 with three DNS entries becomes 0 before the list is indexed on the next
            // line.
            if (Program.TelnetecSetting.dns_selected_index > Program.allDns.Count - 1)
            {
                Program.TelnetecSetting.dns_selected_index = 0;
            }
            lbl_mi_dns_setted.Text = GlobalString.net_des_dns_has_been_set + Program.allDns[Program.TelnetecSetting.dns_selected_index].Name;
            // Program.indexOfDnsList and this form's lastIndexOfDnsListSelected both start from
            // the same stored index.
            Program.indexOfDnsList = Program.TelnetecSetting.dns_selected_index;
            lastIndexOfDnsListSelected = Program.indexOfDnsList;

            // Set the ProgressBar maximum value based on the number of DNS servers and tasks
            pb_mi_autoDns.Maximum = Program.allDns.Count * 3;
            // The combo box gets the DNS entries in the same order as Program.allDns, so a combo
            // index is also a valid allDns index.
            for (int i = 0; i < Program.allDns.Count; i++)
            {
                cb_selectedDns.Items.Add(Program.allDns[i]);
            }
            if (Program.TelnetecSetting.dns_selected_index < cb_selectedDns.Items.Count)
            {
                cb_selectedDns.SelectedIndex = Program.TelnetecSetting.dns_selected_index;
            }

            setViewAfterGetData();

            //check and fill voice and sounds to comboBox
            if (dircetoryNotif.Exists)
            {
                // The sound lists are built only when the notification directory exists. Removing
                // the last four characters drops the ".wav" extension, so "ding.wav" is shown as
                // "ding". Only the pager-ding and notification lists get a blank first entry; the
                // delivery-man voice list has none.
                FileInfo[] files = dircetoryNotif.GetFiles("*.wav");
                cb_selectPagerAlarmDingAtFirst.Items.Add("");
                cb_selectAlarmNotification.Items.Add("");
                foreach (FileInfo FI in files)
                {
                    cb_selectPagerAlarmDingAtFirst.Items.Add(FI.Name.Remove(FI.Name.Length - 4));
                    cb_selectAlarmNotification.Items.Add(FI.Name.Remove(FI.Name.Length - 4));
                    cb_selectVoiceDeliveryMan.Items.Add(FI.Name.Remove(FI.Name.Length - 4));
                }
                // The saved sound names are applied after the lists are filled, so a name matching
                // a listed file shows as that choice.
                cb_selectVoiceDeliveryMan.Text = Program.TelnetecSetting.pager_notif_sound_name;
                cb_selectAlarmNotification.Text = Program.TelnetecSetting.select_sound_notification;
                cb_selectPagerAlarmDingAtFirst.Text = Program.TelnetecSetting.pager_select_sound_ding_at_first;
            }

            // A voice language is offered only when its downloaded zip file exists, and its
            // download button is then hidden. The stored language code (name) picks which entry's
            // display text (value) is shown.
            if (System.IO.File.Exists(downloadFilePersian.saveZipFileTo))
            {
                NameValue persian= new NameValue("FARSI", GlobalString.pager_language_farsi);
                cb_selectVocieLanguage.Items.Add(persian);
                btn_downloadPersianVoice.Visible = false;
                if (persian.name == Program.TelnetecSetting.pager_lang_speech)
                {
                    cb_selectVocieLanguage.Text = persian.value;
                }
            }

            if (System.IO.File.Exists(downloadFileTurki.saveZipFileTo))
            {
                NameValue turki = new NameValue("TURKI", GlobalString.pager_language_turki);
                cb_selectVocieLanguage.Items.Add(turki);
                btn_downloadTurkiVoice.Visible = false;
                if (turki.name == Program.TelnetecSetting.pager_lang_speech)
                {
                    cb_selectVocieLanguage.Text = turki.value;
                }
            }

            // Items show their value field. If no stored language matched but at least one
            // language is installed, the first one is selected.
            cb_selectVocieLanguage.DisplayMember = "value";
            if (cb_selectVocieLanguage.Items!=null&& cb_selectVocieLanguage.Items.Count>0&&string.IsNullOrWhiteSpace(cb_selectVocieLanguage.Text))
            {
                cb_selectVocieLanguage.SelectedIndex = 0;
            }

            //set adapter and callerID result callback handler
            fillGridCallerIdIpSelection();

            // When the local server and its caller ID sources exist, this form becomes the
            // receiver of caller ID results for each of them; only the POS source is also
            // initialized here.
            if (Program.localServer?.technoCallerID != null)
                Program.localServer.technoCallerID.callerIdRes = this;
            if (Program.localServer?.posCallerID != null)
            {
                Program.localServer.posCallerID.callerIdRes = this;
                Program.localServer.posCallerID.Initialize();
            }

            // The debug flag is read once. When it is on, every installed printer is listed,
            // including those skipped by name below.
            bool isDebugLogEnabled = Program.IsDebugLogEnabled;


            // Under mono each row added raises CellValueChanged: the flag keeps that from
            // rebuilding the saved printer list out of the rows, still empty.
            isSetPrinterFormSystem = true;
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                if (isDebugLogEnabled)
                {
                    dataGridViewPrinter.Rows.Add(printerName);
                    continue;
                }

                // Printers with these exact names are left out of the grid when debug logging is
                // off; the match is by full, case-sensitive name.
                if (printerName.Equals("AnyDesk Printer") ||
                printerName.Equals("Microsoft Print to PDF") ||
                printerName.Equals("Win2Image") ||
                printerName.Equals("Win2PDF") ||
                printerName.Equals("OneNote") ||
                printerName.Equals("Microsoft XPS Document Writer") ||
                printerName.Equals("Fax"))
                    continue;

                dataGridViewPrinter.Rows.Add(printerName);
            }
            isSetPrinterFormSystem = false;


            // Every installed font family name is offered, and the stored font was already put in
            // the combo text earlier.
            InstalledFontCollection installedFontCollection = new InstalledFontCollection();
            foreach (FontFamily fontFamily in installedFontCollection.Families)
            {
                cbSelectFont.Items.Add(fontFamily.Name);
            }



            // The stored zone is matched against each system zone's DisplayName, and a match
            // becomes Program.appTimeZoneInfo. An empty setting falls back to the local zone. A
            // non-empty setting that matches nothing leaves appTimeZoneInfo as it was before this
            // method.
            string selectedTimeZone = Program.TelnetecSetting.time_zone;
            ReadOnlyCollection<TimeZoneInfo> timeZones = TimeZoneInfo.GetSystemTimeZones();
            for (int i = 0; i < timeZones.Count; i++)
            {
                cbTimeZone.Items.Add(timeZones[i]);

                if (selectedTimeZone == timeZones[i].DisplayName)
                {
                    cbTimeZone.Text = timeZones[i].DisplayName;
                    Program.appTimeZoneInfo = timeZones[i];
                }
            }
            if (selectedTimeZone == "")
            {
                cbTimeZone.Text = TimeZoneInfo.Local.DisplayName;
                Program.appTimeZoneInfo = TimeZoneInfo.Local;
            }

            // Whatever zone was chosen above is passed through Helper.newTimeZoneTehran, and the
            // result replaces Program.appTimeZoneInfo.
            Program.appTimeZoneInfo = Helper.newTimeZoneTehran(Program.appTimeZoneInfo);



            // AutoPopDelay is in milliseconds, so 5000000 keeps a tip visible for about 83
            // minutes, and an InitialDelay of 1 shows it almost at once.
            ToolTip ToolTip1 = new ToolTip()
            {
                AutoPopDelay = 5000000,
                InitialDelay = 1,
                ReshowDelay = 500,
                // Force the ToolTip text to be displayed whether or not the form is active.
                ShowAlways = true
            };

            // Several labels share a tip with their input control, so pointing at either one shows
            // the same help text. When a control is given a tip twice, the later SetToolTip call
            // is the one that shows.
            ToolTip1.SetToolTip(cb_active_auto_print, GlobalString.tooltip_cb_active_auto_print);
            ToolTip1.SetToolTip(lbl_timezone, GlobalString.tooltip_lbl_timezone);
            ToolTip1.SetToolTip(cb_checkOrders, GlobalString.tooltip_cb_active_check_order);
            ToolTip1.SetToolTip(cbTimeZone, GlobalString.tooltip_lbl_timezone);
            ToolTip1.SetToolTip(tb_blankProviderAtTop, GlobalString.tooltip_cb_blank_top_kitchen_printer);
            ToolTip1.SetToolTip(lbl_blankProviderAtTop, GlobalString.tooltip_cb_blank_top_kitchen_printer);
            ToolTip1.SetToolTip(lbl_blankProviderAtTop1, GlobalString.tooltip_cb_blank_top_kitchen_printer);
            ToolTip1.SetToolTip(cb_dont_show_commission, GlobalString.tooltip_cb_dont_show_commission);
            ToolTip1.SetToolTip(cb_dont_show_deliveryman_price, GlobalString.tooltip_cb_dont_show_deliveryman_price);
            ToolTip1.SetToolTip(cb_dont_show_discount, GlobalString.tooltip_cb_dont_show_discount);
            ToolTip1.SetToolTip(cb_dont_show_tax, GlobalString.tooltip_cb_dont_show_tax);
            ToolTip1.SetToolTip(cb_dont_show_unit, GlobalString.tooltip_cb_dont_show_unit);
            ToolTip1.SetToolTip(cb_selectAlarmNotification, GlobalString.tooltip_cb_play_sound);
            ToolTip1.SetToolTip(lbl_selectAlarmNotification, GlobalString.tooltip_cb_play_sound);
            ToolTip1.SetToolTip(cb_show_discount_for_each_product, GlobalString.tooltip_cb_show_discount_for_each_product);
            ToolTip1.SetToolTip(cb_show_firstname, GlobalString.tooltip_cb_show_firstname);
            ToolTip1.SetToolTip(cb_show_notification, GlobalString.tooltip_cb_show_notification);
            ToolTip1.SetToolTip(cb_show_editPoductProviderSender, GlobalString.tooltip_cb_show_product_strick_provider);
            ToolTip1.SetToolTip(cb_showOperator, GlobalString.tooltip_cb_showOperator);
            ToolTip1.SetToolTip(cb_type_address_for_provider, GlobalString.tooltip_cb_type_address_for_provider);
            ToolTip1.SetToolTip(cb_showJust3NumberOfOrderCode, GlobalString.tooltip_cb_showJust3NumberOfOrderCode);
            ToolTip1.SetToolTip(cb_showJust3NumberOfOrderCodeProviders, GlobalString.tooltip_cb_showJust3NumberOfOrderCode);
            ToolTip1.SetToolTip(cb_showBarcode, GlobalString.tooltip_tb_showBarcode);
            ToolTip1.SetToolTip(cb_showBranchName, GlobalString.tooltip_tb_showBranchName);
            ToolTip1.SetToolTip(cbSelectFont, GlobalString.tooltip_cbSelectFont);
            ToolTip1.SetToolTip(listBoxCallerIdIp, GlobalString.tooltip_listBoxCallerIdIp);
            ToolTip1.SetToolTip(tb_addIpToCallerId, GlobalString.tooltip_tb_addIpToCallerId);
            ToolTip1.SetToolTip(tb_orderNumberSeparatorCharacter, GlobalString.tooltip_tb_orderNumberSeparatorCharacter);
            ToolTip1.SetToolTip(cb_selectPagerAlarmDingAtFirst, GlobalString.tooltip_cb_selectSoundDingForPager);
            ToolTip1.SetToolTip(lbl_selectAlarmVoiceAtFirst, GlobalString.tooltip_cb_selectSoundDingForPager);
            ToolTip1.SetToolTip(tb_numberPagerVoice, GlobalString.tooltip_tb_numberPagerVoice);
            ToolTip1.SetToolTip(cb_locationAddress, GlobalString.tooltip_tb_numberPagerVoice);
            ToolTip1.SetToolTip(cb_locationAddress, GlobalString.tooltip_cb_locationAddress);
            ToolTip1.SetToolTip(cb_manualAddress, GlobalString.tooltip_cb_manualAddress);
            ToolTip1.SetToolTip(cb_showPriceInToman, GlobalString.tooltip_cb_showPriceInToman);
            ToolTip1.SetToolTip(cb_showPriceInRial, GlobalString.tooltip_cb_showPriceInRial);
            ToolTip1.SetToolTip(cb_showPriceInProvider, GlobalString.tooltip_cb_showPriceInProvider);
            ToolTip1.SetToolTip(lbl_statusEditOrderForDeleteProductPrinter, GlobalString.tooltip_lbl_statusEditOrderForDeleteProductPrinter);
            ToolTip1.SetToolTip(gb_mi_restoreBackup, GlobalString.tooltip_mi_gb_backup);
            ToolTip1.SetToolTip(btn_mi_checkNet_telnetec, GlobalString.tooltip_mi_btn_check_telnetec);
            ToolTip1.SetToolTip(btn_mi_checkNet_aparat, GlobalString.tooltip_mi_btn_check_aparat);
            ToolTip1.SetToolTip(btn_mi_checkNet_arvancloud, GlobalString.tooltip_mi_btn_check_arvancloud);
            ToolTip1.SetToolTip(btn_mi_checkNet_google, GlobalString.tooltip_mi_btn_check_google);
            ToolTip1.SetToolTip(btn_mi_checkNet_irancell, GlobalString.tooltip_mi_btn_check_irancell);
            ToolTip1.SetToolTip(btn_mi_checkNet_tci, GlobalString.tooltip_mi_btn_check_tci);
            ToolTip1.SetToolTip(btn_mi_checkNet_yourServer, GlobalString.tooltip_mi_btn_check_yourServer);
            ToolTip1.SetToolTip(cb_mergeTotalPrice, GlobalString.tooltip_cb_merge_tax);
            ToolTip1.SetToolTip(cb_show_tax_in_product, GlobalString.tooltip_cb_merge_tax);
            ToolTip1.SetToolTip(rb_launcherCallerID, GlobalString.tooltip_rb_launcherCallerID);
            ToolTip1.SetToolTip(cb_showNumberOfUserOrdersInSecretary, GlobalString.tooltip_cb_showNumberOfUserOrders);
            ToolTip1.SetToolTip(cb_showNumberOfUserOrdersInProvider, GlobalString.tooltip_cb_showNumberOfUserOrders);


            // The other-system-info grid is exposed through publicDgv_otherSystemInfo.
            publicDgv_otherSystemInfo = dgv_otherSystemInfo;
            // Grid event handlers are attached here, and the grid setup runs between the
            // double-click and content-click handlers.
            dgv_callerIdInfo.CellDoubleClick += dgv_callerIdInfo_CellDoubleClick;
            InitializeCallerIdGrid();

            dgv_callerIdInfo.CellContentClick += dgv_callerIdInfo_CellContentClick;

            // With OwnerDrawFixed the list box paints nothing by itself; each item is drawn by
            // listBox_callerIDDevice_DrawItem.
            listBox_callerIDDevice.DrawMode = DrawMode.OwnerDrawFixed;
            listBox_callerIDDevice.DrawItem += listBox_callerIDDevice_DrawItem;


            // firstIPFinded is read right after RefreshFirstIP. When at least one local printer is
            // configured, the printer server IP becomes firstIPFinded with source LocalPrinter.
            // With none configured, an IP found by network discovery is kept, and any other source
            // clears the IP and sets source None.
            RefreshFirstIP();
            if (Program.TelnetecSetting.localPrinterInfos.Count > 0)
            {
                Program.TelnetecSetting.server_ip_printer = firstIPFinded;
                Program.TelnetecSetting.server_ip_source = ServerIpSource.LocalPrinter;
            }
            else if (Program.TelnetecSetting.server_ip_source != ServerIpSource.NetworkDiscovery)
            {
                Program.TelnetecSetting.server_ip_printer = "";
                Program.TelnetecSetting.server_ip_source = ServerIpSource.None;
            }

            // The caller ID server IP is filled with firstIPFinded only when caller ID is marked
            // as connected and no IP is stored yet, so an existing IP is never overwritten here.
            if (Program.TelnetecSetting.isConnectedToCallerID && string.IsNullOrEmpty(Program.TelnetecSetting.server_ip_caller_id))
            {
                Program.TelnetecSetting.server_ip_caller_id = firstIPFinded;
            }

            // Shows this machine's IP, the printer server IP and the caller ID IP chosen above.
            setIpsToLbl();


            // An empty offline port is replaced by the default "60019" and saved back into the
            // settings before it is shown.
            if (string.IsNullOrEmpty(Program.TelnetecSetting.local_server_offline_port))
            {
                Program.TelnetecSetting.local_server_offline_port = "60019";
            }
            tb_offline_server_port.Text = Program.TelnetecSetting.local_server_offline_port;
            lbl_textDistVersion.Text = GlobalString.owin_dist_version + " " + Program.TelnetecSetting.offline_secretary_release_version;


            // The stored offline orders file holds the body of a JSON object, so it is wrapped in
            // braces before parsing. A parse error is caught and leaves dicOrderInfo null, and in
            // that case no offline orders are loaded.
            string json = "{" + FilesHelper.ReadEncryptedFile(Path.Combine(Program.pathFile, Program.cachePath, Program.jsonOfflineOrdersPath)) + "}";

            Dictionary<string, OfflineOrderBody> dicOrderInfo = null;
            try
            {
                dicOrderInfo = Helper.DeserializeFromJson<Dictionary<string, OfflineOrderBody>>(json);

            }
            catch (Exception ex)
            {
            }

            if (dicOrderInfo != null)
            {
                foreach (var item in dicOrderInfo)
                {
                    uint key;
                    // Only entries whose key parses as an unsigned integer reach the grid. A key
                    // of "102" is added, while "abc" or "-5" is skipped.
                    if (uint.TryParse(item.Key.ToString(), out key))
                    {
                        NewOfflineOrderToGrid(Helper.CreateOfflineOrderGrid(item.Value));
                    }
                }
            }

            // This file is read without the brace wrapping or a try block. A non-null result
            // replaces offlineOrderRegistered, and each registered order is then added to its
            // grid.
            ConcurrentDictionary<string, OfflineOrderGrid> loadOfflineOrderRegistered = Helper.DeserializeFromJson<ConcurrentDictionary<string, OfflineOrderGrid>>(FilesHelper.ReadEncryptedFile(Path.Combine(Program.pathFile, Program.cachePath, Program.jsonOfflineOrdersRegisteredPath)));

            if (loadOfflineOrderRegistered != null)
            {
                offlineOrderRegistered = loadOfflineOrderRegistered;
                foreach (var offlineOrderRDone in offlineOrderRegistered)
                {
                    NewRegisteredOrder(offlineOrderRDone.Value);
                }
            }
            LoadPosTransactionsToGrid();

            // Each folder's position in the returned list picks its button, and only positions 0
            // to 4 have one. A folder is shown only if its name parses as a date. A folder at
            // position 1 whose name is not a date leaves that button hidden and does not shift
            // later folders onto it.
            List<DirectoryInfo> backupFolders = FilesHelper.GetAllBackupFolders();
            for (int i = 0; i < backupFolders.Count; i++)
            {
                string folderName = backupFolders[i].Name;
                DateTime date;
                if (DateTime.TryParse(folderName, out date))
                {
                    if (i == 0)
                    {
                        btn_mi_dataRecoverytoday.Text = folderName;
                        btn_mi_dataRecoverytoday.Visible = true;
                    }
                    else if (i == 1)
                    {
                        btn_mi_dataRecovery1day.Text = folderName;
                        btn_mi_dataRecovery1day.Visible = true;
                    }
                    else if (i == 2)
                    {
                        btn_mi_dataRecovery2days.Text = folderName;
                        btn_mi_dataRecovery2days.Visible = true;
                    }
                    else if (i == 3)
                    {
                        btn_mi_dataRecovery3days.Text = folderName;
                        btn_mi_dataRecovery3days.Visible = true;
                    }
                    else if (i == 4)
                    {
                        btn_mi_dataRecovery4days.Text = folderName;
                        btn_mi_dataRecovery4days.Visible = true;
                    }
                }

            }

            // componentInit turns true only after every control above has been filled from the
            // settings.
            componentInit = true;


            // The local server is started after the form is filled, and it runs asynchronously, so
            // initForm does not wait for it.
            changeLocalServerPort();

            // If the running version is older than the last version reported by the server, the
            // update path runs; otherwise the internet-check step is set to -1.
            if (Helper.version1BeforVersion2(Application.ProductVersion, Program.TelnetecSetting.last_version_know_from_server))
            {
                updateIfAvaible(null);
            }
            else
            {
                setStepCheckInternet(-1);
            }


            // A logo file on disk is preferred. Without one, a non-empty logo setting starts an
            // asynchronous download. Any exception in this block is caught, so a bad logo does not
            // stop the form from opening.
            try
            {
                if (!string.IsNullOrEmpty(Program.TelnetecSetting.logoImageFilePath) && File.Exists(Program.TelnetecSetting.logoImageFilePath))
                {
                    pb_logo.Image = Image.FromFile(Program.TelnetecSetting.logoImageFilePath);
                }
                else if (!string.IsNullOrEmpty(Program.TelnetecSetting.logo))
                    Helper.SafeExecuteAsync(() => downloadLogoAsync(), "downloadLogoAsync");
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Pushes the three IPs into their text boxes, with each label's caption set just before
        /// its value.
        /// </summary>
        public void setIpsToLbl()
        {
            setIpsToLblCallerId_MyIp(firstIPFinded);
            setIpsToLblCallerId_PrinterIp(Program.TelnetecSetting.server_ip_printer);
            setIpsToLblCallerId_CallerIdIp(Program.TelnetecSetting.server_ip_caller_id);
        }
        /// <summary>
        /// The label caption and the IP text are both set through Helper.SetTextControlInvoker; the
        /// two methods below follow the same pattern.
        /// </summary>
        public void setIpsToLblCallerId_MyIp(string ip)
        {
            Helper.SetTextControlInvoker(lbl_myIp, GlobalString.your_ip);
            Helper.SetTextControlInvoker(tb_myIp, ip);
        }
        public void setIpsToLblCallerId_PrinterIp(string ip)
        {
            Helper.SetTextControlInvoker(lbl_ipPrinterSystem, GlobalString.server_ip_printer);
            Helper.SetTextControlInvoker(tb_ipPrinterSystem, ip);
        }
        public void setIpsToLblCallerId_CallerIdIp(string ip)
        {
            Helper.SetTextControlInvoker(lbl_ipCallerIDSystem, GlobalString.server_ip_caller_id);
            Helper.SetTextControlInvoker(tb_ipCallerIDSystem, ip);
        }



        /// <summary>
        /// try to use same ulr and port for local server
        /// </summary>
        private void changeLocalServerPort()
        {
            // The server is made ready before RunServer is tried. If the first start fails,
            // setNetSharingLocalServer runs, and only when it reports success is the start tried
            // once more. If that also fails, the user is asked. Retry calls this method again,
            // which queues a fresh asynchronous attempt, and Cancel ends it. When net sharing
            // returns false, the method gives up silently.
            Helper.SafeExecuteAsync(
                                    async () =>
                                    {
                                        await Program.EnsureLocalServerReady();
                                        if (!Program.localServer.RunServer())
                                        {
                                            if (await setNetSharingLocalServer())
                                            {
                                                if (!Program.localServer.RunServer())
                                                {
                                                    if (MessageBox.Show(GlobalString.problem_in_run_local_server, null, MessageBoxButtons.RetryCancel, MessageBoxIcon.Question) == DialogResult.Retry)
                                                        changeLocalServerPort();
                                                }
                                            }
                                        }

                                    }, "changeLocalServerPort");
        }

        private void AnimationTimerReconnecting_Tick(object sender, EventArgs e)
        {
            // The dot count cycles 0, 1, 2, 3 and back to 0, so the label shows the reconnecting
            // text followed by zero to three dots.
            AnimationTimerReconnectingDotCount = (AnimationTimerReconnectingDotCount + 1) % 4;
            lbl_establishingConnection.Text = GlobalString.reconnecting + new string('.', AnimationTimerReconnectingDotCount);
        }

        public void NewOfflineOrderToPrint(OfflineOrderBody info)
        {
            // Pending offline orders are sent to the server before this order is printed.
            sendOfflineOrderToServer();

            // Conversion and printing run on a separately started task, so the caller returns
            // without waiting for the printer.
            Task task = new Task(() =>
            {
                printOrder(Helper.convertToOrderInfo(info));
            });
            task.Start();
        }
    }
}
