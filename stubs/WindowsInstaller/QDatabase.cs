// Stand-in for Windows Installer's DTF: Microsoft.Deployment.WindowsInstaller.Linq.QDatabase.
// A package here is a plain text file of Name=Value lines, its property table.

using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Deployment.WindowsInstaller.Linq.Entities;

namespace Microsoft.Deployment.WindowsInstaller.Linq
{
	/// <summary>
	/// Opens a package and gives its property table.
	/// </summary>
	public class QDatabase : IDisposable
	{
		private readonly List<Property_> _properties = new List<Property_>();

		/// <summary>
		/// Reads the package's property table; a missing file throws FileNotFoundException.
		/// </summary>
		public QDatabase(string filePath, DatabaseOpenMode mode)
		{
			foreach (var line in File.ReadAllLines(filePath))
			{
				var separator = line.IndexOf('=');
				if (separator <= 0)
				{
					continue;
				}

				_properties.Add(new Property_ { Property = line.Substring(0, separator), Value = line.Substring(separator + 1) });
			}
		}

		/// <summary>
		/// The rows of the property table, in file order.
		/// </summary>
		public IEnumerable<Property_> Properties
		{
			get { return _properties; }
		}

		public void Dispose()
		{
		}
	}
}
