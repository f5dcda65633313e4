/*
 * A borderless form that shows one drop-down of size names and reports which one is picked. The
 * owner fills the list through InitDefineSizeComboBox, and each change of selection is copied into
 * m_strSelectedSize before FitToDefinePaperSizeChange is raised. Owners can then read
 * SelectedDefineSize from their handler. The one-argument fill keeps the current choice when the
 * list is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolneTro
{
    partial class FitToDefineSizeDlg : Form
    {
        /// <summary>
        /// Last chosen size text, updated only by the SelectedIndexChanged handler; starts empty
        /// until the list is first filled.
        /// </summary>
        System.String m_strSelectedSize;
        
        public FitToDefineSizeDlg()
        {
            m_strSelectedSize = "";
            InitializeComponent();
        }

        private void FitToDefineSizeDlg_Load(object sender, EventArgs e)
        {
            InitLabel();
        }

        private void InitLabel()
        {
            PaperSizeLabel.Text = SolneTro.Properties.Resources.IDS_LABEL_PAPER_SIZE;
        }

        public void InitDefineSizeComboBox(List<String> defineSizes)
        {
            // The field's value is passed in before the list is cleared. Selecting item 0
            // overwrites the field, but the parameter still holds the old text, so the earlier
            // choice is put back if it is still in the new list.
            this.InitDefineSizeComboBox( defineSizes, m_strSelectedSize );
        }

        public void InitDefineSizeComboBox(List<String> defineSizes, System.String strDefineSize)
        {
            DefineSizeSelectComboBox.Items.Clear();
            // A null list or null entry makes Length throw; the catch leaves the box empty and
            // disabled.
            try
            {
                for (int i = 0; i < defineSizes.Count; i++)
                {
                    // Empty names are skipped, so {"A4", "", "B5"} gives two items.
                    if (defineSizes[i].Length != 0)
                    {
                        DefineSizeSelectComboBox.Items.Add(defineSizes[i]);
                    }
                }

                if (DefineSizeSelectComboBox.Items.Count > 0)
                {
                    DefineSizeSelectComboBox.Enabled = true;
                    // This raises SelectedIndexChanged, so the field and the event already see the
                    // first item.
                    DefineSizeSelectComboBox.SelectedIndex = 0;
                }
                else
                {
                    DefineSizeSelectComboBox.Enabled = false;
                }

            }
            catch
            {
                DefineSizeSelectComboBox.Items.Clear();
                DefineSizeSelectComboBox.Enabled = false;
            }

            if (DefineSizeSelectComboBox.Items.Count > 0)
            {
                if (strDefineSize.Length != 0)
                {
                    // In a DropDownList this selects the item whose text matches.
                    DefineSizeSelectComboBox.Text = strDefineSize;
                }

                // An empty Text after the assignment, as when no item matched, falls back to the
                // first item.
                if (DefineSizeSelectComboBox.Text.Length == 0)
                {
                    DefineSizeSelectComboBox.SelectedIndex = 0;
                }
            }
        }

        private void DefineSizeSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value is stored before the event is raised, so handlers that read
            // SelectedDefineSize see the new size.
            m_strSelectedSize = DefineSizeSelectComboBox.Text;
            OnDefineSizeComboChange( e );
        }

        public event EventHandler FitToDefinePaperSizeChange;

        protected void OnDefineSizeComboChange(EventArgs e)
        {
            if (FitToDefinePaperSizeChange != null)
            {
                // The form itself is the sender.
                FitToDefinePaperSizeChange(this, e);
            }
        }

        public String SelectedDefineSize
        {
            get { return (m_strSelectedSize); }
        }
    }
}
