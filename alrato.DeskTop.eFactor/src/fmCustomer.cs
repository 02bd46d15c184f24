/*
 * Shows the shared customer table in a read-only grid. It opens fmCustomerUpdate for inserts and
 * edits, and when either returns OK it reloads the table and moves to the saved Sn. Deletion calls
 * cCustomer.UpdateData with 3 directly and, on success, only raises cVariable.bReladCustomer. Each
 * reload refills dtCustomer through GetData and then writes a type name into sType for every row.
 */
#pragma warning disable IDE1006, CS8618, CS8602, CS8604, CS8605, CS8625

namespace alrato.DeskTop.eFactor
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using alrato.DeskTop.Global;
    using alrato.DeskTop.eFactor.BaseForm;
    using DevExpress.XtraGrid.Columns;

    /// <summary>
    /// Lists the company's customers from the shared cVariable.dsBaseData; fmCustomerUpdate adds
    /// and edits them.
    /// </summary>
    public class fmCustomer : FmData
    {
        /// <summary>
        /// Shared by both update dialogs and by the delete. Its dtTarget points at the table the
        /// grid shows.
        /// </summary>
        private cCustomer obData;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private System.ComponentModel.IContainer components = null;

        public fmCustomer() : base()
        {
            InitializeComponent();
            obData = new cCustomer();
            // fmCustomerUpdate finds its row in dtTarget by Sn, so this is the table the grid shows.
            obData.dtTarget = cVariable.dsBaseData.dtCustomer;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            // On OK the table is reloaded and the grid moves to the Sn the dialog saved.
            using (fmCustomerUpdate fm = new fmCustomerUpdate(obData))
            {
                fm.TypeCall = 1;
                fm.Sn = 0;
                if (fm.ShowDialog() != DialogResult.OK) return;
                btnReload_Click(btnReload, e);
                LocatRecord(fm.Sn);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (bs.Count == 0) return;
            using (fmCustomerUpdate fm = new fmCustomerUpdate(obData))
            {
                fm.TypeCall = 2;
                fm.Sn = ((DataRowView)bs.Current)["Sn"];
                if (fm.ShowDialog() != DialogResult.OK) return;
                btnReload_Click(btnReload, e);
                LocatRecord(fm.Sn);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (bs.Count == 0) return;
            if (cDevMessageBox.Show(3, 0, "آیا رکورد جاری حذف شود", string.Empty, string.Empty, true) != DialogResult.Yes) return;
            // The delete goes through UpdateData with 3 on mData.Sn. The grid is not reloaded
            // here; only bReladCustomer is raised on success.
            obData.mData.Sn = ((DataRowView)bs.Current)["Sn"];
            obData.UpdateData(3);
            if (obData.ErrorNumber != 0)
                cDevMessageBox.Show(0, obData.ErrorNumber, obData.ErrorMessage, obData.ErrorMessageBase, string.Empty, false);
            else
                cVariable.bReladCustomer = true;
        }

        private void bs_CurrentChanged(object sender, EventArgs e)
        {
            // Edit and delete stay disabled while the table is empty.
            btnEdit.Enabled = bs.Count > 0;
            btnDel.Enabled = btnEdit.Enabled;
        }

        private void fmCustomer_Load(object sender, EventArgs e)
        {
            // The binding source takes the whole data set, and its DataMember dtCustomer, set in
            // InitializeComponent, picks the table.
            bs.DataSource = cVariable.dsBaseData;
            btnReload_Click(btnReload, e);
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            // After GetData refills dtCustomer, each row's sType is written from SnRefType. The
            // (byte) cast unboxes, so a DBNull or a non-byte value there throws.
            obData.GetData(cVariable.dsBaseData.dtCustomer);
            // The type name is not in CustomerTbl; it is filled in as FmMain does after each load.
            foreach (DataRow drCus in cVariable.dsBaseData.dtCustomer)
                drCus["sType"] = cSetRef.GetCustomerTypeName((byte)drCus["SnRefType"]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid columns bind by FieldName to dtCustomer, including the sType column filled on
        /// reload.
        /// </summary>
        private void InitializeComponent()
        {
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bs).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DBGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridViewData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelTops).BeginInit();
            SuspendLayout();
            // 
            // btnDel
            // 
            btnDel.Size = new Size(70, 34);
            btnDel.Text = "حذف";
            btnDel.Click += new EventHandler(btnDel_Click);
            // 
            // btnEdit
            // 
            btnEdit.Size = new Size(70, 34);
            btnEdit.Text = "ویرایش";
            btnEdit.Click += new EventHandler(btnEdit_Click);
            // 
            // btnInsert
            // 
            btnInsert.Size = new Size(70, 34);
            btnInsert.Text = "جدید";
            btnInsert.Click += new EventHandler(btnInsert_Click);
            // 
            // btnReload
            // 
            btnReload.Size = new Size(70, 34);
            btnReload.Text = "بازخوانی";
            btnReload.Click += new EventHandler(btnReload_Click);
            // 
            // bs
            // 
            bs.DataMember = "dtCustomer";
            bs.CurrentChanged += new EventHandler(bs_CurrentChanged);
            // 
            // GridViewData
            // 
            GridViewData.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5 });
            GridViewData.OptionsBehavior.AutoPopulateColumns = false;
            GridViewData.OptionsBehavior.Editable = false;
            GridViewData.OptionsBehavior.ReadOnly = true;
            GridViewData.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "کد";
            gridColumn1.FieldName = "sCode";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "نام";
            gridColumn2.FieldName = "sName";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 150;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "نام خانوادگی";
            gridColumn3.FieldName = "sFamily";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 150;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "نوع";
            gridColumn4.FieldName = "sType";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 100;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "کد ملی / شناسه ملی";
            gridColumn5.FieldName = "NationalCode";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 120;
            // 
            // fmCustomer
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(934, 454);
            Name = "fmCustomer";
            Text = "خریداران";
            Load += new EventHandler(fmCustomer_Load);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bs).EndInit();
            ((System.ComponentModel.ISupportInitialize)DBGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridViewData).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelTops).EndInit();
            ResumeLayout(false);
        }
    }
}
