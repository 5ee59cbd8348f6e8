// Stand-in for the program maker's licence library, which can't be had. src/frmMain.cs names its
// namespace in a using directive and calls nothing of it, so the namespace alone is declared here.
namespace com._belbenex_software.license
{
}
