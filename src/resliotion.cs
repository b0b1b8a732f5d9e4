using UnityEngine;

/// <summary>
/// Sets a fixed display mode when the scene starts.
/// </summary>
[System.Serializable]
public class resliotion : MonoBehaviour
{
    /// <summary>
    /// 320 by 480 is a portrait layout. The true argument requests fullscreen.
    /// </summary>
    public virtual void Start() => Screen.SetResolution(320, 480, true);
    public virtual void Update() {
    }
    public virtual void Main() {
    }
}
