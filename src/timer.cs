/*
 * Drains the par texture's inset width by 0.1 pixels per Update call while positive, and refills
 * it to 181.6 on every frame matchh is true.
 */
using UnityEngine;

[System.Serializable]
public class timer : MonoBehaviour
{
    public GUITexture par;
    public bool matchh;
    public virtual void Start() {
    }
    public virtual void Update() {
        if (par.pixelInset.width > 0)
        {
            Rect inset = par.pixelInset;
            inset.width -= 0.1f;
            par.pixelInset = inset;
        }
        if (this.matchh)
        {
            Rect inset = this.par.pixelInset;
            inset.width = 181.6f;
            this.par.pixelInset = inset;
        }
    }
    public virtual void Main() {
    }
}
