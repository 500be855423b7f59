using System;

namespace Avatar
{
    public class GuidHelper
    {
        /// <summary>
        /// A new id. As a number it is positive and stands unquoted in SQL, e.g. values (123,...;
        /// otherwise it is the Guid's text.
        /// </summary>
        public static string NewGuid(bool isNumber)
        {
            Guid guid = Guid.NewGuid();
            if (!isNumber) return guid.ToString();
            return (BitConverter.ToInt64(guid.ToByteArray(), 0) & long.MaxValue).ToString();
        }
    }
}
