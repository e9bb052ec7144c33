/*
 * Adds a force of bulletspeed along the object's local forward axis, turned into world space, to
 * its rigidbody on every frame.
 */
using System;
using t=Boo.Lang.Runtime.TypeReference;
[Serializable]
public class CannonBullet : UnityEngine.MonoBehaviour {
    public int bulletspeed;
    
    public UnityEngine.Transform bullet;
    
    #region Constructors
    public CannonBullet() {
    }
    #endregion
    
    public virtual void Update() {
        this.rigidbody.AddForce(this.transform.TransformDirection(new UnityEngine.Vector3(0, 0, bulletspeed)));
    }
    
    public virtual void Main() {
    }
}
