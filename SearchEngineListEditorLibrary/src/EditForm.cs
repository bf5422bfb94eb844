/*
 * Shows one Item's values in editable controls and, on OK, trims the text, requires a non-empty
 * name, writes the values back into that same Item and closes with DialogResult.OK. Group items
 * also show and save their member names, one per line. Callers choose an edit-mode method to
 * disable the fields that do not apply.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SearchEngineListEditorLibrary {
    public partial class EditForm : Form {

        #region Fields
        private Item item;
        #endregion

        #region Constructors
        public EditForm(Item item) {
            // Must run first, because the controls filled below are created here.
            InitializeComponent();

            this.item = item;
            InitializeItemDetailView();
        }
        #endregion

        #region Eventhandlers and related methods
        private void InitializeItemDetailView() {
            textBoxName.Text = item.Name;
            textBoxURLFirst.Text = item.URLFirst;
            textBoxURLLast.Text = item.URLLast;
            // Encode and ShortCut are used directly as list indexes, so they must be at most 3 and
            // 26 (or -1 for no selection); ShortCut 3 selects "c".
            comboBoxEncode.SelectedIndex = item.Encode;
            comboBoxShortCut.SelectedIndex = item.ShortCut;
            checkBoxLock.Checked = item.Lock;

            if (item is Group) {
                Group group = (Group)item;
                textBoxGroupMember.Lines = group.SearchEngineNames.ToArray();
            }
        }

        
        private void buttonOK_Click(object sender, EventArgs e) {

            // Trimming before validation makes a name of only spaces count as empty.
            AdjustValues();
            if (AreValidValues()) {
                UpdateItem();
                DialogResult = DialogResult.OK;
            } else {
                // OK has no DialogResult of its own, so the dialog stays open for correction.
                MessageBox.Show("名前を入力して下さい。");
            }
        }

        private bool AreValidValues() {
            return textBoxName.Text != string.Empty;
        }

        private void AdjustValues() {
            TrimTexts();
            AdjustGroopMembers();
        }

        private void AdjustGroopMembers() {
            TrimAndRemoveEmptyLines(textBoxGroupMember);
        }

        /// <summary>
        /// Example: lines " a ", "", "b" become "a", "b".
        /// </summary>
        private void TrimAndRemoveEmptyLines(TextBox textBox) {

            List<string> lines = new List<string>();

            foreach (string line in textBox.Lines) {
                string newLine = line.Trim();
                
                if (newLine != string.Empty) {
                    lines.Add(newLine);
                }
            }

            textBox.Lines = lines.ToArray();
        }

        private void TrimTexts() {
            TrimText(textBoxName);
            TrimText(textBoxURLFirst);
            TrimText(textBoxURLLast);
        }

        private void TrimText(TextBox textBox) {
            textBox.Text = textBox.Text.Trim();
        }


        private void UpdateItem() {

            item.SetProperties(textBoxName.Text, textBoxURLFirst.Text, textBoxURLLast.Text,
                              checkBoxLock.Checked, comboBoxEncode.SelectedIndex, comboBoxShortCut.SelectedIndex,
                              item.Icon);

            if (item is Group) {
                Group group = (Group)item;
                group.SearchEngineNames = textBoxGroupMember.Lines.ToList();
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Disabling a panel also disables the label and field inside it.
        /// </summary>
        internal void SetSearchEngineEditMode() {
            tableLayoutPanelGroupMember.Enabled = false;
        }

        /// <summary>
        /// Leaves only the name editable.
        /// </summary>
        internal void SetFolderEditMode() {
            tableLayoutPanelURLFirst.Enabled = false;
            tableLayoutPanelURLLast.Enabled = false;
            tableLayoutPanelEncode.Enabled = false;
            tableLayoutPanelShortCut.Enabled = false;
            checkBoxLock.Enabled = false;
            tableLayoutPanelGroupMember.Enabled = false;
        }

        /// <summary>
        /// The shortcut and the member list stay editable.
        /// </summary>
        internal void SetGroupEditMode() {
            tableLayoutPanelURLFirst.Enabled = false;
            tableLayoutPanelURLLast.Enabled = false;
            tableLayoutPanelEncode.Enabled = false;
            checkBoxLock.Enabled = false;
        }

        #endregion
    }
}
