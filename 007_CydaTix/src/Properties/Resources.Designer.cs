namespace CydaTix.Properties
{
	/// <summary>
	/// Strongly typed access to the texts and the tray icon of Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new global::System.Resources.ResourceManager("CydaTix.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static string CydaTix_Title
		{
			get { return ResourceManager.GetString("CydaTix_Title"); }
		}

		internal static string Message_NewUpdate
		{
			get { return ResourceManager.GetString("Message_NewUpdate"); }
		}

		internal static string Message_UpdateReady
		{
			get { return ResourceManager.GetString("Message_UpdateReady"); }
		}

		internal static string Button_Update
		{
			get { return ResourceManager.GetString("Button_Update"); }
		}

		internal static string Button_Download
		{
			get { return ResourceManager.GetString("Button_Download"); }
		}

		internal static string Button_Cancel
		{
			get { return ResourceManager.GetString("Button_Cancel"); }
		}

		internal static global::System.Drawing.Icon TrayIcon
		{
			get { return (global::System.Drawing.Icon)ResourceManager.GetObject("TrayIcon"); }
		}
	}
}
