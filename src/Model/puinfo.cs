/*
 * Holds one site URL in a static field shared across the process, which ShowInfo reads.
 */
namespace gartavia.Model
{
    public class puinfo
    {
        public static string urlinfo;      //网站URL        
    }
}
