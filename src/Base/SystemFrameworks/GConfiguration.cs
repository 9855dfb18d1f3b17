/*
 * Holds the process-wide connection string that every data class reads each time it opens a
 * connection.
 */
namespace RENRILIA.Base.SystemFrameworks
{
    public class GConfiguration
    {
        public static string ConnectionString { get; set; }
    }
}
