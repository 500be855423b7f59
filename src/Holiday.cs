namespace Avatar
{
    /// <summary>
    /// The holiday (tb_Holiday) being edited; no play starts from BeginDate to EndDate.
    /// </summary>
    public class Holiday
    {
        public static string Id = "";
        public static string Title = "";
        public static string BeginDate = "";
        public static string EndDate = "";
    }
}
