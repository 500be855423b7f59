namespace Avatar
{
    public class ALLHelper
    {
        /// <summary>
        /// Whether the program is registered. Nothing registers it, so the unregistered limits stay.
        /// </summary>
        public static bool IsLoveDollars { get; }
    }
}
