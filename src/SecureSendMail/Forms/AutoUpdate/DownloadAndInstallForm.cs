/*
 * Runs an update in a small dialog. On load, a BackgroundWorker downloads a zip into a temp folder
 * and extracts it there. It then scans the extracted MSI files' Property tables for the package
 * that matches this add-in type and install mode, and runs an installer process for it. The temp
 * folder is deleted whatever the outcome. Progress is added in steps of 20, 20, 10, 20, 10 and 20,
 * which total 100. If any step throws, the completion handler is swapped so the dialog shows the
 * cancel text instead of the completed text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Adapters;
using AddinRegistry;
using App.Strings;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Deployment.WindowsInstaller.Linq;
using Microsoft.Deployment.WindowsInstaller.Linq.Entities;
using SecureSendMail.Utils.Interfaces;
using GaldeLixControls;

namespace SecureSendMail.Forms.AutoUpdate
{
	public partial class DownloadAndInstallForm : ZForm
	{
		/// <summary>
		/// Names both the subfolder under the temp path and the zip file inside it.
		/// </summary>
		private const string DownloadFolder = "ZorgMailVeiligVerzenden";

		private readonly IHeaderUtils _headerUtils;
		private readonly IRegistryKeyUtils _registryKeyUtils;

		private readonly string _updateFilePath;
		private readonly HttpApiHelper _downloader;

		/// <summary>
		/// A new worker is created on each Load. That matters because DoWork may rewire its
		/// completion handler, and a fresh worker starts with the success handler again.
		/// </summary>
		private BackgroundWorker _backgroundWorker;

		public DownloadAndInstallForm(IHeaderUtils headerUtils, IRegistryKeyUtils registryKeyUtils)
		{
			InitializeComponent();
			CenterToParent();

			Title = Properties.Resources.PopUpHeaderText;
			_fBtnCancel.Visible = false;
			_fBarProgress.Maximum = 100;

			_updateFilePath = Path.Combine(Path.GetTempPath(), DownloadFolder);
			_downloader = new HttpApiHelper();
			_headerUtils = headerUtils;
			_registryKeyUtils = registryKeyUtils;
		}

		private void _form_Load(object sender, EventArgs e)
		{
			DiagnosticsLogger.LogInfo(StringTable.CachedString23());

			_backgroundWorker = new BackgroundWorker();
			_backgroundWorker.DoWork += _backgroundWorker_DoWork;
			_backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
			_backgroundWorker.ProgressChanged += _backgroundWorker_ProgressChanged;
			_backgroundWorker.WorkerReportsProgress = true;
			_backgroundWorker.WorkerSupportsCancellation = true;

			if (!_backgroundWorker.IsBusy)
			{
				_fLbStatus.Text = Properties.Resources.AutoUpdateWaitText;
				_backgroundWorker.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Adds to the bar rather than setting it. The step amounts must keep the total at or below
		/// Maximum (100), because ProgressBar.Value throws when set above Maximum.
		/// </summary>
		private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			_fBarProgress.Value += e.ProgressPercentage;
		}

		/// <summary>
		/// Runs on the UI thread after DoWork returns without an exception, either on the success
		/// path or when DoWork ends normally.
		/// </summary>
		private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			DiagnosticsLogger.LogInfo(StringTable.CachedString24());

			_fLbStatus.Text = Properties.Resources.AutoUpdateCompletedText;
			_fBarProgress.Visible = false;
			_fBtnCancel.Visible = true;
		}

		/// <summary>
		/// Subscribed only from the catch in DoWork, in place of the success handler.
		/// </summary>
		private void _onCanceled(object sender, RunWorkerCompletedEventArgs e)
		{
			DiagnosticsLogger.LogInfo(StringTable.CachedString25());

			_fLbStatus.Text = Properties.Resources.AutoUpdateCancelText;
			_fBarProgress.Visible = false;
			_fBtnCancel.Visible = true;
		}

		/// <summary>
		/// Runs on a worker thread. Installing depends on the files the extraction leaves in the
		/// folder, so download and extract must come first.
		/// </summary>
		private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
#pragma warning disable CA1031 // Do not catch general exception types
			try
			{
				//The order to complete the update. If an error occurs during the extraction 
				//process, cancel the operation.
				_downloadAndExtract();
				_installHelpPlugin();
			}
			catch (Exception exception)
			{
				DiagnosticsLogger.LogWarning(exception.ToString());
				// The swap happens before the worker raises RunWorkerCompleted. Because the
				// exception is caught here, e.Error stays null, and the handler choice alone
				// decides the message shown.
				_backgroundWorker.RunWorkerCompleted -= _backgroundWorker_RunWorkerCompleted;
				_backgroundWorker.RunWorkerCompleted += _onCanceled;
			}
			finally
			{
				//Removing the update directory to free space in the system.  
				if (Directory.Exists(_updateFilePath))
				{
					// Recursive delete removes the zip together with everything extracted beside
					// it.
					Directory.Delete(_updateFilePath, true);
					_backgroundWorker.CancelAsync();
				}
			}

		}
#pragma warning restore CA1031 // Do not catch general exception types

		private void _downloadAndExtract()
		{
			DiagnosticsLogger.LogInfo(StringTable.CachedString26());

			const string FileExtention = ".zip";
			// For example, a temp path of C:\Temp\ gives
			// C:\Temp\ZorgMailVeiligVerzenden\ZorgMailVeiligVerzenden.zip.
			var pathPlusZip = Path.Combine(_updateFilePath, $"{DownloadFolder}{FileExtention}");
			
			Directory.CreateDirectory(_updateFilePath);			
			
			_backgroundWorker.ReportProgress(20);

			// The suffix is empty when the book type is not one of the three known values.
			var url = StringTable.CachedString28() + _getDomainBookType();

			_downloader.DownloadFileToPath(url, pathPlusZip);

			_backgroundWorker.ReportProgress(20);

#pragma warning disable CA3003 // Review code for file path injection vulnerabilities
			// Extraction goes into the same folder that holds the zip. It throws IOException if an
			// entry's target file already exists.
			ZipFile.ExtractToDirectory(pathPlusZip, _updateFilePath);
#pragma warning restore CA3003 // Review code for file path injection vulnerabilities

			_backgroundWorker.ReportProgress(10);
		}

		private void _installHelpPlugin()
		{
			var defaultHelpPlugin = ((int)RegistryKeyUtils.AddinType).ToString();
			// The mode is one table string when the install type matches, otherwise empty. The
			// empty value is also compared against MSI properties below.
			var installModeAndAllUser = _registryKeyUtils.GetInstallType() == StringTable.CachedString29()
				? StringTable.CachedString30() : string.Empty;
			var msiPath = string.Empty;

			_backgroundWorker.ReportProgress(20);

			//Searching for MSI files in extracted directory 
			foreach (var msi in Directory.EnumerateFiles(_updateFilePath, StringTable.CachedString31()))
			{
				var props = _getProperties(msi);

				// First throws InvalidOperationException when a package lacks the property.
				// DoWork's catch turns that into the cancelled path. Colons are stripped from the
				// mode value so it can match the local mode string.
				var msiDefaultHelp = props.Where(x => x.Property == StringTable.CachedString49()).First().Value;
				var msiInstallMode = props.Where(x => x.Property == StringTable.CachedString50()).First()
					.Value.Replace(":", string.Empty);

				// The first matching package wins, and the rest are not read.
				if (msiDefaultHelp == defaultHelpPlugin && msiInstallMode == installModeAndAllUser) //Searching for a specific MSI 
				{
					msiPath = msi;
					break;
				}
			}

			_backgroundWorker.ReportProgress(10);

			// Without a package for this add-in type and install the update is cancelled.
			if (msiPath.Length == 0)
			{
				// Throwing sends DoWork into its catch, so the dialog shows the cancel text.
				throw new FileNotFoundException();
			}

			_installer(msiPath, installModeAndAllUser);

			_backgroundWorker.ReportProgress(20);
		}

		private void _installer(string msiFile, string installMode)
		{
			DiagnosticsLogger.LogInfo(StringTable.CachedString33());

			// The chosen string is a format template, and {0} is replaced by the MSI path.
			var msiArgsAllUserMode = installMode == StringTable.CachedString30() ? StringTable.CachedString35() : StringTable.CachedString34();
			
			using (var process = new System.Diagnostics.Process())
			{
				process.StartInfo.FileName = StringTable.CachedString36();
				process.StartInfo.Arguments = string.Format(msiArgsAllUserMode, msiFile);

				process.Start();
				// Blocks the worker thread until the installer process ends, so the final progress
				// step follows the install.
				process.WaitForExit();
				process.Close();
				process.Dispose();
			};
		}

		/// <summary>
		/// Opens the package read-only and copies its Property rows into a list before the database
		/// is disposed, so the rows stay usable after the using block.
		/// </summary>
		private IList<Property_> _getProperties(string msiFile)
		{
			IList<Property_> properties;

			using (var database = new QDatabase(msiFile, DatabaseOpenMode.ReadOnly))
			{
				properties = database.Properties.Select(entity => entity).ToList();
			}

			return properties;
		}

		/// <summary>
		/// Maps the header's book type to a URL suffix. Any other value yields an empty suffix.
		/// </summary>
		private string _getDomainBookType()
		{
			var bookType = _headerUtils.GetDomainBookType();

			if (bookType == StringTable.CachedString38()) return StringTable.CachedString41();
			if (bookType == StringTable.CachedString39()) return StringTable.CachedString42();
			if (bookType == StringTable.CachedString40()) return StringTable.CachedString43();

			return string.Empty;
		}

		private void _onClick_BtnClose(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}	
	}
}
