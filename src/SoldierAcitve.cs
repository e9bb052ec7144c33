/*
 * Hands a soldier over from the beforeLanding AI to afterLanding: Start enables beforeLanding, and
 * any frame where the 3D distance to terrainGround's position is at most distanceFromGround
 * enables afterLanding and disables beforeLanding.
 */
using System;
using t=Boo.Lang.Runtime.TypeReference;
[Serializable]
public class SoldierAcitve : UnityEngine.MonoBehaviour {
    public StairSoldierAI beforeLanding;
    
    public StaticEnemyAI1 afterLanding;
    
    public UnityEngine.Transform terrainGround;
    
    public float distanceFromGround;
    
    #region Constructors
    public SoldierAcitve() {
    }
    #endregion
    
    public virtual void Start() {
        beforeLanding.enabled = true;
    }
    
    public virtual void Update() {
        if (!(UnityEngine.Vector3.Distance(this.gameObject.transform.position, terrainGround.position) > distanceFromGround)) {
            afterLanding.enabled = true;
            beforeLanding.enabled = false;
        }
    }
    
    public virtual void Main() {
    }
}
