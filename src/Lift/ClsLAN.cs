/*
 * Declares an empty class that holds no state and has only a parameterless constructor.
 */
using System.Net.Sockets;

namespace Lift
{
    public class ClsLAN
    {
        public ClsLAN()
        { 

        }
    }
}
