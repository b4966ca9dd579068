using Sunny.UI;

namespace Obsalin;

public partial class FrmEgLoozapComSetting : UIEditForm
{
}
