using System.Windows.Forms;

namespace AgentTranslate
{
    public partial class chime_agent_about : Form
    {
        public chime_agent_about()
        {
            InitializeComponent();
            lbVersion.Text = "Version " + AppSettings.AppVersionAsString();
        }
    }
}
