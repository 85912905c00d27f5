/*
 * Declares an empty model class that holds no data or behavior.
 */
namespace DrariVia.model
{
    public class Schedule
    {
    }
}
