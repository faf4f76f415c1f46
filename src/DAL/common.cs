/*
 * Extracts the text lying between the first index1 marker and the next index2 marker after it,
 * returning empty when either marker is missing.
 */
namespace gartavia.DAL
{
    public class common
    {
        public static string getcontent(string content, string index1, string index2)
        {
            string value = "";
            int IndexBegin = content.IndexOf(index1);

            if (IndexBegin != -1)
            {
                int IndexEnd = content.IndexOf(index2, IndexBegin);

                if (IndexEnd != -1)
                {
                    // For content "a[x]b" with markers "[" and "]": IndexBegin=1, IndexEnd=3,
                    // Substring(2, 1) gives "x".
                    value = content.Substring(IndexBegin + index1.Length, IndexEnd - IndexBegin - index1.Length);
                }
            }

            return value;
        }
    }
}
