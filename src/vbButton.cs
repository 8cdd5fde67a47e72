/*
 * Registers itself with the Vuforia virtual button on "actionButton" and logs presses and
 * releases. Start also loads the "backt" texture and looks up "planeBack" into fields.
 */
using UnityEngine;
using Vuforia;

public class vbButton : MonoBehaviour, IVirtualButtonEventHandler { //needs implementation of the Interface IVirtualButtonEventHandler
    
    GameObject vbButtonObject;
    
    Texture myTexture;
    GameObject thePlane;

    void Start () {

        // "actionButton" must exist and be active, or Find returns null and the next line throws.
        vbButtonObject = GameObject.Find ("actionButton");
        vbButtonObject.GetComponent<VirtualButtonBehaviour>().RegisterEventHandler(this); // registrate script as an Eventhandler for the virtual ButtonBehaviour
       
		// The as-cast yields null if the resource is missing or is not a Texture.
		myTexture = Resources.Load ("backt") as Texture;
		thePlane = GameObject.Find ("planeBack");

    }
    
    public void OnButtonPressed (VirtualButtonAbstractBehaviour vb){

		Debug.Log ("Button Down");

    }
    
    public void OnButtonReleased (VirtualButtonAbstractBehaviour vb){

		Debug.Log ("Button released!");

    }

}
