internal sealed partial class _SmallBasicProgram
{
    /// <summary>
    /// Windows Forms, which draws the graphics window, needs a single-threaded apartment.
    /// </summary>
    [System.STAThread]
    private static void Main()
    {
        _Main();
    }
}
