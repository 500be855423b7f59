namespace Avatar
{
    /// <summary>
    /// The play (tb_Play) being edited, as the dialogs fill it and AHelper reads it. Weekdays hold
    /// "√" when checked; Week0 is Sunday.
    /// </summary>
    public class PlayX
    {
        public static string Id = "";
        public static string Title = "";
        public static string BeginTime = "";
        public static string EndTime = "";
        public static string Week1 = "";
        public static string Week2 = "";
        public static string Week3 = "";
        public static string Week4 = "";
        public static string Week5 = "";
        public static string Week6 = "";
        public static string Week0 = "";
        public static string FilePath = "";
        public static string PlayMode = "";
        public static string LoopPlay = "";
        public static int Volume = 0;
    }
}
