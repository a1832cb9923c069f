using Obsalin.MudahMy.Entities.Settings;
using Sunny.UI;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmMudahMySetting : UIEditForm
    {
    }
}
