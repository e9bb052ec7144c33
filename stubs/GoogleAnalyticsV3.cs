// Stand-in for the analytics plug-in: nothing is sent anywhere. Each call prints one line of what
// would be sent.
public class GoogleAnalyticsV3 : UnityEngine.MonoBehaviour
{
    public static GoogleAnalyticsV3 instance;

    public virtual void Awake() => instance = this;

    public void StartSession() => UnityEngine.Player.Say("analytics", $"session started");

    public void LogScreen(string title) => UnityEngine.Player.Say("analytics", $"screen \"{title}\"");

    public void LogEvent(string category, string action, string label, long value) =>
        UnityEngine.Player.Say("analytics", $"event \"{category}\" / \"{action}\" / \"{label}\" / {value}");
}
