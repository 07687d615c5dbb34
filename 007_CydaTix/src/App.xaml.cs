using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Threading;
using Talretec.Update.Control;
using Talretec.UpdateService.Task;
using Talretec.UpdateService.Task.TaskItem;
using Talretec.UpdateService;

namespace CydaTix
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : System.Windows.Application
	{
	}
}
