namespace EveMeep3.Pages
{
    partial class AssetsPage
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetsPage));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.showOwnedCheckbox = new System.Windows.Forms.CheckBox();
            this.browseTree = new System.Windows.Forms.TreeView();
            this.marketContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.typeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.searchPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.searchCombo = new System.Windows.Forms.ComboBox();
            this.searchListbox = new System.Windows.Forms.ListBox();
            this.locationTab = new System.Windows.Forms.TabPage();
            this.locationListView = new System.Windows.Forms.ListView();
            this.locName = new System.Windows.Forms.ColumnHeader();
            this.contentPanel = new EveMeep3.UserControls.PageContentPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.marketContextMenu.SuspendLayout();
            this.searchPage.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.locationTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.contentPanel, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(716, 536);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.searchPage);
            this.tabControl1.Controls.Add(this.locationTab);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(30, 3);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(300, 530);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(292, 504);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Browse";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.showOwnedCheckbox, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.browseTree, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(292, 504);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // showOwnedCheckbox
            // 
            this.showOwnedCheckbox.AutoSize = true;
            this.showOwnedCheckbox.Location = new System.Drawing.Point(3, 3);
            this.showOwnedCheckbox.Name = "showOwnedCheckbox";
            this.showOwnedCheckbox.Size = new System.Drawing.Size(111, 17);
            this.showOwnedCheckbox.TabIndex = 1;
            this.showOwnedCheckbox.Text = "Show Only Assets";
            this.showOwnedCheckbox.UseVisualStyleBackColor = true;
            this.showOwnedCheckbox.CheckedChanged += new System.EventHandler(this.showOwnedCheckbox_CheckedChanged);
            // 
            // browseTree
            // 
            this.browseTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.browseTree.ContextMenuStrip = this.marketContextMenu;
            this.browseTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browseTree.Location = new System.Drawing.Point(0, 23);
            this.browseTree.Margin = new System.Windows.Forms.Padding(0);
            this.browseTree.Name = "browseTree";
            this.browseTree.Size = new System.Drawing.Size(292, 481);
            this.browseTree.TabIndex = 0;
            this.browseTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.browseTree_AfterSelect);
            // 
            // marketContextMenu
            // 
            this.marketContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showInfoToolStripMenuItem,
            this.typeMenu});
            this.marketContextMenu.Name = "contextMenuStrip1";
            this.marketContextMenu.Size = new System.Drawing.Size(156, 48);
            this.marketContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.marketContextMenu_Opening);
            // 
            // showInfoToolStripMenuItem
            // 
            this.showInfoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("showInfoToolStripMenuItem.Image")));
            this.showInfoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.showInfoToolStripMenuItem.Name = "showInfoToolStripMenuItem";
            this.showInfoToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.showInfoToolStripMenuItem.Text = "Show Info";
            this.showInfoToolStripMenuItem.Click += new System.EventHandler(this.showInfoToolStripMenuItem_Click);
            // 
            // typeMenu
            // 
            this.typeMenu.Image = ((System.Drawing.Image)(resources.GetObject("typeMenu.Image")));
            this.typeMenu.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.typeMenu.Name = "typeMenu";
            this.typeMenu.Size = new System.Drawing.Size(155, 22);
            this.typeMenu.Text = "View Item Type";
            this.typeMenu.Click += new System.EventHandler(this.typeMenu_Click);
            // 
            // searchPage
            // 
            this.searchPage.Controls.Add(this.tableLayoutPanel2);
            this.searchPage.Location = new System.Drawing.Point(4, 22);
            this.searchPage.Margin = new System.Windows.Forms.Padding(0);
            this.searchPage.Name = "searchPage";
            this.searchPage.Size = new System.Drawing.Size(292, 504);
            this.searchPage.TabIndex = 1;
            this.searchPage.Text = "Search";
            this.searchPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.searchCombo, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.searchListbox, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(292, 504);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // searchCombo
            // 
            this.searchCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.searchCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.searchCombo.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchCombo.FormattingEnabled = true;
            this.searchCombo.Location = new System.Drawing.Point(3, 3);
            this.searchCombo.Name = "searchCombo";
            this.searchCombo.Size = new System.Drawing.Size(286, 21);
            this.searchCombo.TabIndex = 0;
            // 
            // searchListbox
            // 
            this.searchListbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.searchListbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchListbox.FormattingEnabled = true;
            this.searchListbox.Location = new System.Drawing.Point(0, 27);
            this.searchListbox.Margin = new System.Windows.Forms.Padding(0);
            this.searchListbox.Name = "searchListbox";
            this.searchListbox.Size = new System.Drawing.Size(292, 468);
            this.searchListbox.TabIndex = 1;
            this.searchListbox.SelectedIndexChanged += new System.EventHandler(this.searchListbox_SelectedIndexChanged);
            // 
            // locationTab
            // 
            this.locationTab.Controls.Add(this.locationListView);
            this.locationTab.Location = new System.Drawing.Point(4, 22);
            this.locationTab.Name = "locationTab";
            this.locationTab.Padding = new System.Windows.Forms.Padding(3);
            this.locationTab.Size = new System.Drawing.Size(292, 504);
            this.locationTab.TabIndex = 2;
            this.locationTab.Text = "Location";
            this.locationTab.UseVisualStyleBackColor = true;
            // 
            // locationListView
            // 
            this.locationListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.locationListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.locName});
            this.locationListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationListView.Location = new System.Drawing.Point(3, 3);
            this.locationListView.Name = "locationListView";
            this.locationListView.Size = new System.Drawing.Size(286, 498);
            this.locationListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.locationListView.TabIndex = 0;
            this.locationListView.UseCompatibleStateImageBehavior = false;
            this.locationListView.View = System.Windows.Forms.View.Details;
            this.locationListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.locationListView_ItemSelectionChanged);
            // 
            // locName
            // 
            this.locName.Text = "Location Name";
            this.locName.Width = 277;
            // 
            // contentPanel
            // 
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(306, 0);
            this.contentPanel.Margin = new System.Windows.Forms.Padding(0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(410, 536);
            this.contentPanel.TabIndex = 1;
            // 
            // AssetsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AssetsPage";
            this.Size = new System.Drawing.Size(716, 536);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.marketContextMenu.ResumeLayout(false);
            this.searchPage.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.locationTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TreeView browseTree;
        private System.Windows.Forms.TabPage searchPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ComboBox searchCombo;
        private System.Windows.Forms.ListBox searchListbox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox showOwnedCheckbox;
        private EveMeep3.UserControls.PageContentPanel contentPanel;
        private System.Windows.Forms.ContextMenuStrip marketContextMenu;
        private System.Windows.Forms.ToolStripMenuItem showInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem typeMenu;
        private System.Windows.Forms.TabPage locationTab;
        private System.Windows.Forms.ListView locationListView;
        private System.Windows.Forms.ColumnHeader locName;
    }
}
