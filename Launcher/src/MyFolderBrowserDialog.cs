/*
 * Empty internal class; it declares no members.
 */
namespace Launcher
{
    using System.Windows.Forms;

    internal class MyFolderBrowserDialog
    {
    }
}
