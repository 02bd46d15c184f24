namespace PrintEtiket.Lanlafen;

partial class FrmKalaImageLanlafen
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKalaImageLanlafen));
            panel2 = new System.Windows.Forms.Panel();
            button1 = new DevExpress.XtraEditors.SimpleButton();
            btnAddNewImage = new DevExpress.XtraEditors.SimpleButton();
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
            panel2.Dock = System.Windows.Forms.DockStyle.Top;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(567, 67);
            panel2.TabIndex = 12;
            // 
            // button1
            // 
            button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            button1.Image = (System.Drawing.Image)resources.GetObject("button1.Image");
            button1.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            button1.Location = new System.Drawing.Point(12, 12);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(131, 45);
            button1.TabIndex = 4;
            button1.Text = "حذف تصویر";
            button1.Click += button1_Click;
            // 
            // btnAddNewImage
            // 
            btnAddNewImage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnAddNewImage.Image = (System.Drawing.Image)resources.GetObject("btnAddNewImage.Image");
            btnAddNewImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            btnAddNewImage.Location = new System.Drawing.Point(424, 12);
            btnAddNewImage.Name = "btnAddNewImage";
            btnAddNewImage.Size = new System.Drawing.Size(131, 45);
            btnAddNewImage.TabIndex = 3;
            btnAddNewImage.Text = "ثبت تصویر";
            btnAddNewImage.Click += btnAddNewImage_Click;
            // 
            // gridControl1
            // 
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.Location = new System.Drawing.Point(0, 67);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(567, 658);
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
            // FrmKalaImageLanlafen
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(567, 725);
            Controls.Add(gridControl1);
            Controls.Add(panel2);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            Name = "FrmKalaImageLanlafen";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Text = "تصویر محصولات";
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ResumeLayout(false);
        }

    #endregion
    private System.Windows.Forms.Panel panel2;
    private DevExpress.XtraEditors.SimpleButton btnAddNewImage;
    private DevExpress.XtraEditors.SimpleButton button1;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
}
