/*
 * Holds a delegate type for passing single text messages to a display routine.
 */
using System.Windows.Forms;
using System.Net.Sockets;

namespace scratchconnector
{
    public delegate void ShowMessageDelegate(string message);

}
