namespace SecureSendMail.Forms.Confimation.Interfaces
{
    /// <summary>
    /// The confirmation shown before an unsecured send; the factory hands it out as an
    /// IConfirmationMessageDialog.
    /// </summary>
    public interface IUnsafeConfirmationMessageDialog : IConfirmationMessageDialog
	{
    }
}
