/// <summary>
/// Values kept across scene loads: loadName is the scene that "loading" opens next.
/// </summary>
public class Globe
{
	public static string loadName;
}
