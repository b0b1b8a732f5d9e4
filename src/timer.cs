using UnityEngine;

/// <summary>
/// Countdown bar whose width shrinks every frame and refills while a match is flagged.
/// </summary>
[System.Serializable]
public class timer : MonoBehaviour
{
    public GUITexture par;
    public bool matchh;
    public virtual void Start() {
    }
    /// <summary>
    /// The bar shrinks by a fixed 0.1 pixels per frame, so its speed depends on the frame rate.
    /// </summary>
    public virtual void Update() {
        bool u = true;
        // The width can end slightly below zero, for example 0.05 becomes -0.05. The check then
        // stops any further shrinking.
        if ((par.pixelInset.width > 0))
        {
            float a = (par.pixelInset.width - 0.1f);
            Rect i = par.pixelInset;
            float b;
            i.width = b = a;
            Rect ri;
            par.pixelInset = ri = i;
        }
        // This runs after the shrink, so the refill wins within the same frame. While matchh stays
        // true, the bar is held at 181.6 every frame.
        if ((this.matchh == u))
        {
            float e = 181.6f;
            Rect i = this.par.pixelInset;
            float f;
            i.width = f = e;
            Rect ri;
            this.par.pixelInset = ri = i;
        }
    }
    public virtual void Main() {
    }
}
