namespace Adapters
{
	/// <summary>
	/// Outcome of a backend request: answered, no network at all, or a network without the backend.
	/// </summary>
	public enum InternetStatus
	{
		BackendOK = 0,
		NoInternetConnection = 1,
		DomainBook = 2
	}
}
