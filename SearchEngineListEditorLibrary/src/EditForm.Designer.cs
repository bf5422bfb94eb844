namespace SearchEngineListEditorLibrary {
    partial class EditForm {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxURLFirst = new System.Windows.Forms.TextBox();
            this.textBoxURLLast = new System.Windows.Forms.TextBox();
            this.checkBoxLock = new System.Windows.Forms.CheckBox();
            this.comboBoxEncode = new System.Windows.Forms.ComboBox();
            this.comboBoxShortCut = new System.Windows.Forms.ComboBox();
            this.labelName = new System.Windows.Forms.Label();
            this.labelURLFirst = new System.Windows.Forms.Label();
            this.labelURLLast = new System.Windows.Forms.Label();
            this.labelShortCut = new System.Windows.Forms.Label();
            this.labelEncode = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tableLayoutPanelRoot = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelGroupMember = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxGroupMember = new System.Windows.Forms.TextBox();
            this.labelGroupMember = new System.Windows.Forms.Label();
            this.tableLayoutPanelShortCut = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelURLFirst = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelEncode = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelName = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelURLLast = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelOKCancel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelRoot.SuspendLayout();
            this.tableLayoutPanelGroupMember.SuspendLayout();
            this.tableLayoutPanelShortCut.SuspendLayout();
            this.tableLayoutPanelURLFirst.SuspendLayout();
            this.tableLayoutPanelEncode.SuspendLayout();
            this.tableLayoutPanelName.SuspendLayout();
            this.tableLayoutPanelURLLast.SuspendLayout();
            this.tableLayoutPanelOKCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(63, 3);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(621, 19);
            this.textBoxName.TabIndex = 1;
            // 
            // textBoxURLFirst
            // 
            this.textBoxURLFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxURLFirst.Location = new System.Drawing.Point(63, 3);
            this.textBoxURLFirst.Name = "textBoxURLFirst";
            this.textBoxURLFirst.Size = new System.Drawing.Size(621, 19);
            this.textBoxURLFirst.TabIndex = 1;
            // 
            // textBoxURLLast
            // 
            this.textBoxURLLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxURLLast.Location = new System.Drawing.Point(63, 3);
            this.textBoxURLLast.Name = "textBoxURLLast";
            this.textBoxURLLast.Size = new System.Drawing.Size(621, 19);
            this.textBoxURLLast.TabIndex = 1;
            // 
            // checkBoxLock
            // 
            this.checkBoxLock.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxLock.AutoSize = true;
            this.checkBoxLock.Location = new System.Drawing.Point(3, 157);
            this.checkBoxLock.Name = "checkBoxLock";
            this.checkBoxLock.Size = new System.Drawing.Size(128, 16);
            this.checkBoxLock.TabIndex = 5;
            this.checkBoxLock.Text = "ナビゲートロックする(&P)";
            this.checkBoxLock.UseVisualStyleBackColor = true;
            // 
            // comboBoxEncode
            // 
            this.comboBoxEncode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxEncode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEncode.FormattingEnabled = true;
            this.comboBoxEncode.Items.AddRange(new object[] {
            "なし",
            "URLエンコード",
            "UTF-8",
            "EUC"});
            this.comboBoxEncode.Location = new System.Drawing.Point(115, 3);
            this.comboBoxEncode.Name = "comboBoxEncode";
            this.comboBoxEncode.Size = new System.Drawing.Size(106, 20);
            this.comboBoxEncode.TabIndex = 1;
            // 
            // comboBoxShortCut
            // 
            this.comboBoxShortCut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxShortCut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShortCut.FormattingEnabled = true;
            this.comboBoxShortCut.Items.AddRange(new object[] {
            "なし",
            "a",
            "b",
            "c",
            "d",
            "e",
            "f",
            "g",
            "h",
            "i",
            "j",
            "k",
            "l",
            "m",
            "n",
            "o",
            "p",
            "q",
            "r",
            "s",
            "t",
            "u",
            "v",
            "w",
            "x",
            "y",
            "z"});
            this.comboBoxShortCut.Location = new System.Drawing.Point(114, 3);
            this.comboBoxShortCut.Name = "comboBoxShortCut";
            this.comboBoxShortCut.Size = new System.Drawing.Size(106, 20);
            this.comboBoxShortCut.TabIndex = 1;
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(3, 6);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(45, 12);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "名前(&N)";
            // 
            // labelURLFirst
            // 
            this.labelURLFirst.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelURLFirst.AutoSize = true;
            this.labelURLFirst.Location = new System.Drawing.Point(3, 6);
            this.labelURLFirst.Name = "labelURLFirst";
            this.labelURLFirst.Size = new System.Drawing.Size(44, 12);
            this.labelURLFirst.TabIndex = 0;
            this.labelURLFirst.Text = "先頭(&F)";
            // 
            // labelURLLast
            // 
            this.labelURLLast.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelURLLast.AutoSize = true;
            this.labelURLLast.Location = new System.Drawing.Point(3, 6);
            this.labelURLLast.Name = "labelURLLast";
            this.labelURLLast.Size = new System.Drawing.Size(43, 12);
            this.labelURLLast.TabIndex = 0;
            this.labelURLLast.Text = "最後(&L)";
            // 
            // labelShortCut
            // 
            this.labelShortCut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelShortCut.AutoSize = true;
            this.labelShortCut.Location = new System.Drawing.Point(3, 6);
            this.labelShortCut.Name = "labelShortCut";
            this.labelShortCut.Size = new System.Drawing.Size(78, 12);
            this.labelShortCut.TabIndex = 0;
            this.labelShortCut.Text = "ショートカット(&S)";
            // 
            // labelEncode
            // 
            this.labelEncode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEncode.AutoSize = true;
            this.labelEncode.Location = new System.Drawing.Point(3, 6);
            this.labelEncode.Name = "labelEncode";
            this.labelEncode.Size = new System.Drawing.Size(65, 12);
            this.labelEncode.TabIndex = 0;
            this.labelEncode.Text = "エンコード(&E)";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(469, 7);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(92, 32);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "キャンセル(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonOK.Location = new System.Drawing.Point(124, 7);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(94, 32);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK(&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tableLayoutPanelRoot
            // 
            this.tableLayoutPanelRoot.ColumnCount = 1;
            this.tableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRoot.Controls.Add(this.tableLayoutPanelGroupMember, 0, 6);
            this.tableLayoutPanelRoot.Controls.Add(this.checkBoxLock, 0, 5);
            this.tableLayoutPanelRoot.Controls.Add(this.tableLayoutPanelShortCut, 0, 4);
            this.tableLayoutPanelRoot.Controls.Add(this.tableLayoutPanelURLFirst, 0, 1);
            this.tableLayoutPanelRoot.Controls.Add(this.tableLayoutPanelEncode, 0, 3);
            this.tableLayoutPanelRoot.Controls.Add(this.tableLayoutPanelName, 0, 0);
            this.tableLayoutPanelRoot.Controls.Add(this.tableLayoutPanelURLLast, 0, 2);
            this.tableLayoutPanelRoot.Controls.Add(this.tableLayoutPanelOKCancel, 0, 7);
            this.tableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelRoot.Name = "tableLayoutPanelRoot";
            this.tableLayoutPanelRoot.RowCount = 8;
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelRoot.Size = new System.Drawing.Size(693, 537);
            this.tableLayoutPanelRoot.TabIndex = 0;
            // 
            // tableLayoutPanelGroupMember
            // 
            this.tableLayoutPanelGroupMember.ColumnCount = 1;
            this.tableLayoutPanelGroupMember.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelGroupMember.Controls.Add(this.textBoxGroupMember, 0, 1);
            this.tableLayoutPanelGroupMember.Controls.Add(this.labelGroupMember, 0, 0);
            this.tableLayoutPanelGroupMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelGroupMember.Location = new System.Drawing.Point(3, 183);
            this.tableLayoutPanelGroupMember.Name = "tableLayoutPanelGroupMember";
            this.tableLayoutPanelGroupMember.RowCount = 2;
            this.tableLayoutPanelGroupMember.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelGroupMember.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelGroupMember.Size = new System.Drawing.Size(687, 291);
            this.tableLayoutPanelGroupMember.TabIndex = 6;
            // 
            // textBoxGroupMember
            // 
            this.textBoxGroupMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxGroupMember.Location = new System.Drawing.Point(3, 33);
            this.textBoxGroupMember.Multiline = true;
            this.textBoxGroupMember.Name = "textBoxGroupMember";
            this.textBoxGroupMember.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxGroupMember.Size = new System.Drawing.Size(681, 255);
            this.textBoxGroupMember.TabIndex = 1;
            this.textBoxGroupMember.WordWrap = false;
            // 
            // labelGroupMember
            // 
            this.labelGroupMember.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelGroupMember.AutoSize = true;
            this.labelGroupMember.Location = new System.Drawing.Point(3, 9);
            this.labelGroupMember.Name = "labelGroupMember";
            this.labelGroupMember.Size = new System.Drawing.Size(86, 12);
            this.labelGroupMember.TabIndex = 0;
            this.labelGroupMember.Text = "グループメンバ(&G)";
            // 
            // tableLayoutPanelShortCut
            // 
            this.tableLayoutPanelShortCut.ColumnCount = 2;
            this.tableLayoutPanelShortCut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelShortCut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelShortCut.Controls.Add(this.comboBoxShortCut, 1, 0);
            this.tableLayoutPanelShortCut.Controls.Add(this.labelShortCut, 0, 0);
            this.tableLayoutPanelShortCut.Location = new System.Drawing.Point(3, 123);
            this.tableLayoutPanelShortCut.Name = "tableLayoutPanelShortCut";
            this.tableLayoutPanelShortCut.RowCount = 1;
            this.tableLayoutPanelShortCut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelShortCut.Size = new System.Drawing.Size(223, 24);
            this.tableLayoutPanelShortCut.TabIndex = 4;
            // 
            // tableLayoutPanelURLFirst
            // 
            this.tableLayoutPanelURLFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelURLFirst.ColumnCount = 2;
            this.tableLayoutPanelURLFirst.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelURLFirst.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelURLFirst.Controls.Add(this.textBoxURLFirst, 1, 0);
            this.tableLayoutPanelURLFirst.Controls.Add(this.labelURLFirst, 0, 0);
            this.tableLayoutPanelURLFirst.Location = new System.Drawing.Point(3, 33);
            this.tableLayoutPanelURLFirst.Name = "tableLayoutPanelURLFirst";
            this.tableLayoutPanelURLFirst.RowCount = 1;
            this.tableLayoutPanelURLFirst.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelURLFirst.Size = new System.Drawing.Size(687, 24);
            this.tableLayoutPanelURLFirst.TabIndex = 1;
            // 
            // tableLayoutPanelEncode
            // 
            this.tableLayoutPanelEncode.ColumnCount = 2;
            this.tableLayoutPanelEncode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelEncode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelEncode.Controls.Add(this.comboBoxEncode, 1, 0);
            this.tableLayoutPanelEncode.Controls.Add(this.labelEncode, 0, 0);
            this.tableLayoutPanelEncode.Location = new System.Drawing.Point(3, 93);
            this.tableLayoutPanelEncode.Name = "tableLayoutPanelEncode";
            this.tableLayoutPanelEncode.RowCount = 1;
            this.tableLayoutPanelEncode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelEncode.Size = new System.Drawing.Size(224, 24);
            this.tableLayoutPanelEncode.TabIndex = 3;
            // 
            // tableLayoutPanelName
            // 
            this.tableLayoutPanelName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelName.ColumnCount = 2;
            this.tableLayoutPanelName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelName.Controls.Add(this.labelName, 0, 0);
            this.tableLayoutPanelName.Controls.Add(this.textBoxName, 1, 0);
            this.tableLayoutPanelName.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelName.Name = "tableLayoutPanelName";
            this.tableLayoutPanelName.RowCount = 1;
            this.tableLayoutPanelName.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelName.Size = new System.Drawing.Size(687, 24);
            this.tableLayoutPanelName.TabIndex = 0;
            // 
            // tableLayoutPanelURLLast
            // 
            this.tableLayoutPanelURLLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelURLLast.ColumnCount = 2;
            this.tableLayoutPanelURLLast.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelURLLast.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelURLLast.Controls.Add(this.textBoxURLLast, 1, 0);
            this.tableLayoutPanelURLLast.Controls.Add(this.labelURLLast, 0, 0);
            this.tableLayoutPanelURLLast.Location = new System.Drawing.Point(3, 63);
            this.tableLayoutPanelURLLast.Name = "tableLayoutPanelURLLast";
            this.tableLayoutPanelURLLast.RowCount = 1;
            this.tableLayoutPanelURLLast.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelURLLast.Size = new System.Drawing.Size(687, 24);
            this.tableLayoutPanelURLLast.TabIndex = 2;
            // 
            // tableLayoutPanelOKCancel
            // 
            this.tableLayoutPanelOKCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelOKCancel.ColumnCount = 2;
            this.tableLayoutPanelOKCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOKCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOKCancel.Controls.Add(this.buttonCancel, 1, 0);
            this.tableLayoutPanelOKCancel.Controls.Add(this.buttonOK, 0, 0);
            this.tableLayoutPanelOKCancel.Location = new System.Drawing.Point(3, 484);
            this.tableLayoutPanelOKCancel.Name = "tableLayoutPanelOKCancel";
            this.tableLayoutPanelOKCancel.RowCount = 1;
            this.tableLayoutPanelOKCancel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOKCancel.Size = new System.Drawing.Size(687, 46);
            this.tableLayoutPanelOKCancel.TabIndex = 7;
            // 
            // EditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(693, 537);
            this.Controls.Add(this.tableLayoutPanelRoot);
            this.Name = "EditForm";
            this.Text = "EditForm";
            this.tableLayoutPanelRoot.ResumeLayout(false);
            this.tableLayoutPanelRoot.PerformLayout();
            this.tableLayoutPanelGroupMember.ResumeLayout(false);
            this.tableLayoutPanelGroupMember.PerformLayout();
            this.tableLayoutPanelShortCut.ResumeLayout(false);
            this.tableLayoutPanelShortCut.PerformLayout();
            this.tableLayoutPanelURLFirst.ResumeLayout(false);
            this.tableLayoutPanelURLFirst.PerformLayout();
            this.tableLayoutPanelEncode.ResumeLayout(false);
            this.tableLayoutPanelEncode.PerformLayout();
            this.tableLayoutPanelName.ResumeLayout(false);
            this.tableLayoutPanelName.PerformLayout();
            this.tableLayoutPanelURLLast.ResumeLayout(false);
            this.tableLayoutPanelURLLast.PerformLayout();
            this.tableLayoutPanelOKCancel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.TextBox textBoxURLFirst;
        private System.Windows.Forms.TextBox textBoxURLLast;
        private System.Windows.Forms.CheckBox checkBoxLock;
        private System.Windows.Forms.ComboBox comboBoxEncode;
        private System.Windows.Forms.ComboBox comboBoxShortCut;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelURLFirst;
        private System.Windows.Forms.Label labelURLLast;
        private System.Windows.Forms.Label labelShortCut;
        private System.Windows.Forms.Label labelEncode;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRoot;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelURLFirst;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelURLLast;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOKCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelShortCut;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEncode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGroupMember;
        private System.Windows.Forms.TextBox textBoxGroupMember;
        private System.Windows.Forms.Label labelGroupMember;


    }
}
