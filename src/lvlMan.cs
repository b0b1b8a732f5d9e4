/*
 * Drives a level select screen of 25 GUITexture buttons from a saved progress number. Every frame
 * Update reads the integer stored under "lvl" in PlayerPrefs. It then loads the scene whose build
 * index matches any button a new touch lands on, and finally sets each button's alpha from that
 * number. Alpha is both the visual lock and the gate: buttons 2 to 25 load only when their alpha
 * is exactly 1, which the refresh writes for button N+1 once the saved value is at least N. Button
 * 1 is never dimmed and always loads, and Escape quits the application.
 */
using UnityEngine;

[System.Serializable]
public class lvlMan : MonoBehaviour
{
    /// <summary>
    /// Copied from PlayerPrefs at the start of every Update, so a value typed into the inspector is
    /// overwritten on the first frame; a missing key gives 0, which leaves only lvl1 playable.
    /// </summary>
    public int lvl;
    /// <summary>
    /// Button for build index 1. It has no alpha gate and is never dimmed, and it is only
    /// dereferenced when a touch begins, unlike lvl2 to lvl25.
    /// </summary>
    public GUITexture lvl1;
    /// <summary>
    /// lvl2 to lvl25 follow one pattern: lvlN loads build index N, and its color alpha, rewritten
    /// every frame, is its unlock flag. All of them are read each Update, so each must be assigned.
    /// </summary>
    public GUITexture lvl2;
    public GUITexture lvl3;
    public GUITexture lvl4;
    public GUITexture lvl5;
    public GUITexture lvl6;
    public GUITexture lvl7;
    public GUITexture lvl8;
    public GUITexture lvl9;
    public GUITexture lvl10;
    public GUITexture lvl11;
    public GUITexture lvl12;
    public GUITexture lvl13;
    public GUITexture lvl14;
    public GUITexture lvl15;
    public GUITexture lvl16;
    public GUITexture lvl17;
    public GUITexture lvl18;
    public GUITexture lvl19;
    public GUITexture lvl20;
    public GUITexture lvl21;
    public GUITexture lvl22;
    public GUITexture lvl23;
    public GUITexture lvl24;
    public GUITexture lvl25;
    public virtual void Start() {
    }
    /// <summary>
    /// Touches are handled before the alpha refresh further down, so a tap is checked against the
    /// alpha written by the previous Update, or against the component's initial color on the first
    /// frame.
    /// </summary>
    public virtual void Update() {
        // GetKeyUp fires once on release; Unity also reports the Android back button as
        // KeyCode.Escape, so that button quits too.
        if (Input.GetKeyUp(KeyCode.Escape))
        { Application.Quit(); }
        // Re-read every frame, so a new value written to this key takes effect on the next frame
        // without reloading the scene.
        this.lvl = PlayerPrefs.GetInt("lvl");
        // With no touches the loop is skipped; mouse clicks are not tested, so the buttons respond
        // only to touch input.
        if (Input.touchCount > 0)
        {
            // Each active finger is tested against all 25 buttons in turn.
            for (int i = 0; i < Input.touchCount; i++)
            {
                // GetTouch(i) is valid for i from 0 to touchCount minus 1, the range this loop
                // covers.
                Touch t = Input.GetTouch(i);
                // Only the Began phase counts, so a finger held on a button triggers one load
                // request rather than one per frame, and a finger that slides onto a button after
                // touching down elsewhere does not trigger it.
                if (t.phase == TouchPhase.Began)
                {
                    // HitTest takes the touch position in screen pixels, which is the coordinate
                    // space Touch.position reports.
                    if (this.lvl1.HitTest(t.position))
                    { Application.LoadLevel(1); }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl2.HitTest(t.position))
                    {
                      // Exact float equality is enough here because the unlock branch below writes
                      // alpha as the integer 1 converted to exactly 1f; a dimmed 0.2 fails, and so
                      // would any other value such as 0.99 set elsewhere.
                      if(this.lvl2.color.a == 1)
                        Application.LoadLevel(2);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl3.HitTest(t.position))
                    {
                      // Example: with a saved lvl of 1, lvl2 is at alpha 1 but lvl3 is at 0.2, so
                      // a tap on lvl3 does nothing.
                      if(this.lvl3.color.a == 1)
                        Application.LoadLevel(3);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl4.HitTest(t.position))
                    {
                      if(this.lvl4.color.a == 1)
                        Application.LoadLevel(4);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl5.HitTest(t.position))
                    {
                      if(this.lvl5.color.a == 1)
                        Application.LoadLevel(5);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl6.HitTest(t.position))
                    {
                     // lvl6 opens once the saved value reaches 5; the rule for every gated button
                     // is that index N needs a saved value of at least N minus 1.
                     if (this.lvl6.color.a == 1)
                        Application.LoadLevel(6);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl7.HitTest(t.position))
                    {
                      if(this.lvl7.color.a == 1)
                        Application.LoadLevel(7);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl8.HitTest(t.position))
                    {
                      if(this.lvl8.color.a == 1)
                        Application.LoadLevel(8);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl9.HitTest(t.position))
                    {
                      if(this.lvl9.color.a == 1)
                        Application.LoadLevel(9);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl10.HitTest(t.position))
                    {
                      // Taps on lvl10 load scene 10 only once the saved value is 9 or more.
                      if(this.lvl10.color.a == 1)
                        Application.LoadLevel(10);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl11.HitTest(t.position))
                    {
                      if(this.lvl11.color.a == 1)
                        Application.LoadLevel(11);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl12.HitTest(t.position))
                    {
                      if(this.lvl12.color.a == 1)
                        Application.LoadLevel(12);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl13.HitTest(t.position))
                    {
                      if(this.lvl13.color.a == 1)
                        Application.LoadLevel(13);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl14.HitTest(t.position))
                    {
                      // With a saved value of 13 this test passes, because the refresh below gave
                      // lvl14 alpha 1 on the previous frame.
                      if(this.lvl14.color.a == 1)
                        Application.LoadLevel(14);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl15.HitTest(t.position))
                    {
                      if(this.lvl15.color.a == 1)
                        Application.LoadLevel(15);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl16.HitTest(t.position))
                    {
                      if(this.lvl16.color.a == 1)
                        Application.LoadLevel(16);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl17.HitTest(t.position))
                    {
                      if(this.lvl17.color.a == 1)
                        Application.LoadLevel(17);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl18.HitTest(t.position))
                    {
                      if(this.lvl18.color.a == 1)
                        Application.LoadLevel(18);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl19.HitTest(t.position))
                    {
                      // For instance lvl19 needs a saved value of 18; with 17 stored its tap is
                      // ignored even though HitTest succeeds.
                      if(this.lvl19.color.a == 1)
                        Application.LoadLevel(19);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl20.HitTest(t.position))
                    {
                      if(this.lvl20.color.a == 1)
                        Application.LoadLevel(20);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl21.HitTest(t.position))
                    {
                      if(this.lvl21.color.a == 1)
                        Application.LoadLevel(21);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl22.HitTest(t.position))
                    {
                      if(this.lvl22.color.a == 1)
                        Application.LoadLevel(22);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl23.HitTest(t.position))
                    {
                      if(this.lvl23.color.a == 1)
                        Application.LoadLevel(23);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl24.HitTest(t.position))
                    {
                      if(this.lvl24.color.a == 1)
                        Application.LoadLevel(24);
                    }
                }
                if (t.phase == TouchPhase.Began)
                {
                    if (this.lvl25.HitTest(t.position))
                    {
                      // The last button loads build index 25 and needs a saved value of at least
                      // 24; larger saved values unlock nothing further.
                      if(this.lvl25.color.a == 1)
                        Application.LoadLevel(25);
                    }
                }
            }
        }
        // From here each button lvl2 to lvl25 is set to alpha 0.2 (locked) or 1 (unlocked): button
        // N+1 is unlocked when the saved lvl is at least N. Example: lvl = 3 leaves lvl2, lvl3 and
        // lvl4 at 1 and lvl5 onward at 0.2; a negative value locks all of them.
        if ((this.lvl < 1))
        {
            // 0.2 is the dimmed alpha; any alpha other than exactly 1 blocks the tap, so this
            // value only affects how faint a locked button looks.
            float a = 0.2f;
            // Color is a struct, so the property value is copied into a local, its alpha changed,
            // and the whole color assigned back; changing color.a directly on the property would
            // not compile. Red, green and blue are kept.
            Color color = this.lvl2.color;
            float b;
            color.a = b = a;
            Color colorb;
            // Assigning back to lvl2.color is the step that changes what is drawn; without it the
            // texture would stay as it was.
            this.lvl2.color = colorb = color;
        } else
        {
            // Written as the int 1, which converts to exactly 1f and so matches the == 1 test in
            // the touch loop.
            int a = 1;
            Color color = this.lvl2.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl2.color = colorb = color;
        }
        // lvl3 unlocks at a saved value of 2; with exactly 1 stored, only the lvl2 block above
        // takes the else branch.
        if ((this.lvl < 2))
        {
            float a = 0.2f;
            Color color = this.lvl3.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl3.color = colorb = color;
        } else
        {
            int a = 1;
            Color color = this.lvl3.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl3.color = colorb = color;
        }
        if ((this.lvl < 3))
        {
            float a = 0.2f;
            Color color = this.lvl4.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl4.color = colorb = color;
        } else
        {
            int a = 1;
            Color color = this.lvl4.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl4.color = colorb = color;
        }
        if ((this.lvl < 4))
        {
            float a = 0.2f;
            Color color = this.lvl5.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl5.color = colorb = color;
        } else
        {
            int a = 1;
            Color color = this.lvl5.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl5.color = colorb = color;
        }
        if ((this.lvl < 5))
        {
            float a = 0.2f;
            Color color = this.lvl6.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl6.color = colorb = color;
        } else
        {
            int a = 1;
            Color color = this.lvl6.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl6.color = colorb = color;
        }
        // Each block runs every frame whether or not the value changed, so alpha set on these
        // textures by any other code is replaced on the next Update.
        if ((this.lvl < 6))
        {
            float a = 0.2f;
            Color color = this.lvl7.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl7.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl7.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl7.color = colorb = color;
        }
        // lvl8 follows the same rule with threshold 7: a saved value of 7 lights lvl2 through
        // lvl8.
        if ((this.lvl < 7))
        {
            float a = 0.2f;
            Color color = this.lvl8.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl8.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl8.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl8.color = colorb = color;
        }
        if ((this.lvl < 8))
        {
            float a = 0.2f;
            Color color = this.lvl9.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl9.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl9.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl9.color = colorb = color;
        }
        if ((this.lvl < 9))
        {
            float a = 0.2f;
            Color color = this.lvl10.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl10.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl10.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl10.color = colorb = color;
        }
        // At a saved value of 10, this and every block above it take the unlock branch, giving
        // lvl2 through lvl11 full alpha, while lvl12 onward stay at 0.2.
        if ((this.lvl < 10))
        {
            float a = 0.2f;
            Color color = this.lvl11.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl11.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl11.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl11.color = colorb = color;
        }
        if ((this.lvl < 11))
        {
            float a = 0.2f;
            Color color = this.lvl12.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl12.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl12.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl12.color = colorb = color;
        }
        if ((this.lvl < 12))
        {
            float a = 0.2f;
            Color color = this.lvl13.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl13.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl13.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl13.color = colorb = color;
        }
        // At threshold 13, lvl14 lights when the saved value is 13 or more.
        if ((this.lvl < 13))
        {
            float a = 0.2f;
            Color color = this.lvl14.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl14.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl14.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl14.color = colorb = color;
        }
        if ((this.lvl < 14))
        {
            float a = 0.2f;
            Color color = this.lvl15.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl15.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl15.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl15.color = colorb = color;
        }
        // The threshold rises by one per block: this test uses 15 for lvl16, the next uses 16 for
        // lvl17.
        if ((this.lvl < 15))
        {
            float a = 0.2f;
            Color color = this.lvl16.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl16.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl16.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl16.color = colorb = color;
        }
        if ((this.lvl < 16))
        {
            float a = 0.2f;
            Color color = this.lvl17.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl17.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl17.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl17.color = colorb = color;
        }
        if ((this.lvl < 17))
        {
            float a = 0.2f;
            Color color = this.lvl18.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl18.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl18.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl18.color = colorb = color;
        }
        if ((this.lvl < 18))
        {
            float a = 0.2f;
            Color color = this.lvl19.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl19.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl19.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl19.color = colorb = color;
        }
        if ((this.lvl < 19))
        {
            float a = 0.2f;
            Color color = this.lvl20.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl20.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl20.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl20.color = colorb = color;
        }
        // lvl21 stays dimmed while the saved value is 19 or less.
        if ((this.lvl < 20))
        {
            float a = 0.2f;
            Color color = this.lvl21.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl21.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl21.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl21.color = colorb = color;
        }
        if ((this.lvl < 21))
        {
            float a = 0.2f;
            Color color = this.lvl22.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl22.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl22.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl22.color = colorb = color;
        }
        if ((this.lvl < 22))
        {
            float a = 0.2f;
            Color color = this.lvl23.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl23.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl23.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl23.color = colorb = color;
        }
        // lvl24 needs 23; with 23 stored every button except lvl25 is usable.
        if ((this.lvl < 23))
        {
            float a = 0.2f;
            Color color = this.lvl24.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl24.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl24.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl24.color = colorb = color;
        }
        // Final block: lvl25 becomes fully opaque once the saved value reaches 24, at which point
        // all 25 buttons can be loaded.
        if ((this.lvl < 24))
        {
            float a = 0.2f;
            Color color = this.lvl25.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl25.color = colorb = color;
        }
        else
        {
            int a = 1;
            Color color = this.lvl25.color;
            float b;
            color.a = b = a;
            Color colorb;
            this.lvl25.color = colorb = color;
        }
    }
    public virtual void Main() {
    }
}
