/*
 * Declares a Constants class that holds only an empty parameterless constructor.
 */
namespace IxreTro
{
    public class Constants
    {
        public Constants()
        {
        }
    }
}
