using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace SolneTro
{
    partial class VersionDlg : System.Windows.Forms.Form
    {
        public VersionDlg()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Hides Form.ShowDialog, so this only runs when called through a VersionDlg reference.
        /// Pending messages are handled before the modal loop starts.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            Application.EnableVisualStyles();
            Application.DoEvents();
            return base.ShowDialog();
        }

        private void VersionDlg_Load(object sender, EventArgs e)
        {
            this.Text = SolneTro.Properties.Resources.IDS_CAPTION_VERSION_BUTTON;
            ApplicationPictureBox.Width = 32;
            ApplicationPictureBox.Height = 32;
            ApplicationPictureBox.Image = SolneTro.Properties.Resources.IDI_Printing.ToBitmap();

            Product_Label.Text = SolneTro.Properties.Resources.IDS_PLUGIN_NAME;
            Assembly asmThisDLL = Assembly.GetExecutingAssembly();
            AssemblyName anmThisDLL = asmThisDLL.GetName();
            String strVersion = SolneTro.Properties.Resources.IDS_VERSION + " " + anmThisDLL.Version;
            Version_Label.Text = strVersion;
            try
            {
                // Stays empty when the attribute is absent, which clears the designer's
                // placeholder text.
                String attrCopyright = "";
                Object[] cAttr = asmThisDLL.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (cAttr != null && cAttr.Length > 0)
                {
                    attrCopyright = ((AssemblyCopyrightAttribute)cAttr[0]).Copyright;
                }
                this.Copyright_label.Text = attrCopyright;
            }
            catch
            {
                // Fails only in debug builds; a release build keeps the label as it was.
                System.Diagnostics.Debug.Assert(false);
            }
            this.OKButton.Text = SolneTro.Properties.Resources.IDS_CAPTION_OK;
        }
    }
}
