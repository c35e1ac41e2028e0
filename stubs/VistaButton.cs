// Stand-in for the third-party VistaButton control, which is not available here: a plain
// Button that keeps the members the designers set. It draws no Vista-style glass.
namespace VistaButtonTest
{
    public class VistaButton : System.Windows.Forms.Button
    {
    }
}
