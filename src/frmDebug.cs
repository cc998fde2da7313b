using System.Windows.Forms;

namespace AgentTranslate
{
    public class frmDebug : Form
    {
    }
}
