namespace GARRARIX
{
    partial class AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            disposed = true;
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE));
            MenuBar = new System.Windows.Forms.MenuStrip();
            FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            CustomMenu = new System.Windows.Forms.ToolStripMenuItem();
            GraphMenu = new System.Windows.Forms.ToolStripMenuItem();
            ToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            ToolBar = new System.Windows.Forms.ToolStrip();
            FileOpenButton = new System.Windows.Forms.ToolStripButton();
            FilePropButton = new System.Windows.Forms.ToolStripButton();
            PrintButton = new System.Windows.Forms.ToolStripButton();
            PrintPreviewButton = new System.Windows.Forms.ToolStripButton();
            GraphFullScaleButton = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            PointerToolButton = new System.Windows.Forms.ToolStripButton();
            ZoomToolButton = new System.Windows.Forms.ToolStripButton();
            PanToolButton = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            CrossButton = new System.Windows.Forms.ToolStripButton();
            ElevationAdjustingButton = new System.Windows.Forms.ToolStripButton();
            DetectorButton = new System.Windows.Forms.ToolStripButton();
            GraphPanel = new System.Windows.Forms.Panel();
            PanelLeft = new PEIENCENAELBKPMGCDGJOGMHEHCKGGLMMDBK.NDPFHMNIKJGENOEOJFGKEHEDLBAAJPGOFMIO();
            MenuBar.SuspendLayout();
            ToolBar.SuspendLayout();
            SuspendLayout();
            // 
            // MenuBar
            // 
            MenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { FileMenu, CustomMenu, GraphMenu, ToolsMenu, HelpMenu });
            MenuBar.Location = new System.Drawing.Point(0, 0);
            MenuBar.Name = "MainMenuStrip";
            MenuBar.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            MenuBar.Size = new System.Drawing.Size(884, 24);
            MenuBar.TabIndex = 0;
            MenuBar.Text = "menuStrip1";
            // 
            // FileMenu
            // 
            FileMenu.Name = "FileMenu";
            FileMenu.Size = new System.Drawing.Size(37, 20);
            FileMenu.Text = "ファイル";
            // 
            // CustomMenu
            // 
            CustomMenu.Name = "CustomMenu";
            CustomMenu.Size = new System.Drawing.Size(44, 20);
            CustomMenu.Text = "カスタム";
            // 
            // GraphMenu
            // 
            GraphMenu.Name = "GraphMenu";
            GraphMenu.Size = new System.Drawing.Size(51, 20);
            GraphMenu.Text = "グラフ(&G)";
            // 
            // ToolsMenu
            // 
            ToolsMenu.Name = "ToolsMenu";
            ToolsMenu.Size = new System.Drawing.Size(47, 20);
            ToolsMenu.Text = "ツール(&T)";
            // 
            // HelpMenu
            // 
            HelpMenu.Name = "HelpMenu";
            HelpMenu.Size = new System.Drawing.Size(44, 20);
            HelpMenu.Text = "ヘルプ";
            // 
            // ToolBar
            // 
            ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { FileOpenButton, FilePropButton, PrintButton, PrintPreviewButton, GraphFullScaleButton, toolStripSeparator1, PointerToolButton, ZoomToolButton, PanToolButton, toolStripSeparator2, CrossButton, ElevationAdjustingButton, DetectorButton });
            ToolBar.Location = new System.Drawing.Point(0, 24);
            ToolBar.Name = "ToolStrip";
            ToolBar.Size = new System.Drawing.Size(884, 25);
            ToolBar.TabIndex = 1;
            ToolBar.Text = "ToolStrip";
            // 
            // FileOpenButton
            // 
            FileOpenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            FileOpenButton.Image = Fennoro.Apps.DisplayLog.Properties.Resources.open;
            FileOpenButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            FileOpenButton.Name = "FileOpenButton";
            FileOpenButton.Size = new System.Drawing.Size(23, 22);
            FileOpenButton.Text = "ファイルを開く(&O)";
            // 
            // FilePropButton
            // 
            FilePropButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            FilePropButton.Image = Fennoro.Apps.DisplayLog.Properties.Resources.prop;
            FilePropButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            FilePropButton.Name = "FilePropButton";
            FilePropButton.Size = new System.Drawing.Size(23, 22);
            FilePropButton.Text = "ログファイルの情報";
            // 
            // PrintButton
            // 
            PrintButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            PrintButton.Image = Fennoro.Apps.DisplayLog.Properties.Resources.print;
            PrintButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            PrintButton.Name = "PrintButton";
            PrintButton.Size = new System.Drawing.Size(23, 22);
            PrintButton.Text = "印刷(&P)";
            // 
            // PrintPreviewButton
            // 
            PrintPreviewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            PrintPreviewButton.Image = Fennoro.Apps.DisplayLog.Properties.Resources.preview;
            PrintPreviewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            PrintPreviewButton.Name = "PrintPreviewButton";
            PrintPreviewButton.Size = new System.Drawing.Size(23, 22);
            PrintPreviewButton.Text = "印刷プレビュー";
            // 
            // GraphFullScaleButton
            // 
            GraphFullScaleButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            GraphFullScaleButton.Image = Fennoro.Apps.DisplayLog.Properties.Resources.autoscale;
            GraphFullScaleButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            GraphFullScaleButton.Name = "GraphFullScaleButton";
            GraphFullScaleButton.Size = new System.Drawing.Size(23, 22);
            GraphFullScaleButton.Text = "グラフ全域表示(&O)";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // PointerToolButton
            // 
            PointerToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            PointerToolButton.Image = Fennoro.Apps.DisplayLog.Properties.Resources.pointer;
            PointerToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            PointerToolButton.Name = "PointerToolButton";
            PointerToolButton.Size = new System.Drawing.Size(23, 22);
            PointerToolButton.Text = "ポインタ";
            // 
            // ZoomToolButton
            // 
            ZoomToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ZoomToolButton.Image = Fennoro.Apps.DisplayLog.Properties.Resources.zoom;
            ZoomToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            ZoomToolButton.Name = "ZoomToolButton";
            ZoomToolButton.Size = new System.Drawing.Size(23, 22);
            ZoomToolButton.Text = "ズーム";
            // 
            // PanToolButton
            // 
            PanToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            PanToolButton.Image = Fennoro.Apps.DisplayLog.Properties.Resources.hand;
            PanToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            PanToolButton.Name = "PanToolButton";
            PanToolButton.Size = new System.Drawing.Size(23, 22);
            PanToolButton.Text = "パン";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // CrossButton
            // 
            CrossButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            CrossButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            CrossButton.Name = "CrossButton";
            CrossButton.Size = new System.Drawing.Size(89, 22);
            CrossButton.Text = "重ね表示リスト";
            // 
            // ElevationAdjustingButton
            // 
            ElevationAdjustingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            ElevationAdjustingButton.Image = (System.Drawing.Image)resources.GetObject("ElevationAdjustingButton.Image");
            ElevationAdjustingButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            ElevationAdjustingButton.Name = "ElevationAdjustingButton";
            ElevationAdjustingButton.Size = new System.Drawing.Size(80, 22);
            ElevationAdjustingButton.Text = "標高の修正";
            // 
            // DetectorButton
            // 
            DetectorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            DetectorButton.Image = (System.Drawing.Image)resources.GetObject("DetectorButton.Image");
            DetectorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            DetectorButton.Name = "DetectorButton";
            DetectorButton.Size = new System.Drawing.Size(111, 22);
            DetectorButton.Text = "ポイント検出ツール";
            // 
            // GraphPanel
            // 
            GraphPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            GraphPanel.BackColor = System.Drawing.SystemColors.Control;
            GraphPanel.Location = new System.Drawing.Point(223, 48);
            GraphPanel.Margin = new System.Windows.Forms.Padding(2);
            GraphPanel.Name = "GraphPanel";
            GraphPanel.Size = new System.Drawing.Size(661, 460);
            GraphPanel.TabIndex = 3;
            // 
            // PanelLeft
            // 
            PanelLeft.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            PanelLeft.AutoSize = true;
            PanelLeft.BackColor = System.Drawing.SystemColors.Control;
            PanelLeft.Location = new System.Drawing.Point(0, 73);
            PanelLeft.Margin = new System.Windows.Forms.Padding(2);
            PanelLeft.Name = "PanelLeft";
            PanelLeft.Size = new System.Drawing.Size(232, 379);
            PanelLeft.TabIndex = 4;
            // 
            // AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            ClientSize = new System.Drawing.Size(884, 511);
            Controls.Add(PanelLeft);
            Controls.Add(GraphPanel);
            Controls.Add(ToolBar);
            Controls.Add(MenuBar);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = MenuBar;
            Margin = new System.Windows.Forms.Padding(2);
            MinimumSize = new System.Drawing.Size(849, 548);
            Name = "AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE";
            Text = "Display Log File";
            MenuBar.ResumeLayout(false);
            MenuBar.PerformLayout();
            ToolBar.ResumeLayout(false);
            ToolBar.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip MenuBar;
        private System.Windows.Forms.ToolStripMenuItem FileMenu;
        private System.Windows.Forms.ToolStripMenuItem CustomMenu;
        private System.Windows.Forms.ToolStripMenuItem GraphMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolsMenu;
        private System.Windows.Forms.ToolStripMenuItem HelpMenu;
        private System.Windows.Forms.ToolStrip ToolBar;
        private System.Windows.Forms.ToolStripButton FileOpenButton;
        private System.Windows.Forms.ToolStripButton FilePropButton;
        private System.Windows.Forms.ToolStripButton PrintButton;
        private System.Windows.Forms.ToolStripButton PrintPreviewButton;
        private System.Windows.Forms.ToolStripButton GraphFullScaleButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton PointerToolButton;
        private System.Windows.Forms.ToolStripButton ZoomToolButton;
        private System.Windows.Forms.ToolStripButton PanToolButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton CrossButton;
        private System.Windows.Forms.ToolStripButton ElevationAdjustingButton;
        private System.Windows.Forms.ToolStripButton DetectorButton;
        private System.Windows.Forms.Panel GraphPanel;
        private PEIENCENAELBKPMGCDGJOGMHEHCKGGLMMDBK.NDPFHMNIKJGENOEOJFGKEHEDLBAAJPGOFMIO PanelLeft;
    }
}
