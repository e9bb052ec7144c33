/*
 * Reacts to a projectile's physics collisions by branching on the tag of the object that was hit.
 * It spawns explosion, fire or blood effects at the projectile's position, plays an explosion
 * sound when the stored sound setting allows, and deactivates the game object of cj. Hits on
 * enemies and vehicles also add 10 to GameManager.score, bump a persisted kill counter and remove
 * the target, often replacing it with a wreck prefab at a fixed world position. Two static flags
 * record that a factory or a helicopter was destroyed, and Start clears them. PlayAudioClip is the
 * shared sound helper that every branch calls.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class bullet : MonoBehaviour
{
    /// <summary>
    /// Every branch that handles a hit deactivates the game object of this reference, so it must be
    /// assigned before any tagged collision occurs.
    /// </summary>
    public Transform cj;

    /// <summary>
    /// Explosion prefab for every tag except Container and the three drum tags, not only tank hits;
    /// each copy is destroyed 3 seconds after it is spawned.
    /// </summary>
    public GameObject prefebTankExplosion;

    /// <summary>
    /// Fire prefab spawned for TankBody and Building hits; each copy lives 10 seconds.
    /// </summary>
    public GameObject prefabTankFire;

    /// <summary>
    /// Explosion spawned for Container and drum hits, destroyed after 3 seconds.
    /// </summary>
    public GameObject prefabWallExplosion;

    /// <summary>
    /// Fire spawned for drum hits only, destroyed after 10 seconds.
    /// </summary>
    public GameObject prefabWallFire;

    public GameObject brokenWall1;

    public GameObject brokenWall2;

    public GameObject brokenWall3;

    /// <summary>
    /// Objects deactivated by the Drum1 to Drum3 branches. Those branches deactivate the object
    /// held in the field, not the collided one, so each drum tag has to sit on the drum its
    /// matching field points to.
    /// </summary>
    public GameObject drums1;

    public GameObject drums2;

    public GameObject drums3;

    /// <summary>
    /// Spawned at the impact point when a patrol or sniper enemy is hit, and removed after 3
    /// seconds.
    /// </summary>
    public GameObject bloodEffect;

    /// <summary>
    /// Wreck prefabs spawned at fixed world coordinates, not at the impact point, when an F16, car,
    /// truck or factory target is destroyed.
    /// </summary>
    public GameObject DestroyF16;

    public GameObject DestroyCar;

    public GameObject DestroyTruck;

    public GameObject DestroyFactory;

    /// <summary>
    /// Set true by a factory_explode hit and cleared by Start. It is static, so all bullet
    /// instances share one value, and any instance whose Start runs resets it for every reader.
    /// </summary>
    [NonSerialized]
    public static bool Factory_false;

    /// <summary>
    /// Set true only by a Heli_Enemy hit; the Heli2_Enemy branch leaves it unchanged. It is shared
    /// and reset the same way as Factory_false.
    /// </summary>
    [NonSerialized]
    public static bool heli2_bool;

    public bool isHeli_Destroy;

    /// <summary>
    /// Clip passed to PlayAudioClip by every branch when sound is on; PlayAudioClip reads its
    /// length, so it has to be assigned.
    /// </summary>
    public AudioClip explosionSound;

    public virtual void Start()
    {
        // Start runs once per instance when it is first enabled, so spawning a new bullet clears
        // flags that an earlier bullet raised in the same scene.
        Factory_false = false;
        heli2_bool = false;
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Tags are checked in separate if statements, but each compares against a different string, so
    /// at most one branch runs per contact. A tag that matches none of them does nothing, and cj
    /// stays active. Every effect is placed at this object's position and rotation at the moment of
    /// contact.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision)
    {
        GameObject gameObject;
        // Unlike the drum branches, this deactivates the object that was actually hit.
        if (collision.gameObject.tag == "Container")
        {
            collision.gameObject.SetActive(false);
            ((Component)cj).gameObject.SetActive(false);
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefabWallExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            // The sound setting is stored as a string, and only the exact value "True" plays
            // sound; "true", any other value or a missing key stays silent.
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
        }

        GameObject gameObject2;
        // Uses the same explosion as Container plus a lingering fire: the explosion goes after 3
        // seconds and the fire after 10.
        if (collision.gameObject.tag == "Drum1")
        {
            drums1.gameObject.SetActive(false);
            ((Component)cj).gameObject.SetActive(false);
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefabWallExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            gameObject2 = (GameObject)UnityEngine.Object.Instantiate(prefabWallFire, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            UnityEngine.Object.Destroy(gameObject2, 10f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
        }

        if (collision.gameObject.tag == "Drum2")
        {
            ((Component)cj).gameObject.SetActive(false);
            drums2.gameObject.SetActive(false);
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefabWallExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            gameObject2 = (GameObject)UnityEngine.Object.Instantiate(prefabWallFire, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            UnityEngine.Object.Destroy(gameObject2, 10f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
        }

        if (collision.gameObject.tag == "Drum3")
        {
            ((Component)cj).gameObject.SetActive(false);
            drums3.gameObject.SetActive(false);
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefabWallExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            gameObject2 = (GameObject)UnityEngine.Object.Instantiate(prefabWallFire, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            UnityEngine.Object.Destroy(gameObject2, 10f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
        }

        GameObject gameObject3;
        // Only spawns effects; the tank object itself is left in place.
        if (collision.gameObject.tag == "TankBody")
        {
            ((Component)cj).gameObject.SetActive(false);
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            gameObject3 = (GameObject)UnityEngine.Object.Instantiate(prefabTankFire, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            UnityEngine.Object.Destroy(gameObject3, 10f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
        }

        if (collision.gameObject.tag == "Building")
        {
            ((Component)cj).gameObject.SetActive(false);
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            // The fire is shifted 0.5 units along world -x from the impact point, so it sits
            // slightly off the explosion.
            gameObject3 = (GameObject)UnityEngine.Object.Instantiate(prefabTankFire, ((Component)this).transform.position - new Vector3(0.5f, 0f, 0f), ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            UnityEngine.Object.Destroy(gameObject3, 10f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
        }

        // Enemy hit: 10 points, one kill, and a death animation before the enemy is removed.
        if (collision.gameObject.tag == "PatrolEnemy" || collision.gameObject.tag == "SniperEnemy")
        {
            GameManager.score += 10;
            // PlayerPrefs.GetInt returns 0 when the key is absent, so the first kill stores 1;
            // with 4 stored it becomes 5. The count persists across sessions.
            PlayerPrefs.SetInt("kill_counts", PlayerPrefs.GetInt("kill_counts") + 1);
            print("Killss ==  " + PlayerPrefs.GetInt("kill_counts"));
            gameObject = (GameObject)UnityEngine.Object.Instantiate(bloodEffect, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            ((Component)collision.collider).gameObject.animation["Daying_on_back"].speed = 0.7f;
            ((Component)collision.collider).gameObject.animation["Daying_on_back"].layer = 4;
            ((Component)collision.collider).gameObject.animation.Play("Daying_on_back");
            // With the clip above at speed 0.7 on layer 4, destroying 1.5 seconds later leaves
            // about 1.05 seconds of clip time (1.5 × 0.7) to play. The collider's object needs a
            // legacy Animation component with a state of exactly that name for the lines above to
            // work.
            UnityEngine.Object.Destroy(((Component)collision.collider).gameObject, 1.5f);
            // A second effect, the shared explosion, is spawned on top of the blood effect.
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
            ((Component)cj).gameObject.SetActive(false);
        }

        // Concrete and Metal only produce the explosion and deactivate cj; nothing is destroyed.
        if (collision.gameObject.tag == "Concrete" || collision.gameObject.tag == "Metal")
        {
            ((Component)cj).gameObject.SetActive(false);
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
        }

        // Objects with the default tag are handled the same way as Concrete.
        if (collision.gameObject.tag == "Untagged")
        {
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
            ((Component)cj).gameObject.SetActive(false);
        }

        // The scene tag must match the spelling "Terrian" exactly.
        if (collision.gameObject.tag == "Terrian")
        {
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
            ((Component)cj).gameObject.SetActive(false);
        }

        // Destroys the hit object at once, with no death animation, and raises heli2_bool for
        // other code to read.
        if (collision.gameObject.tag == "Heli_Enemy")
        {
            GameManager.score += 10;
            PlayerPrefs.SetInt("kill_counts", PlayerPrefs.GetInt("kill_counts") + 1);
            print("Killss ==  " + PlayerPrefs.GetInt("kill_counts"));
            heli2_bool = true;
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
            ((Component)cj).gameObject.SetActive(false);
            UnityEngine.Object.Destroy(((Component)collision.collider).gameObject);
        }

        // Identical to the Heli_Enemy branch except that heli2_bool is not touched.
        if (collision.gameObject.tag == "Heli2_Enemy")
        {
            GameManager.score += 10;
            PlayerPrefs.SetInt("kill_counts", PlayerPrefs.GetInt("kill_counts") + 1);
            print("Killss ==  " + PlayerPrefs.GetInt("kill_counts"));
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
            ((Component)cj).gameObject.SetActive(false);
            UnityEngine.Object.Destroy(((Component)collision.collider).gameObject);
        }

        // The four f16 tags differ only in the fixed position and yaw of the DestroyF16 wreck, so
        // each tag belongs to one aircraft placement in the scene; moving that aircraft means
        // moving these coordinates as well.
        if (collision.gameObject.tag == "f16first")
        {
            GameManager.score += 10;
            PlayerPrefs.SetInt("kill_counts", PlayerPrefs.GetInt("kill_counts") + 1);
            print("Killss ==  " + PlayerPrefs.GetInt("kill_counts"));
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
            ((Component)cj).gameObject.SetActive(false);
            UnityEngine.Object.Destroy(((Component)collision.collider).gameObject);
            // Quaternion.Euler(0, 0, 0) is the identity rotation, so the wreck keeps the prefab's
            // default orientation.
            UnityEngine.Object.Instantiate(DestroyF16, new Vector3(312.5047f, 0.01528692f, 203.1525f), Quaternion.Euler(0f, 0f, 0f));
        }

        if (collision.gameObject.tag == "f16second")
        {
            GameManager.score += 10;
            PlayerPrefs.SetInt("kill_counts", PlayerPrefs.GetInt("kill_counts") + 1);
            print("Killss ==  " + PlayerPrefs.GetInt("kill_counts"));
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
            ((Component)cj).gameObject.SetActive(false);
            UnityEngine.Object.Destroy(((Component)collision.collider).gameObject);
            UnityEngine.Object.Instantiate(DestroyF16, new Vector3(312.5047f, 0.01528692f, 237.8757f), Quaternion.Euler(0f, 0f, 0f));
        }

        if (collision.gameObject.tag == "f16third")
        {
            GameManager.score += 10;
            PlayerPrefs.SetInt("kill_counts", PlayerPrefs.GetInt("kill_counts") + 1);
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
            ((Component)cj).gameObject.SetActive(false);
            UnityEngine.Object.Destroy(((Component)collision.collider).gameObject);
            // This wreck is turned 270 degrees about the y axis, unlike the first two.
            UnityEngine.Object.Instantiate(DestroyF16, new Vector3(287.5741f, 0.01528692f, 196.9282f), Quaternion.Euler(0f, 270f, 0f));
        }

        if (collision.gameObject.tag == "f16fourth")
        {
            GameManager.score += 10;
            PlayerPrefs.SetInt("kill_counts", PlayerPrefs.GetInt("kill_counts") + 1);
            print("Killss ==  " + PlayerPrefs.GetInt("kill_counts"));
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
            ((Component)cj).gameObject.SetActive(false);
            UnityEngine.Object.Destroy(((Component)collision.collider).gameObject);
            UnityEngine.Object.Instantiate(DestroyF16, new Vector3(282.5813f, 0.06225395f, 283.2362f), Quaternion.Euler(0f, 270f, 0f));
        }

        // Cars and trucks follow the same pattern, with DestroyCar or DestroyTruck wrecks placed
        // at hard-coded spots and yaws.
        if (collision.gameObject.tag == "car")
        {
            GameManager.score += 10;
            PlayerPrefs.SetInt("kill_counts", PlayerPrefs.GetInt("kill_counts") + 1);
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
            ((Component)cj).gameObject.SetActive(false);
            UnityEngine.Object.Destroy(((Component)collision.collider).gameObject);
            UnityEngine.Object.Instantiate(DestroyCar, new Vector3(202.6405f, -0.0002059937f, 90.43872f), Quaternion.Euler(0f, 176.7781f, 0f));
        }

        if (collision.gameObject.tag == "car1")
        {
            GameManager.score += 10;
            PlayerPrefs.SetInt("kill_counts", PlayerPrefs.GetInt("kill_counts") + 1);
            print("Killss ==  " + PlayerPrefs.GetInt("kill_counts"));
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
            ((Component)cj).gameObject.SetActive(false);
            UnityEngine.Object.Destroy(((Component)collision.collider).gameObject);
            UnityEngine.Object.Instantiate(DestroyCar, new Vector3(196.7593f, -0.0002059937f, 90.1077f), Quaternion.Euler(0f, 176.7781f, 0f));
        }

        if (collision.gameObject.tag == "truck")
        {
            GameManager.score += 10;
            PlayerPrefs.SetInt("kill_counts", PlayerPrefs.GetInt("kill_counts") + 1);
            print("Killss ==  " + PlayerPrefs.GetInt("kill_counts"));
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
            ((Component)cj).gameObject.SetActive(false);
            UnityEngine.Object.Destroy(((Component)collision.collider).gameObject);
            UnityEngine.Object.Instantiate(DestroyTruck, new Vector3(158.9743f, 0.0005970001f, 96.88812f), Quaternion.Euler(0f, 0f, 0f));
        }

        if (collision.gameObject.tag == "truck1")
        {
            GameManager.score += 10;
            PlayerPrefs.SetInt("kill_counts", PlayerPrefs.GetInt("kill_counts") + 1);
            print("Killss ==  " + PlayerPrefs.GetInt("kill_counts"));
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
            ((Component)cj).gameObject.SetActive(false);
            UnityEngine.Object.Destroy(((Component)collision.collider).gameObject);
            UnityEngine.Object.Instantiate(DestroyTruck, new Vector3(100.0407f, 0.0005970001f, 209.9166f), Quaternion.Euler(0f, 90.55595f, 0f));
        }

        // Sets Factory_false before spawning the ruin, so any code reading it sees true from this
        // frame on, until some instance's Start resets it.
        if (collision.gameObject.tag == "factory_explode")
        {
            GameManager.score += 10;
            PlayerPrefs.SetInt("kill_counts", PlayerPrefs.GetInt("kill_counts") + 1);
            print("Killss ==  " + PlayerPrefs.GetInt("kill_counts"));
            Factory_false = true;
            gameObject = (GameObject)UnityEngine.Object.Instantiate(prefebTankExplosion, ((Component)this).transform.position, ((Component)this).transform.rotation);
            UnityEngine.Object.Destroy(gameObject, 3f);
            if (PlayerPrefs.GetString("Sound Status") == "True") { PlayAudioClip(explosionSound, ((Component)this).transform.position, 1f); }
            ((Component)cj).gameObject.SetActive(false);
            UnityEngine.Object.Destroy(((Component)collision.collider).gameObject);
            // Euler(270, 180, 0) rotates the ruin 270 degrees about x and 180 degrees about y.
            UnityEngine.Object.Instantiate(DestroyFactory, new Vector3(142.8028f, -1.51044f, 281.1939f), Quaternion.Euler(270f, 180f, 0f));
        }
    }

    /// <summary>
    /// Plays the clip twice: once from a temporary positioned AudioSource and once through this
    /// object's own audio component at volume scale 2. The temporary object is destroyed after
    /// clip.length seconds, so the returned AudioSource stops being usable once the clip ends; the
    /// callers here ignore it. This object needs an AudioSource component for the second playback.
    /// </summary>
    public virtual AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume)
    {
        // The name only labels the object in the hierarchy; it carries nothing but the AudioSource
        // added next.
        GameObject gameObject = new GameObject("One shot audio");
        gameObject.transform.position = position;
        AudioSource audioSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        audioSource.clip = clip;
        audioSource.volume = volume;
        // minDistance sets the distance, here 50 units, inside which 3D rolloff does not lower the
        // volume.
        audioSource.minDistance = 50f;
        audioSource.Play();
        ((Component)this).audio.PlayOneShot(clip, 2f);
        // The lifetime equals the clip length in seconds, so the temporary object disappears as
        // playback ends, for example after 2.4 seconds for a 2.4-second clip.
        UnityEngine.Object.Destroy(gameObject, clip.length);
        return audioSource;
    }

    public virtual void Main()
    {
    }
}
