// Stand-in for the flow solver process: placeholder entry point until the solver stand-in is written.
namespace Melmedex.Fluent.Solver
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
