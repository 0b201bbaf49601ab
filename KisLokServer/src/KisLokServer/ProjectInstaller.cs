/*
 * Registers the Windows service with the .NET install tooling: RunInstaller(true) lets the install
 * utility find this class, and the designer setup adds a service installer giving the service its
 * name, display name and description, plus a process installer that runs it under the LocalSystem
 * account.
 */
using System.ComponentModel;
using System.ServiceProcess;

namespace KisLokServer
{
    [RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public ProjectInstaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceInstallerKisLok = new System.ServiceProcess.ServiceInstaller();
            this.serviceProcessInstallerKisLok = new System.ServiceProcess.ServiceProcessInstaller();
            // 
            // serviceInstallerKisLok
            // 
            this.serviceInstallerKisLok.Description = "Krizový lokalizační server KISLOK";
            this.serviceInstallerKisLok.DisplayName = "KISLOK Windows Server";
            this.serviceInstallerKisLok.ServiceName = "KisLokServer";
            // 
            // serviceProcessInstallerKisLok
            // 
            this.serviceProcessInstallerKisLok.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstallerKisLok.Password = null;
            this.serviceProcessInstallerKisLok.Username = null;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceInstallerKisLok,
            this.serviceProcessInstallerKisLok});

        }
        #endregion

        private System.ServiceProcess.ServiceInstaller serviceInstallerKisLok;
        /// <summary>
        /// Because the account is LocalSystem, the null user name and password mean installation
        /// asks for no credentials.
        /// </summary>
        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstallerKisLok;
    }
}
