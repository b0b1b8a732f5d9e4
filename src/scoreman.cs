/*
 * Each frame copies the integer saved under "score" in PlayerPrefs into the scoregui label,
 * showing 0 when unset.
 */
using UnityEngine;

[System.Serializable]
public class scoreman : MonoBehaviour
{
    public int score;
    public GUIText scoregui;
    public virtual void Start() {
    }
    public virtual void Update() {
        this.score = PlayerPrefs.GetInt("score");
        this.scoregui.text = this.score.ToString();
    }
    public virtual void Main() {
    }
}
