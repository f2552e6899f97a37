namespace Adapters
{
	/// <summary>
	/// Information is 0, so an unset MessageBoxKind defaults to Information.
	/// </summary>
	public enum MessageBoxKind
	{
		Information = 0,
		Warning = 1,
		Error = 2,
		Question = 3,
		Confirmation = 4,
		Success = 5,
		// Kinds the message box forms switch on: check icon with Yes/No, warning icon with Yes/No,
		// check icon with OK, and Yes/No without an icon.
		CheckQuestion = 6,
		XQuestion = 7,
		Good = 8,
		NoIcon = 9,
		// Names MessageBoxUtils and SecurityByDefaultService pass; each is the kind whose icon and
		// buttons those calls expect (notices get OK, questions get Yes and No).
		BLUE_ICO = Warning,
		GREEN_ICO = CheckQuestion,
		RED_ICO = Error,
		WARNING = Warning
	}
}
