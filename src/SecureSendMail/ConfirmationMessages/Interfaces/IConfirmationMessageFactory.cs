/*
 * Maps a ConfirmationType to a dialog; Send and Safe share value 0, so they arrive identically.
 */
using Adapters;
using SecureSendMail.Forms.Confimation.Interfaces;

namespace SecureSendMail.ConfirmationMessages.Interfaces
{
    public interface IConfirmationMessageFactory
    {
        IConfirmationMessageDialog Create(ConfirmationType type);
    }
}
