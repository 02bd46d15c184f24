using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PrintEtiket.GartaRio
{
    public partial class FrmKalaImageGartaRio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmKalaImageGartaRio));
            panel2 = new Panel();
            button1 = new SimpleButton();
            btnAddNewImage = new SimpleButton();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            SuspendLayout();
            // 
            // panel2
            // 
            panel2.Controls.Add(button1);
            panel2.Controls.Add(btnAddNewImage);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(1091, 67);
            panel2.TabIndex = 12;
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button1.ImageOptions.Image = (Image)resources.GetObject("button1.ImageOptions.Image");
            button1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            button1.Location = new Point(803, 12);
            button1.Name = "button1";
            button1.Size = new Size(131, 45);
            button1.TabIndex = 4;
            button1.Text = "حذف تصویر";
            button1.Click += button1_Click;
            // 
            // btnAddNewImage
            // 
            btnAddNewImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnAddNewImage.ImageOptions.Image = (Image)resources.GetObject("btnAddNewImage.ImageOptions.Image");
            btnAddNewImage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            btnAddNewImage.Location = new Point(948, 12);
            btnAddNewImage.Name = "btnAddNewImage";
            btnAddNewImage.Size = new Size(131, 45);
            btnAddNewImage.TabIndex = 3;
            btnAddNewImage.Text = "ثبت تصویر";
            btnAddNewImage.Click += btnAddNewImage_Click;
            // 
            // gridControl1
            // 
            gridControl1.Dock = DockStyle.Fill;
            gridControl1.Location = new Point(0, 67);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new Size(1091, 501);
            gridControl1.TabIndex = 16;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.DoubleClick += gridView1_DoubleClick;
            // 
            // FrmKalaImageGartaRio
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1091, 568);
            Controls.Add(gridControl1);
            Controls.Add(panel2);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 178);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "FrmKalaImageGartaRio";
            RightToLeft = RightToLeft.Yes;
            Text = "تصویر محصولات";
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private Panel panel2;
        private SimpleButton btnAddNewImage;
        private SimpleButton button1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}
