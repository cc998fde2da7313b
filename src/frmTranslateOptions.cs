using System;
using System.Reflection;
using System.Windows.Forms;
using log4net;

namespace AgentTranslate
{
    /// <summary>
    /// The translation window's default settings: the agent's language, preview and send both.
    /// </summary>
    public partial class frmTranslateOptions : Form
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public frmTranslateOptions()
        {
            InitializeComponent();
        }

        private void frmTranslateOptions_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (var languageName in Factory.GetChimeTranslateWrapper().getLanguageCodesAndTitles().Keys)
                    cbMyDefaultLanguage.Items.Add(languageName);

                cbMyDefaultLanguage.Text = AppSettings.MyDefaultLanguage;
                chkShowTranslationPreview.Checked = AppSettings.IsShowTranslationPreview;
                chkSendOriginalAndTranslation.Checked = AppSettings.IsSendOriginalAndTranslation;
            }
            catch (Exception ex)
            {
                Log.Error("Exception in " + ex.TargetSite.Name, ex);
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            try
            {
                AppSettings.MyDefaultLanguage = cbMyDefaultLanguage.Text;
                AppSettings.IsShowTranslationPreview = chkShowTranslationPreview.Checked;
                AppSettings.IsSendOriginalAndTranslation = chkSendOriginalAndTranslation.Checked;
            }
            catch (Exception ex)
            {
                Log.Error("Exception in " + ex.TargetSite.Name, ex);
            }
        }
    }
}
