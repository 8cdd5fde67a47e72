// Stand-in for the Vuforia AR SDK, which no registry serves: a virtual button that calls its
// registered handlers. No camera sees it; the start presses and releases it with SetPressed.
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
    public interface IVirtualButtonEventHandler
    {
        void OnButtonPressed(VirtualButtonAbstractBehaviour vb);
        void OnButtonReleased(VirtualButtonAbstractBehaviour vb);
    }

    public abstract class VirtualButtonAbstractBehaviour : MonoBehaviour
    {
        readonly List<IVirtualButtonEventHandler> handlers = new List<IVirtualButtonEventHandler>();

        public void RegisterEventHandler(IVirtualButtonEventHandler handler) => handlers.Add(handler);

        public void SetPressed(bool pressed)
        {
            foreach (IVirtualButtonEventHandler handler in handlers)
            {
                if (pressed) handler.OnButtonPressed(this);
                else handler.OnButtonReleased(this);
            }
        }
    }

    public class VirtualButtonBehaviour : VirtualButtonAbstractBehaviour { }
}
