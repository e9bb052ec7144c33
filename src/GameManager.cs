using System;
/// <summary>
/// Holds the score that bullet adds 10 to for each kill.
/// </summary>
[Serializable]
public class GameManager : UnityEngine.MonoBehaviour {
    public static int score;
    
    #region Constructors
    public GameManager() {
    }
    #endregion
    
    public virtual void Main() {
    }
}
