// Stand-in for the vendor parameter-set module's HncParameterSet: a set of items by id.
namespace HncParameterSetModule
{
    public class HncParameterSet
    {
    }
}
