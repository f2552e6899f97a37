namespace SecureSendMail.Validators
{
    /// <summary>
    /// The NTA mark of a recipient row; NTAError is 2, the value RecipientList reads as a failed check.
    /// </summary>
    public enum RecipientListNtaEnums
    {
        IsNTANon_Compliant = 0,
        IsNTACompliantPhoneRequired = 1,
        NTAError = 2,
        IsNTACompliantNoPhoneRequired = 3
    }
}
