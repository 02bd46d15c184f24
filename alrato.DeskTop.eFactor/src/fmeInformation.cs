/*
 * Looks up a taxpayer by the code in EditsCode through TaxApiService, shows the returned fields
 * read-only, and exposes the result to the caller through CustomerData. The constructor uses
 * TypeCall to set up the controls and runs a search straight away when a code is passed in. Each
 * search first initializes the service and then queries it, closing the splash before any message.
 * The update button closes with OK, while the close button and Escape close without OK.
 */
using TaxCollectData.Library.Dto.Content;

namespace alrato.DeskTop.eFactor
{
    public partial class fmeInformation : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only by btnSearch_Click, and set to null after a not-found search.
        /// </summary>
        private EconomicCodeModel _estelam;
        public EconomicCodeModel CustomerData => _estelam;

        /// <summary>
        /// For example, TypeCall 1 makes the code read-only and hides search; 2 shows both search
        /// and update; 3 shows search but hides update; any other value hides both and leaves the
        /// code editable.
        /// </summary>
        public fmeInformation(byte TypeCall, string _sCode)
        {
            InitializeComponent();
            btnSearch.Visible = (TypeCall == 2 || TypeCall == 3);
            EditsCode.Text = _sCode;
            EditsCode.ReadOnly = TypeCall == 1;
            btnUpdate.Visible = (TypeCall == 2);

            // This search runs before the form is shown, passing null event args.
            if (_sCode != string.Empty)
                btnSearch_Click(btnSearch, null);
        }

        private void fmeInformation_Load(object sender, EventArgs e)
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void fmeInformation_KeyDown(object? sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // Moves forward to the next tab-stop control, without entering nested children
                    // or wrapping around.
                    SelectNextControl(ActiveControl, true, true, false, false);
                    break;
                case Keys.Escape:
                    Close();
                    break;
            }
        }

        private void panelControl1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            // Cancel tells the caller not to use CustomerData.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void EditAddress_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void btnSearch_Click(object? sender, EventArgs? e)
        {
            // Disabled first, so a search that fails leaves update off even after an earlier
            // success.
            btnUpdate.Enabled = false;
            alrato.DeskTop.Global.cFunctions.devSplashShow("راه اندازی سرویس");
            try
            {
                // Runs on every search with the stored ID, private key and base URL; if it throws,
                // no query is sent.
                TaxCollectData.Library.Business.TaxApiService.Instance.Init(
                    alrato.Global.cVariable.IDTax,
                    new TaxCollectData.Library.Dto.Config.SignatoryConfig(alrato.Global.cVariable.PrivateKey, null),
                    new TaxCollectData.Library.Dto.Properties.NormalProperties(TaxCollectData.Library.Enums.ClientType.SELF_TSP, ""),
                    alrato.Global.cVariable.BaseUrl,
                    null,
                    null);
            }
            catch (Exception ex)
            {
                alrato.DeskTop.Global.cFunctions.devSplashClose();
                alrato.DeskTop.Global.cDevMessageBox.Show(1, 0, "خطا در راه اندازی سرویس . شناسه منحصر به فرد مالیاتی و محتوی کلید خصوصی را بررسی نمایید.", ex.Message, "خطا", false);
                return;
            }
            try
            {
                // The raw text of EditsCode is sent as entered.
                _estelam = TaxCollectData.Library.Business.TaxApiService.Instance.TaxApis.GetEconomicCodeInformation(EditsCode.Text);
            }
            catch (Exception ex)
            {
                alrato.DeskTop.Global.cFunctions.devSplashClose();
                alrato.DeskTop.Global.cDevMessageBox.Show(1, 0, "خطا در برقراری ارتباط با سرور سازمان مودیان مالیاتی.", ex.Message, "خطا", false);
                return;
            }
            alrato.DeskTop.Global.cFunctions.devSplashClose();
            // A null result means the code was not found. The fields keep whatever the previous
            // search set, and btnUpdate stays disabled.
            if (_estelam == null)
            {
                alrato.DeskTop.Global.cDevMessageBox.Show(2, 0, "با این کد / شناسه ملی اطلاعاتی در سامانه مودیان پیدا نشد..", string.Empty, string.Empty, false);
            }
            else
            {
                EditNameTrade.Text = _estelam.NameTrade;
                EditStatus.Text = cFunctions.GetTranslatorPhrase(1, _estelam.TaxpayerStatus);
                EditType.Text = cFunctions.GetTranslatorPhrase(1, _estelam.TaxpayerType);
                EditPostalcode.Text = _estelam.PostalcodeTaxpayer;
                EditAddress.Text = _estelam.AddressTaxpayer;
                btnUpdate.Enabled = true;
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // OK tells the caller that CustomerData holds a found result.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
