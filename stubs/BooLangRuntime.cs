// Stand-in for the Boo runtime, which no registry here serves: the best-time scripts only name
// its namespace in a using, so one empty type lets that using resolve.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
    }
}
