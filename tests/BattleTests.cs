/*
 * Drives a loaded battle level through the host's frame loop and checks what a fired shell does on
 * impact, chosen by the tag of the object it strikes. Each test fires through Levels.Fire and
 * advances time with Player.Frame or Run("wait …") commands. It then inspects the console output
 * captured in Printed, the live objects in Player.Objects, the PlayerPrefs counters and the shared
 * flags on bullet. Clones counts spawned copies by their "(Clone)" name suffix, so clone counts
 * are checked right after the hit, before any timed removal.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests : Scene
{
    /// <summary>Sound is on, as the menu leaves it.</summary>
    public BattleTests() : base(1)
    {
        // The Scene base constructor has already cleared PlayerPrefs, so this exact "True" is what
        // every test starts with; the silent-impact test overrides it with lowercase "true".
        PlayerPrefs.SetString("Sound Status", "True");
    }

    static GameObject Find(string name) => Levels.Find(name);

    /// <summary>Fires a shell at the target of that tag and runs frames until it hits (two seconds at most).</summary>
    static GameObject Hit(string tag)
    {
        var shell = Levels.Fire(Find(tag));
        // The loop ends as soon as the shell is deactivated; if it is still active after 120
        // frames, the next assertion fails the test instead of returning a live shell.
        for (int i = 0; i < 120 && shell.activeSelf; i++) Player.Frame();
        Assert.False(shell.activeSelf);
        return shell;
    }

    /// <summary>
    /// A hit that spawns only an explosion gives 1, and an explosion plus a fire or wreck gives 2.
    /// </summary>
    static int Clones() => Player.Objects.Count(o => o.name.EndsWith("(Clone)"));

    /// <summary>
    /// Each row gives the tag struck, the explosion prefab, an optional fire prefab and whether the
    /// struck object ends up deactivated: Container and the drums get the wall effects and vanish,
    /// the rest get the tank explosion and stay active.
    /// </summary>
    [Theory]
    [InlineData("Container", "Wall Explosion", null, true)]
    [InlineData("Drum1", "Wall Explosion", "Wall Fire", true)]
    [InlineData("Drum2", "Wall Explosion", "Wall Fire", true)]
    [InlineData("Drum3", "Wall Explosion", "Wall Fire", true)]
    [InlineData("TankBody", "Tank Explosion", "Tank Fire", false)]
    [InlineData("Concrete", "Tank Explosion", null, false)]
    [InlineData("Metal", "Tank Explosion", null, false)]
    [InlineData("Untagged", "Tank Explosion", null, false)]
    [InlineData("Terrian", "Tank Explosion", null, false)]
    public void AnImpactStopsTheShellAndLeavesItsEffects(string tag, string explosion, string fire, bool hides)
    {
        Hit(tag);
        Assert.Contains("[sound] explosionSound at", Printed);
        Assert.NotNull(Find(explosion + "(Clone)"));
        // For example, Drum1 expects 2 clones (explosion and fire), and Metal expects 1.
        Assert.Equal(fire == null ? 1 : 2, Clones());
        if (fire != null) Assert.NotNull(Find(fire + "(Clone)"));
        // With hides true, the struck object must no longer be active.
        Assert.Equal(hides, !Find(tag).activeSelf);
    }

    [Fact]
    public void TheBuildingsFireStandsHalfAUnitTowardsMinusXAndTheEffectsGoAfterThreeAndTenSeconds()
    {
        Hit("Building");
        var explosion = Find("Tank Explosion(Clone)");
        var fire = Find("Tank Fire(Clone)");
        // The fire sits 0.5 lower on x than the explosion, compared to three decimal places.
        Assert.Equal(explosion.transform.position.x - 0.5f, fire.transform.position.x, 3);
        // A destroyed Unity object converts to false, so waits of 2.9 then 0.2 bracket the
        // explosion's 3-second removal, and a further 6.8 then 0.2 (9.9 and 10.1 in all) bracket
        // the fire's 10 seconds.
        Run("wait 2.9");
        Assert.True(explosion);
        Run("wait 0.2");
        Assert.False(explosion);
        Run("wait 6.8");
        Assert.True(fire);
        Run("wait 0.2");
        Assert.False(fire);
    }

    [Fact]
    public void ATagWithNoBranchSpawnsNothingAndLeavesTheShellFlying()
    {
        // Tag "Player" matches none of the impact cases, so the shell passes through a collider
        // without spawning anything.
        var stranger = new GameObject("Stranger") { tag = "Player" };
        stranger.transform.position = new Vector3(0f, 50f, 0f);
        ((Collider)stranger.AddComponent(typeof(Collider))).radius = 1f;
        var shell = Levels.Fire(stranger);
        // Taken after firing, so the shell is already counted; an unchanged count one second later
        // means nothing was spawned.
        var count = Player.Objects.Count;
        Run("wait 1");
        Assert.True(shell.activeSelf);
        Assert.True(shell.transform.position.x > 2f);
        Assert.Equal(count, Player.Objects.Count);
        Assert.True(stranger.activeSelf);
    }

    [Theory]
    [InlineData("PatrolEnemy")]
    [InlineData("SniperEnemy")]
    public void AnEnemyKillScoresBleedsDiesOnItsBackAndGoesAfterOneAndAHalfSeconds(string tag)
    {
        // Kept before the hit so that the same object can be checked for its delayed removal.
        var enemy = Find(tag);
        Hit(tag);
        Assert.Contains("[sound] explosionSound at", Printed);
        // One kill gives a score of 10 and a kill_counts of 1, starting from the zeros set by the
        // Scene base.
        Assert.Equal(10, GameManager.score);
        Assert.Equal(1, PlayerPrefs.GetInt("kill_counts"));
        Assert.NotNull(Find("Blood(Clone)"));
        Assert.NotNull(Find("Tank Explosion(Clone)"));
        Assert.Contains($"[animation] {tag} plays Daying_on_back at speed 0.7 on layer 4", Printed);
        // 1.4 and then 1.6 seconds after the hit bracket the enemy's 1.5-second removal.
        Run("wait 1.4");
        Assert.True(enemy);
        Run("wait 0.2");
        Assert.False(enemy);
    }

    /// <summary>
    /// Helicopters leave no wreck, so only the explosion is cloned; the other rows give the wreck's
    /// exact world position and Euler rotation.
    /// </summary>
    [Theory]
    [InlineData("Heli_Enemy", null, 0f, 0f, 0f, 0f, 0f, 0f)]
    [InlineData("Heli2_Enemy", null, 0f, 0f, 0f, 0f, 0f, 0f)]
    [InlineData("f16first", "F16 Wreck", 312.5047f, 0.01528692f, 203.1525f, 0f, 0f, 0f)]
    [InlineData("f16second", "F16 Wreck", 312.5047f, 0.01528692f, 237.8757f, 0f, 0f, 0f)]
    [InlineData("f16third", "F16 Wreck", 287.5741f, 0.01528692f, 196.9282f, 0f, 270f, 0f)]
    [InlineData("f16fourth", "F16 Wreck", 282.5813f, 0.06225395f, 283.2362f, 0f, 270f, 0f)]
    [InlineData("car", "Car Wreck", 202.6405f, -0.0002059937f, 90.43872f, 0f, 176.7781f, 0f)]
    [InlineData("car1", "Car Wreck", 196.7593f, -0.0002059937f, 90.1077f, 0f, 176.7781f, 0f)]
    [InlineData("truck", "Truck Wreck", 158.9743f, 0.0005970001f, 96.88812f, 0f, 0f, 0f)]
    [InlineData("truck1", "Truck Wreck", 100.0407f, 0.0005970001f, 209.9166f, 0f, 90.55595f, 0f)]
    [InlineData("factory_explode", "Factory Wreck", 142.8028f, -1.51044f, 281.1939f, 270f, 180f, 0f)]
    public void AVehicleKillScoresRemovesItAtOnceAndLeavesItsWreck(string tag, string wreck, float x, float y, float z, float rx, float ry, float rz)
    {
        var target = Find(tag);
        Hit(tag);
        Assert.Contains("[sound] explosionSound at", Printed);
        Assert.Equal(10, GameManager.score);
        Assert.Equal(1, PlayerPrefs.GetInt("kill_counts"));
        // Unlike an enemy, the vehicle is already destroyed right after the hit.
        Assert.False(target);
        Assert.NotNull(Find("Tank Explosion(Clone)"));
        Assert.Equal(wreck == null ? 1 : 2, Clones());
        if (wreck == null) return;
        var left = Find(wreck + "(Clone)").transform;
        Assert.Equal(new Vector3(x, y, z), left.position);
        Assert.Equal(Quaternion.Euler(rx, ry, rz), left.rotation);
    }

    [Fact]
    public void HeliAndFactoryKillsRaiseTheSharedFlagsAndEachNewShellClearsThem()
    {
        // The heli hit sets heli2_bool; the factory hit comes from a new shell and leaves
        // heli2_bool false, and one frame after firing at Metal Factory_false is false again, so
        // each new shell clears both flags.
        Hit("Heli_Enemy");
        Assert.True(bullet.heli2_bool);
        Hit("factory_explode");
        Assert.True(bullet.Factory_false);
        Assert.False(bullet.heli2_bool);
        Levels.Fire(Find("Metal"));
        Run("wait 0.02");
        Assert.False(bullet.Factory_false);
    }

    [Fact]
    public void WithSoundOnAnImpactPlaysTheExplosionTwiceAndItsObjectGoesWithTheClip()
    {
        // Hit returns the shell, so its position is the impact point printed in the first sound
        // line.
        var shell = Hit("Metal");
        Assert.Contains($"[sound] explosionSound at {shell.transform.position} volume 1 min distance 50", Printed);
        Assert.Contains("[sound] explosionSound one-shot on Cannon Shell at scale 2", Printed);
        var oneShot = Find("One shot audio");
        // The "One shot audio" object must still exist at 1.4 seconds and be gone by 1.6.
        Run("wait 1.4");
        Assert.True(oneShot);
        Run("wait 0.2");
        Assert.False(oneShot);
    }

    [Fact]
    public void WithSoundNotExactlyTrueAnImpactIsSilent()
    {
        // Lowercase "true" already silences every sound line, so only the exact string "True"
        // turns sound on.
        PlayerPrefs.SetString("Sound Status", "true");
        Hit("Metal");
        Assert.DoesNotContain("[sound]", Printed);
        Assert.Null(Find("One shot audio"));
    }

    [Fact]
    public void TheShellIsPushedAlongItsOwnForwardAxisEveryFrame()
    {
        var shell = Levels.Fire(Find("Terrian"));
        // About three frames are enough for the velocity to settle at 6 along world x, with y and
        // z at zero.
        Run("wait 0.05");
        var velocity = shell.transform.rigidbody.velocity;
        Assert.Equal(6f, velocity.x, 3);
        Assert.Equal(0f, velocity.y, 3);
        Assert.Equal(0f, velocity.z, 3);
    }

    [Fact]
    public void TheSoldierSwitchesToItsLandedAIWithinDistanceOfTheGround()
    {
        // Single fails unless exactly one SoldierAcitve exists in the level.
        var landing = (SoldierAcitve)Object.FindObjectsOfType(typeof(SoldierAcitve)).Single();
        // Disabling beforeLanding while the soldier is still high shows that it is re-enabled
        // within a few frames.
        landing.beforeLanding.enabled = false;
        Run("wait 0.1");
        Assert.True(landing.beforeLanding.enabled);
        Assert.False(landing.afterLanding.enabled);
        // Moving the soldier down to y 2 brings it within landing distance, and one frame later
        // the two components have swapped.
        Run("move Soldier 0 2 -50", "wait 0.02");
        Assert.False(landing.beforeLanding.enabled);
        Assert.True(landing.afterLanding.enabled);
    }
}
