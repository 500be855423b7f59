namespace Avatar
{
    /// <summary>
    /// The plan (tb_Plan) chosen in the main window; AHelper.AddPlay files new plays under it.
    /// </summary>
    public class PlanX
    {
        public static string Id = "";
    }
}
