/*
 * Plays a one-shot UI animation. initialize(), called from Start, zeroes two sliders and gives
 * each stat bar transform a fixed start position and a flat z scale. initAnimations() then sets a
 * flag, and each Update step raises the sliders, refreshes the states text and grows the bars
 * along local z until counter passes 45. The sliders, bars and the animating/counter pair are
 * shared state between these methods. Calling initialize() again rewinds everything and stops the
 * animation until initAnimations() is called. Every referenced Transform must be assigned and
 * carry the components fetched from it.
 */
using UnityEngine;
using UnityEngine.UI;


public class progressBarAnimScript : MonoBehaviour {

	/// <summary>
	/// Set only by initAnimations() and cleared by initialize(); gates the per-frame step in
	/// Update().
	/// </summary>
	bool animating;
	[SerializeField]
		public Transform sliderVillages;
	[SerializeField]
		public Transform sliderStates;
	[SerializeField]
		public Transform textFieldVillages;
	[SerializeField]
		public Transform textFieldStates;
	[SerializeField]
		public Transform statBarRightend;
	[SerializeField]
		public Transform statBarRightmiddle;
	[SerializeField]
		public Transform statBarRightleft;
	[SerializeField]
		public Transform statTextFieldRightleft;
	[SerializeField]
		public Transform statTextFieldRightmiddle;
	[SerializeField]
		public Transform statTextFieldRightright;
	[SerializeField]
		public Transform statBarLeftFirst;
	[SerializeField]
		public Transform statBarLeftSecond;
	[SerializeField]
		public Transform statBarLeftThird;
	[SerializeField]
		public Transform statBarLeftFourth;
	[SerializeField]
		public Transform statBarLeftFifth;
	[SerializeField]
		public Transform statBarLeftSixth;
	[SerializeField]
		public Transform statBarLeftSeventh;
	[SerializeField]
		public Transform statBarLeftEight;
	[SerializeField]
		public Transform statBarLeftNine;
	[SerializeField]
		public Transform statBarLeftTenth;

	/// <summary>
	/// Steps already played; Update() steps while it is 0 to 45, and only initialize() sets it back
	/// to 0.
	/// </summary>
	int counter;
	// Use this for initialization
	void Start () 
	{
		initialize();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Runs 46 frames after animating is set, so the states slider gains 46 and the villages
		// slider 46 * 12000 = 552000, each clamped by its Slider max.
		if (animating && counter <= 45) {

			sliderStates.GetComponent<Slider>().value++;
			// Float-to-string concatenation with no separator, so a value of 3 shows as
			// "3VILLAGES".
			textFieldStates.GetComponent<Text>().text = (sliderStates.GetComponent<Slider>().value )+ "VILLAGES";
			sliderVillages.GetComponent<Slider>().value += 12000;

			// Starting from z scale 0, after 46 steps the scale is 0.276, while position z moves
			// 0.1518 (from -0.4 to about -0.248), a little over half the scale change.
			statBarRightend.localScale += new Vector3(0,0,0.006f);
			statBarRightend.transform.localPosition += new Vector3(0,0,0.0033f);
			// This bar's position is never touched here or in initialize(), so only its scale
			// changes.
			statBarRightleft.localScale += new Vector3(0,0,0.0008f);
			statBarRightmiddle.transform.localScale += new Vector3(0,0,0.0013f);
			statBarRightmiddle.transform.localPosition += new Vector3(0,0,0.0005f);

			// Each left bar pairs a scale step with a smaller position step. For the first bar,
			// after 46 steps the z scale reaches 0.253 and position z goes from -0.38 to about
			// -0.260.
			statBarLeftFirst.transform.localPosition += new Vector3(0,0,0.0026f);
			statBarLeftFirst.transform.localScale += new Vector3(0,0,0.0055f);
			statBarLeftSecond.transform.localScale += new Vector3(0,0,0.0026f);
			statBarLeftSecond.transform.localPosition += new Vector3(0,0,0.0012f);
			statBarLeftThird.transform.localScale += new Vector3(0,0,0.0024f);
			statBarLeftThird.transform.localPosition += new Vector3(0,0,0.0012f);
			statBarLeftFourth.transform.localScale += new Vector3(0,0,0.0013f);
			statBarLeftFourth.transform.localPosition += new Vector3(0,0,0.00078f);
			statBarLeftFifth.transform.localScale += new Vector3(0,0,0.0078f);
			statBarLeftFifth.transform.localPosition += new Vector3(0,0,0.0039f);
			statBarLeftSixth.transform.localScale += new Vector3(0,0,0.00067f);
			statBarLeftSixth.transform.localPosition += new Vector3(0,0,0.00028f);
			statBarLeftSeventh.transform.localScale += new Vector3(0,0,0.0064f);
			statBarLeftSeventh.transform.localPosition += new Vector3(0,0,0.0033f);
			statBarLeftEight.transform.localScale += new Vector3(0,0,0.0004f);
			statBarLeftEight.transform.localPosition += new Vector3(0,0,0.00033f);
			statBarLeftNine.transform.localScale += new Vector3(0,0,0.005f);
			statBarLeftNine.transform.localPosition += new Vector3(0,0,0.0024f);
			// Once this reaches 46 the condition fails and every bar and slider keeps its last
			// value.
			counter = counter + 1;
		}
	}

