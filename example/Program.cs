// Plays the engine's part for the scripts in src/: builds the objects they look for, calls Start,
// then reads one line of input a frame, calls Update and OnGUI, and prints the state.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

// The table's localScale.x is printed each frame as table=, so zoom changes show up in the output.
GameObject table = new GameObject("Table") { tag = "Table" };

texteffect zoom = new GameObject("ZoomControl").AddComponent<texteffect>();
// A touch hits a texture by Rect.Contains. At (50,50) it hits Zoom_In, at (150,50) Zoom_Out, and
// at (500,500) neither.
zoom.Zoom_In = GuiTexture("Zoom_In", new Rect(0, 0, 100, 100));
zoom.Zoom_Out = GuiTexture("Zoom_Out", new Rect(100, 0, 100, 100));

progressBarAnimScript bars = new GameObject("ProgressBars").AddComponent<progressBarAnimScript>();
// Every public instance field declared on progressBarAnimScript gets a new object's Transform
// named after the field. SetValue throws ArgumentException for a field of any other type.
foreach (FieldInfo field in typeof(progressBarAnimScript).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
    field.SetValue(bars, new GameObject(field.Name).transform);
// Set because Slider clamps value into minValue..maxValue, and maxValue defaults to 1.
bars.sliderStates.gameObject.AddComponent<Slider>().maxValue = 100;
bars.sliderVillages.gameObject.AddComponent<Slider>().maxValue = 500000;
Text label = bars.textFieldStates.gameObject.AddComponent<Text>();

VirtualButtonBehaviour button = new GameObject("actionButton").AddComponent<VirtualButtonBehaviour>();
new GameObject("planeBack");
vbButton buttonScript = new GameObject("ButtonHandler").AddComponent<vbButton>();

// Call invokes Start, Update and OnGUI on these scripts in this order.
MonoBehaviour[] scripts = { zoom, bars, buttonScript };
Screen.width = 1280;
Screen.height = 728;
Call("Start");

string line;
while ((line = Console.ReadLine()) != null)
{
    // A blank line yields no words and runs only a frame. A touch or screen line with fewer than
    // three words throws and ends the program.
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Touches are cleared every frame, so a touch lasts exactly one frame.
    Input.touches = new Touch[0];
    switch (words.Length > 0 ? words[0] : "")
    {
        case "touch": Input.touches = new[] { new Touch { position = new Vector2(float.Parse(words[1]), float.Parse(words[2])) } }; break;
        case "screen": Screen.width = int.Parse(words[1]); Screen.height = int.Parse(words[2]); break;
        case "press": button.SetPressed(true); break;
        case "release": button.SetPressed(false); break;
        case "initAnimations": bars.initAnimations(); break;
        case "initialize": bars.initialize(); break;
    }
    Call("Update");
    Call("OnGUI");
    Transform bar = bars.statBarRightend;
    Console.WriteLine($"table={F(table.transform.localScale.x)} states={F(bars.sliderStates.GetComponent<Slider>().value)}"
        + $" villages={F(bars.sliderVillages.GetComponent<Slider>().value)} label={label.text}"
        + $" bar={F(bar.localScale.z)}/{F(bar.localPosition.z)} gui={F(GUI.matrix.m00)}x{F(GUI.matrix.m11)}");
}

// Finds a public or non-public instance method by name. A script without it is skipped by the
// null-conditional call.
void Call(string method)
{
    foreach (MonoBehaviour script in scripts)
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
}

// Keeps at most four decimals and drops trailing zeros, so 1.50 prints as 1.5 and -0.39666 as
// -0.3967.
static string F(float value) => value.ToString("0.####");

static GUITexture GuiTexture(string name, Rect screenRect)
{
    GUITexture texture = new GameObject(name).AddComponent<GUITexture>();
    texture.pixelInset = screenRect;
    return texture;
}
