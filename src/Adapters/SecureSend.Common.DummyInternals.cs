namespace Adapters
{
    /// <summary>
    /// Numeric values shared across the add-in; these are static fields rather than constants, so
    /// any code can overwrite them at run time.
    /// </summary>
    public static class Constants
    {
    	public static int Zero = 0;
        public static int One = 1;
        public static int AddinType = 3;
    }
}
