/// <summary>
/// Serializable holder that groups an enemy Transform with its EnemyScript, EnemyScriptB and
/// EnemyScriptC references and a used flag.
/// </summary>
[System.Serializable]
public class Enemy
{
	public UnityEngine.Transform enemyTransform;
	public EnemyScript enemyScript;
	public EnemyScriptB enemyScriptB;
	public EnemyScriptC enemyScriptC;
	
	/// <summary>
	/// Starts false, so a newly created entry counts as unused.
	/// </summary>
	public bool used = false;
}
