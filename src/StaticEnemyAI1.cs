using System;
/// <summary>
/// The soldier's AI after it lands; SoldierAcitve enables it on landing.
/// </summary>
[Serializable]
public class StaticEnemyAI1 : UnityEngine.MonoBehaviour {
    #region Constructors
    public StaticEnemyAI1() {
    }
    #endregion
    
    public virtual void Main() {
    }
}