	/// <summary>
	/// Does not reset counter, so after a finished run this has no visible effect until
	/// initialize() has been called.
	/// </summary>
	public void initAnimations()
	{	
		animating = true;
	}

	/// <summary>
	/// Restores the start pose. The zero z scales flatten each bar so growth starts from nothing,
	/// and the Update increments are added on top of these exact values.
	/// </summary>
	public void initialize()
	{	
		// Slider.value clamps to the slider's range, so a minimum above 0 would leave it at that
		// minimum.
		sliderStates.GetComponent<Slider>().value = 0;
		sliderVillages.GetComponent<Slider>().value = 0;
		statBarRightend.localScale = new Vector3(0.08f,0.02f,0);
		statBarRightend.transform.localPosition = new Vector3(0.113f,0.181f,-0.4f);
		statBarRightleft.localScale = new Vector3(0.08f,0.02f,0);
		// The negative x scale mirrors this bar along its local x axis.
		statBarRightmiddle.transform.localScale = new Vector3(-0.08f,0.02f,0);
		statBarRightmiddle.transform.localPosition = new Vector3(-0.02f,0.181f,-0.38f);
		
		statBarLeftFirst.transform.localPosition = new Vector3(-0.145f,0.181f,-0.38f);
		statBarLeftFirst.transform.localScale = new Vector3(0.04f,0.02f,0);
		statBarLeftSecond.transform.localScale = new Vector3(0.04f,0.02f,0);
		statBarLeftSecond.transform.localPosition = new Vector3(-0.103f,0.181f,-0.384f);
		statBarLeftThird.transform.localScale = new Vector3(0.04f,0.02f,0);
		statBarLeftThird.transform.localPosition = new Vector3(-0.145f,0.181f,-0.386f);
		statBarLeftFourth.transform.localScale = new Vector3(0.04f,0.02f,0);
		statBarLeftFourth.transform.localPosition = new Vector3(-0.103f,0.181f,-0.387f);
		statBarLeftFifth.transform.localScale = new Vector3(0.04f,0.02f,0);
		statBarLeftFifth.transform.localPosition = new Vector3(-0.092f,0.181f,-0.388f);
		statBarLeftSixth.transform.localScale = new Vector3(0.04f,0.02f,0);
		statBarLeftSixth.transform.localPosition = new Vector3(-0.049f,0.181f,-0.385f);
		statBarLeftSeventh.transform.localScale = new Vector3(0.04f,0.02f,0);
		statBarLeftSeventh.transform.localPosition = new Vector3(-0.109f,0.181f,-0.385f);
		statBarLeftEight.transform.localScale = new Vector3(0.04f,0.02f,0);
		statBarLeftEight.transform.localPosition = new Vector3(-0.069f,0.181f,-0.389f);
		statBarLeftNine.transform.localScale = new Vector3(0.04f,0.02f,0);
		statBarLeftNine.transform.localPosition = new Vector3(-0.124f,0.181f,-0.383f);

		// Clearing animating and counter last means Update() does no partial step between reset
		// lines.
		animating = false;
		counter = 0;

	}
}
