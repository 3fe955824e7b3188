/// <summary>
/// Serializable holder that pairs a Transform with its Krhotina script and a flag that starts
/// false.
/// </summary>
[System.Serializable]
public class EnemiesSpecialKrhotine
{
	public UnityEngine.Transform enemiesSpecialKrhotine;
	public Krhotina enemiesSpecialKrhotineScript;
	
	public bool krhotinaUzeta = false;
}
