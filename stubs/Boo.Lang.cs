// Stand-in for the Boo runtime, which no registry serves: the one helper that the game's scripts
// call, string concatenation.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) => lhs + rhs;
    }
}
