using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace KisServer
{
	/// <summary>
	/// Lets InstallUtil discover and run this installer.
	/// </summary>
	[RunInstaller(true)]
	public class ProjectInstaller : System.Configuration.Install.Installer
	{
		private ServiceProcessInstaller serviceProcessInstallerKis;
		/// <summary>
		/// The service name set here must match the ServiceName in KisService, which is also
		/// "KisGsmServer".
		/// </summary>
		private ServiceInstaller serviceInstallerKis;
		private Container components = null;

		public ProjectInstaller()
		{
			// This call is required by the Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.serviceProcessInstallerKis = new ServiceProcessInstaller();
			this.serviceInstallerKis = new ServiceInstaller();
			// 
			// serviceProcessInstallerKis
			// 
			this.serviceProcessInstallerKis.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			this.serviceProcessInstallerKis.Password = null;
			this.serviceProcessInstallerKis.Username = null;
			// 
			// serviceInstallerKis
			// 
			this.serviceInstallerKis.ServiceName = "KisGsmServer";

			this.Installers.AddRange(new System.Configuration.Install.Installer[] {
																					  this.serviceProcessInstallerKis,
																					  this.serviceInstallerKis});
		}
		#endregion
	}


}
