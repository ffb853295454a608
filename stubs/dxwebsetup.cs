// Stand-in for Microsoft's DirectX web installer: prints the arguments it was run with.
class DxWebSetup
{
    static void Main(string[] args)
    {
        System.Console.WriteLine("dxwebsetup " + string.Join(" ", args));
    }
}
