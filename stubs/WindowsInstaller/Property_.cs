// Stand-in for Windows Installer's DTF: Microsoft.Deployment.WindowsInstaller.Linq.Entities.Property_.

namespace Microsoft.Deployment.WindowsInstaller.Linq.Entities
{
	/// <summary>
	/// One row of a package's property table.
	/// </summary>
	public class Property_
	{
		public string Property { get; set; }

		public string Value { get; set; }
	}
}
