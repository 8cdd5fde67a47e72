/*
 * Resizes the object tagged "Table" uniformly in response to touches on two GUITexture buttons.
 * Start caches the table's transform. In Update, a touch over Zoom_In or Zoom_Out calls ScaleUp or
 * ScaleDown, which derive a new factor from the current x scale and raise a pending flag. The next
 * Update then writes that factor to all three axes. Because the hit tests run on every frame a
 * finger is down, a held touch keeps rescaling once per frame.
 */
using UnityEngine;

public class texteffect : MonoBehaviour
{
    private Transform Table_Transform;
    
    private float Scale_Factor = 0.5f;
    /// <summary>
    /// Set by ScaleUp/ScaleDown and consumed on the following Update, so a scale change shows one
    /// frame after the touch.
    /// </summary>
    private bool Transform_Update = false;

    public GUITexture Zoom_In = null;
    public GUITexture Zoom_Out = null;
    // Use this for initialization
    void Start ()
    {
        GameObject Table_GameObject = GameObject.FindWithTag("Table");
        if (Table_GameObject != null)
        {
            Table_Transform = Table_GameObject.transform;
        }
    }
    
    // Update is called once per frame
	void Update ()
    {
        if (Transform_Update)
        {
            // Only the x scale feeds the factor, so any non-uniform scale on the table becomes
            // uniform here.
            Table_Transform.localScale = new Vector3(Scale_Factor, Scale_Factor, Scale_Factor);
            Transform_Update = false;
        }

        if (Input.touchCount > 0)
        {
            // Both tests run on the same touch, so a touch over both textures scales up and then
            // down in one frame.
            if (Zoom_In.HitTest(Input.GetTouch(0).position))
            {
                ScaleUp();
            }
            if (Zoom_Out.HitTest(Input.GetTouch(0).position))
            {
                ScaleDown();
            }
        }
    }

    void OnGUI()
    {
        // Set the GUI matrix to be a scaled matrix so GUI items are 
        // scaled to screen resolution.
        Vector3 scale;
        float screenWidth = 1280.0f;
        float screenHeight = 728.0f;
        // A 1920-wide screen gives scale.x = 1920/1280 = 1.5.
        scale.x = Screen.width/screenWidth;
        scale.y = Screen.height/screenHeight;
        scale.z = 1;
        Matrix4x4 svMat = GUI.matrix; // save current matrix
        							  // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, scale);
    }

    //-----------------------------------------------------------------
    //
    // Scale Up Buton
    //
    //-----------------------------------------------------------------
    private void ScaleUp()
    {
        if (Table_Transform != null)
        {
            // Scale_Factor's initial 0.5 is always overwritten here before it is applied, and the
            // flag starts false.
            Scale_Factor = Table_Transform.localScale.x;
            // 0.5 becomes 0.75; one step up and then one step down gives 1.5 × 0.67 = 1.005, which
            // is not an exact inverse.
            Scale_Factor = Scale_Factor * 1.5f;
            Transform_Update = true;
        }
    }

    //-----------------------------------------------------------------
    //
    // Scale Down Buton
    //
    //-----------------------------------------------------------------
    private void ScaleDown()
    {
        if (Table_Transform != null)
        {
            Scale_Factor = Table_Transform.localScale.x;
            Scale_Factor = Scale_Factor * 0.67f;
            Transform_Update = true;
        }
    }
}
