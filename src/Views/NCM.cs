using System.Windows.Forms;

namespace AtualizaProdutos.Views
{
    /// <summary>
    /// Lista os NCMs da planilha que não puderam ser importados.
    /// </summary>
    public partial class NCM : Form
    {
        public NCM()
        {
            InitializeComponent();
        }
    }
}
