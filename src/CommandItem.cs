using System.ComponentModel;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// The item component of the object broker; its commands are in CommandItems.
    /// </summary>
    public class CommandItem : Component
    {
    }
}
