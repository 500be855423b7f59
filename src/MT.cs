using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// Message boxes. The text is a format string for args.
    /// </summary>
    public class MT
    {
        public static void Error(string format, params object[] args)
        {
            MessageBox.Show(string.Format(format, args), AHelper.SOFTNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Ok(string format, params object[] args)
        {
            MessageBox.Show(string.Format(format, args), AHelper.SOFTNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
