/*
 * Domain book dialog contract: Initialize takes a PhoneRequirement and a parent flag,
 * SetMessageDetails takes addresses and a URL, and IsOkToSend returns the outcome.
 */
using Adapters;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Domain.Interfaces
{
	public interface IDomainBookMessageDialog
	{
		public DialogResult ShowDialog();

		public void Initialize(PhoneRequirement addinType, bool hasParentDialog);

		public bool IsOkToSend();

		public void SetMessageDetails(List<string> mailList, string domainBookUrl);
	}
}
