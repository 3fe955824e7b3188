/*
 * Activates the Google Play Games platform when this Unity component awakes.
 */
using GooglePlayGames;
using UnityEngine;

public class GoogleServices : MonoBehaviour
{
	private void Awake()
	{
		PlayGamesPlatform.Activate();
	}
}
