using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using alrato.DeskTop.eFactor;
using DevExpress.XtraEditors;
using Xunit;

namespace Enterprise.Tests.eFactor
{
    /// <summary>The base-data lists, opened as FmMain opens them, and the dialogs their buttons open.</summary>
    [Collection("eFactor")]
    public class BaseDataFormsTests
    {
        /// <summary>Runs a list's handler; the dialog of type T it opens is filled by fill, which saves it.</summary>
        static List<string> Dialog<T>(Form list, string handler, Action<T> fill) where T : Form
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Modal);
                if (f == null) return;
                timer.Stop();
                fill(f);
                seen.AddRange(Ui.Click(f, "btnSave_Click"));
                if (f.DialogResult != DialogResult.OK) f.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            try { list.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, EventArgs.Empty }); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        static DataRowView Current(Form list) => (DataRowView)Ui.Get<BindingSource>(list, "bs").Current;

        static T Opened<T>(T fm) where T : Form
        {
            Assert.Empty(Ui.Answer(DialogResult.OK, fm.Show));
            return fm;
        }

        [Fact]
        public void GoodsAndServicesListAddsEditsAndDeletes()
        {
            new cEntityUnits().GetData(cVariable.dsBaseData.dtEntityUnits);
            using (var list = Opened(new fmEntitys()))
            {
                Assert.True(Ui.Get<BindingSource>(list, "bs").Count >= 3);
                Assert.Empty(Dialog<fmEntityUpdate>(list, "btnInsert_Click", up =>
                {
                    Ui.Get<TextEdit>(up, "textBoxsCode").Text = "E-1";
                    Ui.Get<TextEdit>(up, "textBoxsName").Text = "مداد";
                    Ui.Get<TextEdit>(up, "textBoxsCodeGlobal").Text = "2330001234598";
                }));
                object sn = Current(list)["Sn"];
                Assert.Equal("مداد", Current(list)["sName"]);

                Assert.Empty(Dialog<fmEntityUpdate>(list, "btnEdit_Click", up => Ui.Get<TextEdit>(up, "textBoxsName").Text = "مداد سیاه"));
                Ui.Click(list, "btnReload_Click");
                Ui.Get<BindingSource>(list, "bs").Position = Ui.Get<BindingSource>(list, "bs").Find("Sn", sn);
                Assert.Equal("مداد سیاه", Current(list)["sName"]);

                Assert.Single(Ui.Click(list, "btnDel_Click", DialogResult.Yes));
                Ui.Click(list, "btnReload_Click");
                Assert.Equal(-1, Ui.Get<BindingSource>(list, "bs").Find("Sn", sn));
            }
        }

        [Fact]
        public void CustomersListAddsEditsAndDeletes()
        {
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("CustomerTypeTbl", cVariable.dsBaseData.dtCustomerType);
            using (var list = Opened(new fmCustomer()))
            {
                Assert.Contains(cVariable.dsBaseData.dtCustomer, r => r.sCode == "1001" && (string)r["sNameCompelete"] == "علی رضایی");
                Assert.Empty(Dialog<fmCustomerUpdate>(list, "btnInsert_Click", up =>
                {
                    Ui.Get<TextEdit>(up, "textBoxsCode").Text = "C-9";
                    Ui.Get<TextEdit>(up, "textBoxsName").Text = "مینا";
                    Ui.Get<TextEdit>(up, "textBoxsFamily").Text = "کاظمی";
                }));
                object sn = Current(list)["Sn"];
                Assert.Equal("مینا کاظمی", Current(list)["sNameCompelete"]);
                Assert.Equal(cSetRef.GetCustomerTypeName((byte)Current(list)["SnRefType"]), Current(list)["sType"]);

                Assert.Empty(Dialog<fmCustomerUpdate>(list, "btnEdit_Click", up => Ui.Get<TextEdit>(up, "textBoxsFamily").Text = "احمدی"));
                Assert.Equal("مینا احمدی", Current(list)["sNameCompelete"]);

                Assert.Single(Ui.Click(list, "btnDel_Click", DialogResult.Yes));
                Ui.Click(list, "btnReload_Click");
                Assert.Equal(-1, Ui.Get<BindingSource>(list, "bs").Find("Sn", sn));
            }
        }

        [Fact]
        public void AddEditDialogCancelButtonClosesIt()
        {
            using (var up = new fmCustomerUpdate(new cCustomer()) { TypeCall = 1, Sn = 0 })
            using (var timer = new Timer { Interval = 50 })
            {
                int ticks = 0;
                timer.Tick += (s, e) => { if (++ticks == 2) Ui.Get<SimpleButton>(up, "btnClose").PerformClick(); else if (ticks > 40) up.DialogResult = DialogResult.Abort; };
                timer.Start();
                Assert.Equal(DialogResult.Cancel, up.ShowDialog());
            }
        }

        [Fact]
        public void SalesContractsListAddsEditsAndDeletesAndNeedsNumberAndCustomer()
        {
            new cCustomer().GetData(cVariable.dsBaseData.dtCustomer);
            using (var list = Opened(new FmSalesContract()))
            {
                Ui.Click(list, "btnInsert_Click");
                Ui.Get<TextEdit>(list, "EditsNumber").Text = "Q-1";
                Assert.False(Ui.Get<SimpleButton>(list, "btnSaveEdit").Enabled);
                Ui.Get<LookUpEdit>(list, "DBCustomer").EditValue = 1;
                Ui.Get<TextEdit>(list, "EditPrice").Text = "900000";
                Assert.Empty(Ui.Click(list, "btnSaveEdit_Click"));
                int sn = (int)Current(list)["Sn"];
                Assert.Equal("علی رضایی", Current(list)["sNameCustomer"]);

                Ui.Click(list, "btnEdit_Click");
                Assert.Equal("Q-1", Ui.Get<TextEdit>(list, "EditsNumber").Text);
                Ui.Get<TextEdit>(list, "EditPrice").Text = "950000";
                Assert.Empty(Ui.Click(list, "btnSaveEdit_Click"));
                Ui.Click(list, "btnReload_Click");
                Ui.Get<BindingSource>(list, "bs").Position = Ui.Get<BindingSource>(list, "bs").Find("Sn", sn);
                Assert.Equal(950000m, Current(list)["Price"]);

                Assert.Single(Ui.Click(list, "btnDel_Click", DialogResult.Yes));
                Ui.Click(list, "btnReload_Click");
                Assert.Equal(-1, Ui.Get<BindingSource>(list, "bs").Find("Sn", sn));
            }
        }

        [Fact]
        public void CitiesListAddsEditsAndDeletesThroughTheCityDialog()
        {
            alrato.DeskTop.DataLayer.cVariable.obCmn.GetCmnData("CitysTbl", cVariable.dsBaseData.dtCitysTbl);
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("Provinces", cVariable.dsBaseData.dtProvince);
            using (var list = Opened(new FmCity()))
            {
                Assert.Empty(Dialog<FmCityUpdate>(list, "btnInsert_Click", up =>
                {
                    Assert.False(Ui.Get<SimpleButton>(up, "btnSave").Enabled);
                    Ui.Get<LookUpEdit>(up, "DBProvince").EditValue = (byte)1;
                    Ui.Get<TextEdit>(up, "textBoxsName").Text = "کرج";
                }));
                object sn = Current(list)["Sn"];
                Assert.Equal("تهران", Current(list)["sNameProvince"]);

                Assert.Empty(Dialog<FmCityUpdate>(list, "btnEdit_Click", up => Ui.Get<TextEdit>(up, "textBoxsCodeBillOfLading").Text = "263"));
                Assert.Equal("263", Current(list)["sCodeBillOfLading"]);

                Assert.Single(Ui.Click(list, "btnDel_Click", DialogResult.Yes));
                Assert.Equal(-1, Ui.Get<BindingSource>(list, "bs").Find("Sn", sn));
                Assert.Single(Ui.Click(list, "btnDel_Click", DialogResult.No));
                Assert.Equal(2, Ui.Get<BindingSource>(list, "bs").Count);
            }
        }

        [Fact]
        public void GoodsListAddsCodesAndDeletesAndTheRunLineListsOnlyUncodedGoods()
        {
            using (var list = Opened(new FmGoods()))
            {
                Ui.Click(list, "btnInsert_Click");
                Assert.False(Ui.Get<SimpleButton>(list, "btnSaveEdit").Enabled);
                Ui.Get<TextEdit>(list, "textBoxsName").Text = "سیمان";
                Assert.Empty(Ui.Click(list, "btnSaveEdit_Click"));
                Assert.Equal("سیمان", Current(list)["sName"]);
            }
            using (var list = Opened(new FmGoods { TypeCallForm = 1 }))
            {
                Assert.Equal("سیمان", Current(list)["sName"]);
                Ui.Click(list, "btnEdit_Click");
                Ui.Get<TextEdit>(list, "textBoxsCodeGlobal").Text = "2720000000011";
                Assert.Empty(Ui.Click(list, "btnSaveEdit_Click"));
                Assert.Equal(0, Ui.Get<BindingSource>(list, "bs").Count);
            }
            using (var list = Opened(new FmGoods()))
            {
                Assert.Equal("2720000000011", Current(list)["sCodeGlobal"]);
                Assert.Single(Ui.Click(list, "btnDel_Click", DialogResult.Yes));
                Ui.Click(list, "btnReload_Click");
                Assert.Equal(0, Ui.Get<BindingSource>(list, "bs").Count);
            }
        }

        [Fact]
        public void FinanceListEditsTheCompanysContactAndTakesAndDeletesAPaymentOfTheScriptsYear()
        {
            // FmMain shows the finance screen to admins and to each company's RefUser.
            alrato.DeskTop.DataLayer.cVariable.obCmn.BasicInformation("UserFinancial", cVariable.dsBaseData.dtUserFinancial);
            Assert.Equal((short)0, cVariable.dsBaseData.dtUserFinancial.Select("Sn=1").Single()["RefUser"]);
            decimal paid;
            int snPay;
            using (var list = Opened(new FmFinancialCompany()))
            {
                var bs = Ui.Get<BindingSource>(list, "bs");
                bs.Position = bs.Find("Sn", (short)1);
                Assert.Empty(Dialog<FmFinancialUpdate>(list, "btnEdit_Click", up => Ui.Get<TextEdit>(up, "textBoxCPerson").Text = "حسین"));
                Assert.Equal("حسین", Current(list)["CPerson"]);
                paid = (decimal)Current(list)["PricePay"];

                // The script's year of the company: its edit saves, and «جدید» takes a confirmed payment against it.
                var pay = Ui.Get<BindingSource>(list, "bsPay");
                var detail = Ui.Get<BindingSource>(list, "bsDetail");
                detail.Position = detail.Find("iYear", (short)1405);
                Assert.Equal((short)1405, ((DataRowView)detail.Current)["iYear"]);
                Assert.Empty(Dialog<FmFinancialAnyYearUpdate>(list, "btnEditYear_Click", up => Ui.Get<TextEdit>(up, "textBoxPrice").Text = "60000000"));
                Assert.Equal(60000000m, ((DataRowView)detail.Current)["Price"]);
                int before = pay.Count;
                Assert.Empty(Dialog<FmFinancialPayUpdate>(list, "btnInsert_Click", up =>
                {
                    Ui.Get<TextEdit>(up, "EditDate").Text = "1405/09/20";
                    Ui.Get<TextEdit>(up, "textBoxPrice").Text = "2000000";
                    Ui.Get<CheckEdit>(up, "cBoxConfirm").Checked = true;
                }));
                Assert.Equal(before + 1, pay.Count);
                snPay = (int)((DataRowView)pay[pay.Find("iDatePay", 14050920)])["Sn"];
            }
            // Opened again, the company's paid sum counts the payment, which can be deleted.
            using (var list = Opened(new FmFinancialCompany()))
            {
                var bs = Ui.Get<BindingSource>(list, "bs");
                bs.Position = bs.Find("Sn", (short)1);
                Assert.Equal(paid + 2000000m, Current(list)["PricePay"]);
                var pay = Ui.Get<BindingSource>(list, "bsPay");
                var detail = Ui.Get<BindingSource>(list, "bsDetail");
                detail.Position = detail.Find("iYear", (short)1405);
                int count = pay.Count;
                pay.Position = pay.Find("Sn", snPay);
                Assert.Single(Ui.Click(list, "btnDel_Click", DialogResult.No));
                Assert.Equal(count, pay.Count);
                Assert.Single(Ui.Click(list, "btnDel_Click", DialogResult.Yes));
                Assert.Equal(count - 1, pay.Count);
            }
        }
    }
}
