using UnityEngine;

/// <summary>
/// Sets a fixed display mode when the scene starts.
/// </summary>
[System.Serializable]
public class resliotion : MonoBehaviour
{
    /// <summary>
    /// 0x140 by 0x1e0 is 320 by 480, a portrait layout. The true argument requests fullscreen.
    /// </summary>
    public virtual void Start() => Screen.SetResolution(0x140, 0x1e0, true);
    public virtual void Update() {
    }
    public virtual void Main() {
    }
}
