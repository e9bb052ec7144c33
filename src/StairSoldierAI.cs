using System;
/// <summary>
/// The soldier's AI before it lands; SoldierAcitve disables it on landing.
/// </summary>
[Serializable]
public class StairSoldierAI : UnityEngine.MonoBehaviour {
    #region Constructors
    public StairSoldierAI() {
    }
    #endregion
    
    public virtual void Main() {
    }
}
