using System.Collections.Generic;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Error.Interfaces
{
	/// <summary>
	/// Initialize receives the nonGaldelixAddresses list for the dialog to present.
	/// </summary>
	public interface IBccMixedSituationDialog
	{
		public DialogResult ShowDialog();

		public void Initialize(List<string> nonGaldelixAddresses);
	}
}
