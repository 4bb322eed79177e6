/*
 * An empty class whose only member is a parameterless constructor.
 */
namespace TelveNo
{
    class hibakereso
    {
        public hibakereso()
        {
        }
    }
}
