// Stand-in for SQL Server (no part of the program): the console start. The TDS listener replaces this.
namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args) => 0;
}
