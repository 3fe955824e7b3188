// Stands in for the Game Center plug-in's component, which the game names only as a field type.
public class UnityGameCenter : UnityEngine.MonoBehaviour
{
}
