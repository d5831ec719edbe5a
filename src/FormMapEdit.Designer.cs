namespace IxdeRia
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using global::IxdeRia.Properties;

    public partial class FormMapEdit
    {

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            cbSizeMode = new ComboBox();
            label4 = new Label();
            tbImageSize = new TextBox();
            lbImageSize = new Label();
            tBarImageSize = new TrackBar();
            tbDescription = new TextBox();
            label3 = new Label();
            cbSizeOfMarker = new ComboBox();
            lbSizeOfMarker = new Label();
            cbType = new ComboBox();
            label1 = new Label();
            lView = new ListView();
            cbZone = new ComboBox();
            labelZone = new Label();
            cbPanel = new ComboBox();
            labelPanel = new Label();
            btCancel = new Button();
            btOK = new Button();
            ctxtMenu = new ContextMenuStrip(components);
            editToolStripMenuItem = new ToolStripMenuItem();
            deleteToolStripMenuItem = new ToolStripMenuItem();
            panelVoid = new Panel();
            panelTop = new Panel();
            panelBottom = new Panel();
            panelMain = new Panel();
            splitContainer = new SplitContainer();
            panelZone = new Panel();
            panelPanel = new Panel();
            panelSystem = new Panel();
            cbSystem = new ComboBox();
            labelSystem = new Label();
            panelType = new Panel();
            cbShowAll = new CheckBox();
            panelSizeOfMarker = new Panel();
            cbImportDescription = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)tBarImageSize).BeginInit();
            ctxtMenu.SuspendLayout();
            panelTop.SuspendLayout();
            panelBottom.SuspendLayout();
            panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            panelZone.SuspendLayout();
            panelPanel.SuspendLayout();
            panelSystem.SuspendLayout();
            panelType.SuspendLayout();
            panelSizeOfMarker.SuspendLayout();
            SuspendLayout();
            // 
            // cbSizeMode
            // 
            cbSizeMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSizeMode.FormattingEnabled = true;
            cbSizeMode.Location = new Point(596, 21);
            cbSizeMode.Name = "cbSizeMode";
            cbSizeMode.Size = new Size(94, 21);
            cbSizeMode.TabIndex = 9;
            cbSizeMode.SelectedIndexChanged += new EventHandler(cbSizeMode_SelectedIndexChanged);
            // 
            // label4
            // 
            label4.ForeColor = SystemColors.ControlText;
            label4.Location = new Point(486, 24);
            label4.Name = "label4";
            label4.Size = new Size(103, 13);
            label4.TabIndex = 5;
            label4.Text = "Size:";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbImageSize
            // 
            tbImageSize.Location = new Point(886, 21);
            tbImageSize.Name = "tbImageSize";
            tbImageSize.ReadOnly = true;
            tbImageSize.Size = new Size(43, 20);
            tbImageSize.TabIndex = 3;
            // 
            // lbImageSize
            // 
            lbImageSize.ForeColor = SystemColors.ControlText;
            lbImageSize.Location = new Point(708, 24);
            lbImageSize.Name = "lbImageSize";
            lbImageSize.Size = new Size(170, 13);
            lbImageSize.TabIndex = 2;
            lbImageSize.Text = "Image size (%):";
            lbImageSize.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tBarImageSize
            // 
            tBarImageSize.AutoSize = false;
            tBarImageSize.LargeChange = 1;
            tBarImageSize.Location = new Point(935, 21);
            tBarImageSize.Maximum = 200;
            tBarImageSize.Minimum = 1;
            tBarImageSize.Name = "tBarImageSize";
            tBarImageSize.Size = new Size(132, 27);
            tBarImageSize.TabIndex = 4;
            tBarImageSize.TickFrequency = 10;
            tBarImageSize.TickStyle = TickStyle.None;
            tBarImageSize.Value = 100;
            tBarImageSize.Scroll += new EventHandler(tBarImageSize_Scroll);
            // 
            // tbDescription
            // 
            tbDescription.Location = new Point(129, 21);
            tbDescription.Name = "tbDescription";
            tbDescription.Size = new Size(350, 20);
            tbDescription.TabIndex = 1;
            // 
            // label3
            // 
            label3.ForeColor = SystemColors.ControlText;
            label3.Location = new Point(12, 24);
            label3.Name = "label3";
            label3.Size = new Size(111, 13);
            label3.TabIndex = 0;
            label3.Text = "Name:";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbSizeOfMarker
            // 
            cbSizeOfMarker.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSizeOfMarker.FormattingEnabled = true;
            cbSizeOfMarker.Items.AddRange(new object[] { "50", "75", "100", "125", "150" });
            cbSizeOfMarker.Location = new Point(13, 6);
            cbSizeOfMarker.Name = "cbSizeOfMarker";
            cbSizeOfMarker.Size = new Size(63, 21);
            cbSizeOfMarker.TabIndex = 8;
            // 
            // lbSizeOfMarker
            // 
            lbSizeOfMarker.ForeColor = SystemColors.ControlText;
            lbSizeOfMarker.ImageAlign = ContentAlignment.MiddleLeft;
            lbSizeOfMarker.Location = new Point(81, 8);
            lbSizeOfMarker.Name = "lbSizeOfMarker";
            lbSizeOfMarker.Size = new Size(161, 13);
            lbSizeOfMarker.TabIndex = 7;
            lbSizeOfMarker.Text = "(%) default size";
            lbSizeOfMarker.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbType
            // 
            cbType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbType.FormattingEnabled = true;
            cbType.Location = new Point(13, 27);
            cbType.Name = "cbType";
            cbType.Size = new Size(205, 21);
            cbType.TabIndex = 6;
            cbType.SelectedIndexChanged += new EventHandler(cbType_SelectedIndexChanged);
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label1.ForeColor = SystemColors.ControlText;
            label1.ImageAlign = ContentAlignment.MiddleLeft;
            label1.Location = new Point(13, 9);
            label1.Name = "label1";
            label1.Size = new Size(205, 13);
            label1.TabIndex = 5;
            label1.Text = "Type:";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lView
            // 
            lView.Dock = DockStyle.Fill;
            lView.FullRowSelect = true;
            lView.HideSelection = false;
            lView.Location = new Point(0, 256);
            lView.MultiSelect = false;
            lView.Name = "lView";
            lView.Size = new Size(229, 274);
            lView.Sorting = SortOrder.Ascending;
            lView.TabIndex = 1;
            lView.UseCompatibleStateImageBehavior = false;
            lView.View = View.List;
            lView.ItemDrag += new ItemDragEventHandler(lView_ItemDrag);
            // 
            // cbZone
            // 
            cbZone.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbZone.DropDownStyle = ComboBoxStyle.DropDownList;
            cbZone.FormattingEnabled = true;
            cbZone.Location = new Point(13, 27);
            cbZone.Name = "cbZone";
            cbZone.Size = new Size(205, 21);
            cbZone.TabIndex = 4;
            cbZone.SelectedIndexChanged += new EventHandler(cbZone_SelectedIndexChanged);
            // 
            // labelZone
            // 
            labelZone.ForeColor = SystemColors.ControlText;
            labelZone.ImageAlign = ContentAlignment.MiddleLeft;
            labelZone.Location = new Point(13, 9);
            labelZone.Name = "labelZone";
            labelZone.Size = new Size(261, 13);
            labelZone.TabIndex = 3;
            labelZone.Text = "Zone:";
            labelZone.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbPanel
            // 
            cbPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbPanel.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPanel.FormattingEnabled = true;
            cbPanel.Location = new Point(13, 27);
            cbPanel.Name = "cbPanel";
            cbPanel.Size = new Size(205, 21);
            cbPanel.Sorted = true;
            cbPanel.TabIndex = 2;
            cbPanel.SelectedIndexChanged += new EventHandler(cbPanel_SelectedIndexChanged);
            // 
            // labelPanel
            // 
            labelPanel.ForeColor = SystemColors.ControlText;
            labelPanel.ImageAlign = ContentAlignment.MiddleLeft;
            labelPanel.Location = new Point(13, 9);
            labelPanel.Name = "labelPanel";
            labelPanel.Size = new Size(261, 13);
            labelPanel.TabIndex = 1;
            labelPanel.Text = "Panel:";
            labelPanel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btCancel
            // 
            btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.Location = new Point(1104, 11);
            btCancel.Name = "btCancel";
            btCancel.Size = new Size(80, 22);
            btCancel.TabIndex = 12;
            btCancel.Text = "Cancel";
            btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btOK.Location = new Point(1018, 11);
            btOK.Name = "btOK";
            btOK.Size = new Size(80, 22);
            btOK.TabIndex = 11;
            btOK.Text = "OK";
            btOK.UseVisualStyleBackColor = true;
            btOK.Click += new EventHandler(btOK_Click);
            // 
            // ctxtMenu
            // 
            ctxtMenu.ImageScalingSize = new Size(20, 20);
            ctxtMenu.Items.AddRange(new ToolStripItem[] { editToolStripMenuItem, deleteToolStripMenuItem });
            ctxtMenu.Name = "ctxtMenu";
            ctxtMenu.Size = new Size(108, 48);
            // 
            // editToolStripMenuItem
            // 
            editToolStripMenuItem.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            editToolStripMenuItem.Name = "editToolStripMenuItem";
            editToolStripMenuItem.Size = new Size(107, 22);
            editToolStripMenuItem.Text = "Edit...";
            editToolStripMenuItem.Click += new EventHandler(editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Size = new Size(107, 22);
            deleteToolStripMenuItem.Text = "Delete";
            deleteToolStripMenuItem.Click += new EventHandler(deleteToolStripMenuItem_Click);
            // 
            // panelVoid
            // 
            panelVoid.BackColor = SystemColors.ControlDarkDark;
            panelVoid.BorderStyle = BorderStyle.Fixed3D;
            panelVoid.Dock = DockStyle.Fill;
            panelVoid.Location = new Point(0, 0);
            panelVoid.Name = "panelVoid";
            panelVoid.Size = new Size(964, 587);
            panelVoid.TabIndex = 13;
            panelVoid.Visible = false;
            // 
            // panelTop
            // 
            panelTop.BackColor = Color.FromArgb(230, 230, 230);
            panelTop.Controls.Add(tbImageSize);
            panelTop.Controls.Add(cbSizeMode);
            panelTop.Controls.Add(lbImageSize);
            panelTop.Controls.Add(tBarImageSize);
            panelTop.Controls.Add(label4);
            panelTop.Controls.Add(label3);
            panelTop.Controls.Add(tbDescription);
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(1197, 63);
            panelTop.TabIndex = 14;
            // 
            // panelBottom
            // 
            panelBottom.BackColor = Color.FromArgb(230, 230, 230);
            panelBottom.Controls.Add(btOK);
            panelBottom.Controls.Add(btCancel);
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Location = new Point(0, 650);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(1197, 46);
            panelBottom.TabIndex = 15;
            // 
            // panelMain
            // 
            panelMain.Controls.Add(splitContainer);
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new Point(0, 63);
            panelMain.Name = "panelMain";
            panelMain.Size = new Size(1197, 587);
            panelMain.TabIndex = 16;
            // 
            // splitContainer
            // 
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Location = new Point(0, 0);
            splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            splitContainer.Panel1.BackColor = Color.FromArgb(230, 230, 230);
            splitContainer.Panel1.Controls.Add(lView);
            splitContainer.Panel1.Controls.Add(panelZone);
            splitContainer.Panel1.Controls.Add(panelPanel);
            splitContainer.Panel1.Controls.Add(panelSystem);
            splitContainer.Panel1.Controls.Add(panelType);
            splitContainer.Panel1.Controls.Add(panelSizeOfMarker);
            splitContainer.Panel1MinSize = 220;
            // 
            // splitContainer.Panel2
            // 
            splitContainer.Panel2.Controls.Add(panelVoid);
            splitContainer.Size = new Size(1197, 587);
            splitContainer.SplitterDistance = 229;
            splitContainer.TabIndex = 14;
            // 
            // panelZone
            // 
            panelZone.Controls.Add(cbZone);
            panelZone.Controls.Add(labelZone);
            panelZone.Dock = DockStyle.Top;
            panelZone.Location = new Point(0, 198);
            panelZone.Name = "panelZone";
            panelZone.Size = new Size(229, 58);
            panelZone.TabIndex = 12;
            // 
            // panelPanel
            // 
            panelPanel.Controls.Add(cbPanel);
            panelPanel.Controls.Add(labelPanel);
            panelPanel.Dock = DockStyle.Top;
            panelPanel.Location = new Point(0, 140);
            panelPanel.Name = "panelPanel";
            panelPanel.Size = new Size(229, 58);
            panelPanel.TabIndex = 11;
            // 
            // panelSystem
            // 
            panelSystem.Controls.Add(cbSystem);
            panelSystem.Controls.Add(labelSystem);
            panelSystem.Dock = DockStyle.Top;
            panelSystem.Location = new Point(0, 82);
            panelSystem.Name = "panelSystem";
            panelSystem.Size = new Size(229, 58);
            panelSystem.TabIndex = 12;
            // 
            // cbSystem
            // 
            cbSystem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSystem.FormattingEnabled = true;
            cbSystem.Location = new Point(13, 27);
            cbSystem.Name = "cbSystem";
            cbSystem.Size = new Size(205, 21);
            cbSystem.Sorted = true;
            cbSystem.TabIndex = 2;
            cbSystem.SelectedIndexChanged += new EventHandler(cbSystem_SelectedIndexChanged);
            // 
            // labelSystem
            // 
            labelSystem.ForeColor = SystemColors.ControlText;
            labelSystem.ImageAlign = ContentAlignment.MiddleLeft;
            labelSystem.Location = new Point(13, 9);
            labelSystem.Name = "labelSystem";
            labelSystem.Size = new Size(261, 13);
            labelSystem.TabIndex = 1;
            labelSystem.Text = "System:";
            labelSystem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelType
            // 
            panelType.Controls.Add(cbShowAll);
            panelType.Controls.Add(cbType);
            panelType.Controls.Add(label1);
            panelType.Dock = DockStyle.Top;
            panelType.Location = new Point(0, 0);
            panelType.Name = "panelType";
            panelType.Size = new Size(229, 82);
            panelType.TabIndex = 10;
            // 
            // cbShowAll
            // 
            cbShowAll.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbShowAll.AutoSize = true;
            cbShowAll.Location = new Point(15, 54);
            cbShowAll.Name = "cbShowAll";
            cbShowAll.Size = new Size(121, 17);
            cbShowAll.TabIndex = 9;
            cbShowAll.Text = "Show already in use";
            cbShowAll.UseVisualStyleBackColor = true;
            cbShowAll.CheckedChanged += new EventHandler(cbShowAll_CheckedChanged);
            // 
            // panelSizeOfMarker
            // 
            panelSizeOfMarker.Controls.Add(cbImportDescription);
            panelSizeOfMarker.Controls.Add(lbSizeOfMarker);
            panelSizeOfMarker.Controls.Add(cbSizeOfMarker);
            panelSizeOfMarker.Dock = DockStyle.Bottom;
            panelSizeOfMarker.Location = new Point(0, 530);
            panelSizeOfMarker.Name = "panelSizeOfMarker";
            panelSizeOfMarker.Size = new Size(229, 57);
            panelSizeOfMarker.TabIndex = 9;
            // 
            // cbImportDescription
            // 
            cbImportDescription.Checked = true;
            cbImportDescription.CheckState = CheckState.Checked;
            cbImportDescription.Location = new Point(65, 32);
            cbImportDescription.Name = "cbImportDescription";
            cbImportDescription.Size = new Size(184, 16);
            cbImportDescription.TabIndex = 10;
            cbImportDescription.Text = "Import description";
            cbImportDescription.UseVisualStyleBackColor = true;
            // 
            // FormMapEdit
            // 
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1197, 696);
            Controls.Add(panelMain);
            Controls.Add(panelBottom);
            Controls.Add(panelTop);
            Name = "FormMapEdit";
            ShowIcon = false;
            SizeGripStyle = SizeGripStyle.Show;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Edit map";
            WindowState = FormWindowState.Maximized;
            FormClosed += new FormClosedEventHandler(FormMapEdit_FormClosed);
            Load += new EventHandler(FormMapEdit_Load);
            ((System.ComponentModel.ISupportInitialize)tBarImageSize).EndInit();
            ctxtMenu.ResumeLayout(false);
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            panelBottom.ResumeLayout(false);
            panelMain.ResumeLayout(false);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            panelZone.ResumeLayout(false);
            panelPanel.ResumeLayout(false);
            panelSystem.ResumeLayout(false);
            panelType.ResumeLayout(false);
            panelType.PerformLayout();
            panelSizeOfMarker.ResumeLayout(false);
            ResumeLayout(false);
        }

        private class ComboboxItem
        {
            public string Text { get; set; }
            public object Tag { get; set; }

            public ComboboxItem() { }
            public ComboboxItem(string sText, object obj)
            {
                Text = sText;
                Tag = obj;
            }
            public override string ToString() { return Text; }
        }
    }
}
