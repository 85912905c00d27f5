namespace DrariVia.wegit
{
    partial class SeatControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は True、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeatControl));
            this.menuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menus_sale = new System.Windows.Forms.ToolStripMenuItem();
            this.menus_booking = new System.Windows.Forms.ToolStripMenuItem();
            this.menus_cancel = new System.Windows.Forms.ToolStripMenuItem();
            this.menus_refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.menus_selectall = new System.Windows.Forms.ToolStripMenuItem();
            this.menus_unselectall = new System.Windows.Forms.ToolStripMenuItem();
            this.IL1 = new System.Windows.Forms.ImageList(this.components);
            this.IL2 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menus_sale,
            this.menus_booking,
            this.menus_cancel,
            this.menus_refresh,
            this.menus_selectall,
            this.menus_unselectall});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(137, 136);
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menus_sale
            // 
            this.menus_sale.Name = "menus_sale";
            this.menus_sale.Size = new System.Drawing.Size(136, 22);
            this.menus_sale.Text = "Sale";
            // 
            // menus_booking
            // 
            this.menus_booking.Name = "menus_booking";
            this.menus_booking.Size = new System.Drawing.Size(136, 22);
            this.menus_booking.Text = "Booking";
            // 
            // menus_cancel
            // 
            this.menus_cancel.Name = "menus_cancel";
            this.menus_cancel.Size = new System.Drawing.Size(136, 22);
            this.menus_cancel.Text = "Cancel";
            // 
            // menus_refresh
            // 
            this.menus_refresh.Name = "menus_refresh";
            this.menus_refresh.Size = new System.Drawing.Size(136, 22);
            this.menus_refresh.Text = "Refresh";
            // 
            // menus_selectall
            // 
            this.menus_selectall.Name = "menus_selectall";
            this.menus_selectall.Size = new System.Drawing.Size(136, 22);
            this.menus_selectall.Text = "Select All";
            // 
            // menus_unselectall
            // 
            this.menus_unselectall.Name = "menus_unselectall";
            this.menus_unselectall.Size = new System.Drawing.Size(136, 22);
            this.menus_unselectall.Text = "Unselect All";
            // 
            // IL1
            // 
            this.IL1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IL1.ImageStream")));
            this.IL1.TransparentColor = System.Drawing.Color.Transparent;
            this.IL1.Images.SetKeyName(0, "steat_vacancy.png");
            this.IL1.Images.SetKeyName(1, "steat_sale.png");
            this.IL1.Images.SetKeyName(2, "book.png");
            this.IL1.Images.SetKeyName(3, "steat_delevery.png");
            this.IL1.Images.SetKeyName(4, "steat_way.png");
            this.IL1.Images.SetKeyName(5, "steat_selected.png");
            this.IL1.Images.SetKeyName(6, "steat_occupy.png");
            this.IL1.Images.SetKeyName(7, "steat_booking.png");
            // 
            // IL2
            // 
            this.IL2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IL2.ImageStream")));
            this.IL2.TransparentColor = System.Drawing.Color.Transparent;
            this.IL2.Images.SetKeyName(0, "null.png");
            this.IL2.Images.SetKeyName(1, "none.bmp");
            // 
            // SeatControl
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.SeatControl_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.SeatControl_DragOver);
            this.DoubleClick += new System.EventHandler(this.SeatControl_DoubleClick);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.SeatControl_PreviewKeyDown);
            this.menuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menus_refresh;
        private System.Windows.Forms.ToolStripMenuItem menus_selectall;
        private System.Windows.Forms.ToolStripMenuItem menus_unselectall;
        private System.Windows.Forms.ToolStripMenuItem menus_booking;
        private System.Windows.Forms.ToolStripMenuItem menus_sale;
        private System.Windows.Forms.ToolStripMenuItem menus_cancel;
        private System.Windows.Forms.ImageList IL1;
        private System.Windows.Forms.ImageList IL2;
    }
}
