namespace SecureSendMail.Forms.Confimation.Interfaces
{
    /// <summary>
    /// The confirmation shown before a secure send; the factory hands it out as an
    /// IConfirmationMessageDialog.
    /// </summary>
    public interface ISafeConfirmationMessageDialog : IConfirmationMessageDialog
	{
    }
}
